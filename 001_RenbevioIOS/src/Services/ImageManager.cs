using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Renbevio.Business.Helper;
using Renbevio.Business.Services;
using Renbevio.Common.Google;
using UIKit;

namespace Renbevio.IOS.Services
{
    public class ImageManager : IImageManager
    {

        private Dictionary<int , string> _logosPath;
        private Dictionary<int , string> _logosUrl;

        public ImageManager()
        {

        }

        /// <summary>
        /// Gets the logos around.
        /// </summary>
        /// <returns>The logos around.</returns>
        /// <param name="baseUrl">Base URL.</param>
        /// <param name="ar">Ar.</param>
        public void GetLogosAround(string baseUrl, List<int> ar)
        {
            THLogger.LogActivity();

            // Both maps are rebuilt on each call. A duplicate id in ar makes Add throw, which
            // stops the remaining downloads.
            _logosUrl = new Dictionary<int,string>();

			_logosPath = new Dictionary<int, string>();

            foreach (var agency in ar)
            {
                string  urlLogo = baseUrl + agency.ToString() + ".png";

                _logosUrl.Add(agency , urlLogo);

                GetLogo(urlLogo , agency);
            }


        }

		/// <summary>
		/// Gets the logo.
		/// </summary>
		/// <param name="url">URL.</param>
		/// <param name="agencyId">Agency identifier.</param>
        private void GetLogo(string url, Int32 agencyId)
        {

            try
            {

                // The download is synchronous and blocks the calling thread. Any error is logged
                // and swallowed, so a missing logo leaves no trace for the caller.
                using (System.Net.WebClient wc = new System.Net.WebClient())
				{
                    var data = wc.DownloadData(url);
    				using (var fs = Renbevio.IOS.Constants.LocalPath.Create())
    				{					

                        fs.Write(data, 0, data.Length);

                    }
				}                              

            }
			catch(Exception e)
            {
                THLogger.LogException(e);
            }

        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using MvvmCross;
using Renbevio.Business.BP;
using Renbevio.Business.Helper;
using Renbevio.Business.Services;
using Renbevio.Client.Configuration;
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
            _logosUrl = new Dictionary<int, string>();
            _logosPath = new Dictionary<int, string>();
        }

        /// <summary>
        /// The saved logo of the agency, downloaded first when it is not saved yet; null when it
        /// cannot be had.
        /// </summary>
        public string GetImagePathForLogo(int agencyId)
        {
            var url = GetImageUrlForLogo(agencyId);
            if (!_logosPath.ContainsKey(agencyId) && url != null)
            {
                GetLogo(url, agencyId);
            }
            return _logosPath.ContainsKey(agencyId) ? _logosPath[agencyId] : null;
        }

        /// <summary>
        /// The agency's Logo_Icon_URL on the server the app talks to, or null for an agency with
        /// none.
        /// </summary>
        public string GetImageUrlForLogo(int agencyId)
        {
            if (!_logosUrl.ContainsKey(agencyId))
            {
                var agency = Mvx.IoCProvider.Resolve<IProviderService>().GetAgenciesAround().FirstOrDefault(a => a.ID == agencyId);
                if (agency == null || string.IsNullOrEmpty(agency.Logo_Icon_URL))
                {
                    return null;
                }
                var server = new Uri(ProviderConfiguration.GetFullURL("Renbevio.Client.Standard.Configuration.AgencyList.json", "kotol"));
                _logosUrl[agencyId] = new Uri(server, agency.Logo_Icon_URL).ToString();
            }
            return _logosUrl[agencyId];
        }

        /// <summary>
        /// Gets the logos around.
        /// </summary>
        /// <returns>The logos around.</returns>
        /// <param name="baseUrl">Base URL.</param>
        /// <param name="agencyIds">The agency ids.</param>
        public void GetLogosAround(string baseUrl, List<int> agencyIds)
        {
            THLogger.LogActivity();

            // Both maps are rebuilt on each call. A duplicate id in agencyIds makes Add throw, which
            // stops the remaining downloads.
            _logosUrl = new Dictionary<int,string>();

			_logosPath = new Dictionary<int, string>();

            foreach (var agencyId in agencyIds)
            {
                string  urlLogo = baseUrl + agencyId.ToString() + ".png";

                _logosUrl.Add(agencyId , urlLogo);

                GetLogo(urlLogo , agencyId);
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
                // and swallowed, so a missing logo only shows as no saved path.
                using (System.Net.WebClient wc = new System.Net.WebClient())
				{
                    var data = wc.DownloadData(url);
                    var path = Path.Combine(Renbevio.IOS.Constants.LocalPath, agencyId + ".png");
    				using (var fs = File.Create(path))
    				{					

                        fs.Write(data, 0, data.Length);

                    }
                    _logosPath[agencyId] = path;
				}                              

            }
			catch(Exception e)
            {
                THLogger.LogException(e);
            }

        }
    }
}

/*
 * Builds two endpoint URLs once in the constructor from a single server base URI. GetSettings
 * fetches the settings URL with a GET through the injected REST client and returns it typed as
 * SettingsModel. The trip-plan URL is only handed back as a string. SettingsModel carries a
 * feedback URL and an info URL.
 */
using Renbevio.Client.User;
using Renbevio.Client.Configuration;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Renbevio.Business.Services
{
	public class SettingsService : ISettingsService
	{
        /// <summary>
        /// Readonly, so both URLs can only be assigned in the constructor.
        /// </summary>
        private readonly string settingsUrl;
        private readonly string tripplanUrl;
        private readonly IRestService _restClient;
        public SettingsService(IRestService restClient)
		{
            // Both live on the transit server, so RENBEVIO_SERVER moves them with it.
            var server = new Uri(ProviderConfiguration.GetFullURL("Renbevio.Client.Standard.Configuration.AgencyList.json", "kotol"));
            settingsUrl = new Uri(server, "/settings").ToString();
            tripplanUrl = new Uri(server, "/otp/routers/default/plan").ToString();
            _restClient = restClient;
		}

        public async Task<SettingsModel> GetSettings()
        {
            return await _restClient.MakeApiCall<SettingsModel>(settingsUrl, HttpMethod.Get);
        }

        public string GetTripPlanUrl()
        {
            // Makes no request; callers get the precomputed string.
            return tripplanUrl;
        }

        public event Action OrientationChanged;
	}
    public class SettingsModel
    {
        private string _feedBackUrl;
        private string _infoUrl;
        public string FeedBackUrl
        {
            get
            {
                return _feedBackUrl;
            }
            set
            {
                _feedBackUrl = value;
            }
        }
        public string InfoUrl
        {
            get
            {
                return _infoUrl;
            }
            set
            {
                _infoUrl = value;
            }
        }
        public SettingsModel(string url)
        {
        }
    }
}

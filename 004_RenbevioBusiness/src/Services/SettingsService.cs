using Renbevio.Client.User;

namespace Renbevio.Business.Services
{
	public class SettingsService : ISettingsService
	{
        /// <summary>
        /// Readonly, so both URLs can only be assigned in the constructor.
        /// </summary>
        private readonly string defaultUrl;
        private readonly string tripplanUrl;
        private readonly IRestService _restClient;
        public SettingsService(IRestService restClient)
		{
		}
	}
    public class SettingsModel
    {
        private string _feedBackUrl;
        private string _infoUrl;
        /// <summary>
        /// Write-only, like InfoUrl below; the stored value is not read back through the property.
        /// </summary>
        public string FeedBackUrl
        {
            set
            {
                _feedBackUrl = value;
            }
        }
        public string InfoUrl
        {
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

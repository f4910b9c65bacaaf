using Renbevio.Presentation.Services.Localization;

namespace Renbevio.IOS.Services
{
    public interface IDataManager
    {
        void SetIsoCode(string isocode);
    }

    /// <summary>
    /// The app's data files, read in the language the localization service gives.
    /// </summary>
    public class JsonFileDataManager : IDataManager
    {
        readonly ILocalizationService _localizationService;

        public JsonFileDataManager(ILocalizationService localizationService, string isocode)
        {
            _localizationService = localizationService;
            IsoCode = isocode;
        }

        public string IsoCode { get; private set; }

        public void SetIsoCode(string isocode)
        {
            IsoCode = isocode;
        }
    }
}

using Renbevio.Business.Services;
using Renbevio.Common;
using Foundation;
using Renbevio.Presentation.Services.Localization;
using System.Globalization;

namespace Renbevio.IOS.Services
{
    public class LanguageService : ILanguageService, ILocalizationService
    {
        /// <summary>
        /// Texts come from the app bundle's strings for the device's language.
        /// </summary>
        public LanguageService()
        {
        }

        /// <summary>
        /// The bundle's text for key, or the key itself when the bundle has none.
        /// </summary>
        public string GetString(string key)
        {
            return NSBundle.MainBundle.LocalizedString(key, key);
        }

        public string GetIsoCode()
        {
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        }
    }
}

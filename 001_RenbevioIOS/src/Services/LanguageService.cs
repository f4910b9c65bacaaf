using Renbevio.Business.Services;
using Renbevio.Common;
using Foundation;
using MvvmCross.Localization;

namespace Renbevio.IOS.Services
{
    public class LanguageService : ILanguageService
    {
        /// <summary>
        /// Nothing is translated here; BindableProgress calls Translate through the interface.
        /// </summary>
        public LanguageService()
        {
        }
    }
}

/*
 * Shows or hides the shared activity indicator over one parent view. The indicator carries a
 * localized waiting text taken from the language service, which is resolved at construction.
 */
using MvvmCross;
using Renbevio.Business.Services;
using Renbevio.IOS.Services.Manager;
using UIKit;

namespace Renbevio.IOS.Services
{
    public class BindableProgress
    {
        private UIView _parent;
        private ILanguageService _languageService;

        public BindableProgress(UIView parent)
        {
            _languageService = Mvx.IoCProvider.Resolve<ILanguageService>();
            _parent = parent;
        }

        /// <summary>
        /// Write-only. Each set queues its work on the main thread and returns at once. True builds
        /// the indicator on the parent, and false removes the one held by
        /// ActivityIndicatorManager.Instance.
        /// </summary>
        public bool Visible
        {
            set
            {
                if (value)
                {
                    UIApplication.SharedApplication.BeginInvokeOnMainThread(() =>
                    {
                        ActivityIndicatorManager.EstablishActivityIndicator(_parent, value, this._languageService.GetString("t_888_Text")); // Waiting for server response
                    });
                }
                else
                {
                    UIApplication.SharedApplication.BeginInvokeOnMainThread(() =>
                    {
                        ActivityIndicatorManager.Instance.RemoveActivityIndicator();
                    });
                }
            }
        }
    }
}

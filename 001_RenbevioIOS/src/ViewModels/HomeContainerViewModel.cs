using Renbevio.Business.BP;
using Renbevio.Presentation.Framework;
using Renbevio.Presentation.ViewModels;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Renbevio.IOS.ViewModels
{
    public class HomeContainerViewModel : MvxViewModel
    {
        private string _title;

        public HomeContainerViewModel()
        {
        }

        #region Visuals

        #region Title

        /// <summary>
        /// Write-only, so this view model only receives a title and cannot expose one to a view
        /// binding.
        /// </summary>
        public string Title
        {
            set { SetProperty(ref this._title, value); }
        }
        #endregion

        #endregion
    }
}

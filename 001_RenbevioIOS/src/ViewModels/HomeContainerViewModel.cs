using Renbevio.Business.BP;
using Renbevio.Presentation.Framework;
using Renbevio.Presentation.ViewModels;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Navigation;

namespace Renbevio.IOS.ViewModels
{
    public class HomeContainerViewModel : MvxViewModel
    {
        private string _title;
        private bool _hasContainerView;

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

        /// <summary>
        /// Whether the container shows a part of the app.
        /// </summary>
        public bool HasContainerView
        {
            get { return _hasContainerView; }
            private set { SetProperty(ref this._hasContainerView, value); }
        }

        #endregion

        public void LoadHasContainerView(bool hasContainerView)
        {
            HasContainerView = hasContainerView;
        }

        /// <summary>
        /// Opens the part of the app that shows view models of this type.
        /// </summary>
        public Task ShowPart(Type viewModelType)
        {
            LoadHasContainerView(true);
            return Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate(viewModelType);
        }
    }
}

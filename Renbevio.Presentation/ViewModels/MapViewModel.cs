using Renbevio.Business.BP;
using Renbevio.Presentation.Framework;
using Renbevio.Presentation.ViewModels;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// The home: the container that shows the map, or one other part of the app, in its place.
    /// </summary>
    public class MapViewModel : MvxViewModel
    {
        private string _title;

        public MapViewModel()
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
        public bool HasContainerView { get; private set; }

        #endregion

        public void LoadHasContainerView(bool hasContainerView)
        {
            HasContainerView = hasContainerView;
        }
    }
}

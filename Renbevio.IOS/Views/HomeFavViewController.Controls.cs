using System;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using Renbevio.Presentation.ViewModels;
using UIKit;

namespace Renbevio.IOS.Views
{
    public partial class HomeFavViewController
    {
        /// <summary>
        /// While editing, the list holds every row around and a tap adds or removes a favourite.
        /// </summary>
        private bool _editing;

        /// <summary>
        /// The list shows the rider's favourites.
        /// </summary>
        private void InitiateControls()
        {
            Title = "Favorites";
            ViewModel.DisplayFavorites = true;

            var source = new HomeFavTableSource { SelectItem = new MvxCommand<TransportIemViewModel>(ToggleFavorite) };
            TableView.Source = source;

            var set = this.CreateBindingSet<HomeFavViewController, FavV2ViewModel>();
            set.Bind(source).To(vm => vm.Items);
            set.Apply();
        }

        private void ToggleFavorite(TransportIemViewModel item)
        {
            if (_editing && item != null)
            {
                item.ToggleFavoriteCommand.Execute(null);
            }
        }

        /// <summary>
        /// A new display mode redraws the title bar and the rows.
        /// </summary>
        private void ResetUIForChangedMode()
        {
            ResetTitleBarFavList();
            TableView.ReloadData();
        }

        private void btNavRefresh_TouchUpInside(object sender, EventArgs e)
        {
            ViewModel.ReloadFavorites();
        }

        /// <summary>
        /// Edit lists every row around; Done goes back to the favourites.
        /// </summary>
        private void btNavEdit_TouchUpInside(object sender, EventArgs e)
        {
            _editing = !_editing;
            ((UIButton)sender).SetTitle(_editing ? "Done" : "Edit", UIControlState.Normal);
            ViewModel.DisplayFavorites = !_editing;
            ViewModel.ReloadFavorites();
        }
    }

    public partial class HomeFavTableSource
    {
        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            return tableView.DequeueReusableCell(HomeRouteCellGCell.Key, indexPath);
        }
    }
}

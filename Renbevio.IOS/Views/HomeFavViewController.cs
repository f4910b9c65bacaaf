/*
 * A table view controller for a FavV2ViewModel with its own title bar buttons. After the view
 * loads it shows the navigation bar, puts a refresh button on the right and an edit button on the
 * left, and starts listening for a mode-change notification. That observer stays registered until
 * the controller is removed from its parent view controller. The favourites are reloaded from the
 * view model each time the screen appears. A separate table source passes the touched row's item
 * view model to a command.
 */
using System;
using Renbevio.Presentation.ViewModels;
using Foundation;
using MvvmCross.Platforms.Ios.Views;
using UIKit;
using MvvmCross.Platforms.Ios.Binding.Views;
using Renbevio.IOS.Controls;
using Renbevio.IOS.Resources.Translations;
using Renbevio.Presentation.Events;
using System.Windows.Input;
using MvvmCross.ViewModels;
using Renbevio.IOS.Controls.BasicControls;
using Renbevio.Common.Constants;

namespace Renbevio.IOS.Views
{
    [Register ("HomeFavViewController")]
    public partial class HomeFavViewController : MvxTableViewController<FavV2ViewModel>
    {
        #region -- Constructors --

        /// <summary>
        /// Sets the title bar.
        /// </summary>
        private void ResetTitleBarFavList()
        {
            // Both buttons come from UIViewTitleBar for the refresh and edit actions. Assigning
            // them to the navigation item replaces any bar items set before. Removing each handler
            // before adding it means the handler is attached only once.
            UIButton btNavRefresh = UIViewTitleBar.CreateTitleBarButtonForAction(UIViewAutoresizing.FlexibleMargins, UIViewTitleBarActions.Refresh);
            UIButton btNavEdit = UIViewTitleBar.CreateTitleBarButtonForAction(UIViewAutoresizing.FlexibleMargins, UIViewTitleBarActions.BtnEdit);
            btNavRefresh.TouchUpInside -= btNavRefresh_TouchUpInside;
            btNavRefresh.TouchUpInside += btNavRefresh_TouchUpInside;
            btNavEdit.TouchUpInside -= btNavEdit_TouchUpInside;
            btNavEdit.TouchUpInside += btNavEdit_TouchUpInside;
            this.NavigationItem.RightBarButtonItem = new UIBarButtonItem(btNavRefresh);
            this.NavigationItem.LeftBarButtonItem = new UIBarButtonItem(btNavEdit);
        }

        #region -- UIComponent --

        public override void ViewDidLoad()
        {
            // The steps run in order inside one try block: base load, control setup, showing the
            // bar, title buttons, observer registration and table reload. An exception is only
            // written to the console and skips every later step, so a failure in InitiateControls
            // leaves no mode observer registered.
            try
            {
                // init view
                base.ViewDidLoad();
                
                // init controls
                this.InitiateControls();
                
                this.NavigationController.NavigationBar.Hidden = false;
                this.ResetTitleBarFavList();

                // set notification, heard until the screen leaves its parent
                _modeObserver = NSNotificationCenter.DefaultCenter.AddObserver((NSString)MyshareLanguage.notiChangeMode, (c) => { ResetUIForChangedMode(); });

                this.TableView.ReloadData();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// The token returned by AddObserver. It is the only handle for removing the mode-change
        /// observer, which otherwise keeps calling ResetUIForChangedMode.
        /// </summary>
        NSObject _modeObserver;

        public override void DidMoveToParentViewController(UIViewController parent)
        {
            base.DidMoveToParentViewController(parent);
            // A null parent means the controller is being taken out of its container. The null
            // check on the token covers a ViewDidLoad that stopped before registering the
            // observer.
            if (parent == null && _modeObserver != null)
            {
                NSNotificationCenter.DefaultCenter.RemoveObserver(_modeObserver);
            }
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);

            // This runs on every appearance, including a return from another screen, not only on
            // the first load.
            this.ViewModel.ReloadFavorites();
        }

        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();
        }

        #endregion

        #endregion

        #region IMPLEMENT RELEASE CACHE MEMORY
        void ReleaseDesignerOutlets()
        {

        }

        #endregion
    }

    public partial class HomeFavTableSource : MvxTableViewSource
    {
        /// <summary>
        /// Set from outside, for example through a binding. When it is null, touching a row does
        /// nothing.
        /// </summary>
        public ICommand SelectItem { get; set; }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            // The command receives the view model behind the touched cell, not the row index.
            SelectItem?.Execute(tableView.CellAt(indexPath).GetItemViewModel());
        }
    }
}

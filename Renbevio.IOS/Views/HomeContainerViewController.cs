/*
 * Container screen with a search field, part buttons and a filter menu, where one child controller
 * at a time fills viewContainer. ViewDidLoad creates the home map controller once, shows it and
 * wires each button: search goes back to that same instance, while plan, route, schedule and chat
 * create a new controller on each tap. ShowPart hides the previous part before showing the next
 * one and keeps _part as the shown one. The filter button opens an action sheet whose handlers
 * each first call LoadHasContainerView(true), then pick agencies, open pages, send a report or
 * show the game, which is created once and reused.
 */
using System;
using CoreLocation;
using Foundation;
using UIKit;
using MvvmCross;
using MvvmCross.Logging;
using MvvmCross.Platforms.Ios.Views;
using ObjCRuntime;
using Renbevio.Common;
using Renbevio.Presentation.ViewModels;
using Renbevio.Presentation.Services;
using Renbevio.IOS.Utils;

using System.Timers;
using MvvmCross.Plugin.WebBrowser;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using Renbevio.Presentation.Framework;
using TripPlanner;
using WebKit;
using System.Collections.Generic;
using MvvmCross.Navigation;
using Renbevio.Business.Services;
using Renbevio.Client.User;
using Renbevio.Presentation.Events;

namespace Renbevio.IOS.Views
{
    [Register("HomeContainerViewController")]
    public class HomeContainerViewController : MvxViewController<MapViewModel>, IUITextFieldDelegate
    {
        /// <summary>
        /// Created once in ViewDidLoad and reused by the search button; its view model receives the
        /// search text.
        /// </summary>
        HomeViewController _home;
        /// <summary>
        /// Created on the first Game choice and kept for later ones, so its event subscription is
        /// made only once.
        /// </summary>
        HomeGameViewController _game;
        /// <summary>
        /// Child currently shown in the container; null until the first ShowPart call.
        /// </summary>
        UIViewController _part;
        /// <summary>
        /// Last agency choice; null until the first pick, in which case every agency around is
        /// offered as selected.
        /// </summary>
        List<Agency> _selectedAgencies;

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // The map shows first, and the search filters what is around it; each button shows its
            // part of the app in the container instead, and the filter button shows the menu.
            _home = (HomeViewController)this.CreateViewControllerFor<HomeViewModel>();
            ShowPart(_home);
            // Each edit pushes the whole text to the home view model's Filter, even while another
            // part is shown.
            txtSearch.EditingChanged += (sender, e) => _home.ViewModel.Filter = txtSearch.Text;
            btnHomeSearch.TouchUpInside += (sender, e) => ShowPart(_home);
            // Each tap creates a new controller; the one it replaces is taken out of the hierarchy
            // by ShowPart.
            btnHomePlan.TouchUpInside += (sender, e) => ShowPart(this.CreateViewControllerFor<PlannerViewModel>());
            btnHomeRoute.TouchUpInside += (sender, e) => ShowPart(this.CreateViewControllerFor<AroundViewModel>());
            btnHomeSchedule.TouchUpInside += (sender, e) => ShowPart(this.CreateViewControllerFor<ScheduleViewModel>());
            btnHomeChat.TouchUpInside += (sender, e) => ShowPart(this.CreateViewControllerFor<ReportViewModel>());
            btnHomeFilter.TouchUpInside += (sender, e) => ShowMenu();
        }

        /// <summary>
        /// The part shown in the container takes the place of the one shown before.
        /// </summary>
        void ShowPart(UIViewController part)
        {
            // Null only on the first call, from ViewDidLoad. Showing the part already shown
            // removes it and then adds it again.
            if (_part != null)
            {
                HideContainerView(_part);
            }
            _part = part;
            ShowContainerView(part);
        }

        void ShowMenu()
        {
            // Action sheet with no title or message; each option's handler runs when that option
            // is chosen.
            var menu = UIAlertController.Create(null, null, UIAlertControllerStyle.ActionSheet);
            menu.AddAction(UIAlertAction.Create("Agencies", UIAlertActionStyle.Default, agencyClicked));
            menu.AddAction(UIAlertAction.Create("Favorites", UIAlertActionStyle.Default, favoriteClicked));
            menu.AddAction(UIAlertAction.Create("Saved trips", UIAlertActionStyle.Default, tripplanClicked));
            menu.AddAction(UIAlertAction.Create("Feedback", UIAlertActionStyle.Default, feedbackClicked));
            menu.AddAction(UIAlertAction.Create("Info", UIAlertActionStyle.Default, infoClicked));
            menu.AddAction(UIAlertAction.Create("Game", UIAlertActionStyle.Default, gameClicked));
            // Its handler also calls LoadHasContainerView(true), like every other option.
            menu.AddAction(UIAlertAction.Create("Cancel", UIAlertActionStyle.Cancel, CancelClicked));
            PresentViewController(menu, true, null);
        }

        /// <summary>
        /// Re-applies the button title colors whenever the trait collection changes.
        /// </summary>
        public override void TraitCollectionDidChange(UITraitCollection previousTraitCollection)
        {
            SetControlFontColor();
        }

        public void SetControlFontColor()
        {
            // Runs only once all five buttons are connected; the filter button is not recolored.
            if (btnHomeSearch != null && btnHomePlan != null && btnHomeRoute != null && btnHomeSchedule != null && btnHomeChat != null)
            {
                btnHomeSearch.SetTitleColor(Mvx.IoCProvider.Resolve<IUtilService>().GetNormalColor(), UIControlState.Normal);
                btnHomePlan.SetTitleColor(Mvx.IoCProvider.Resolve<IUtilService>().GetNormalColor(), UIControlState.Normal);
                btnHomeRoute.SetTitleColor(Mvx.IoCProvider.Resolve<IUtilService>().GetNormalColor(), UIControlState.Normal);
                btnHomeSchedule.SetTitleColor(Mvx.IoCProvider.Resolve<IUtilService>().GetNormalColor(), UIControlState.Normal);
                btnHomeChat.SetTitleColor(Mvx.IoCProvider.Resolve<IUtilService>().GetNormalColor(), UIControlState.Normal);
            }
        }

        /// <summary>
        /// Offers the agencies around, preselecting the last choice, and keeps the returned
        /// selection before passing it on to the routes service.
        /// </summary>
        private async void agencyClicked(UIAlertAction obj)
        {
            ViewModel.LoadHasContainerView(true);
            var routes = Mvx.IoCProvider.Resolve<IRoutesService>();
            var agencies = routes.GetAgenciesAround();
            // On the first pick _selectedAgencies is null, so the same agencies list is passed as
            // both the options and the selection.
            _selectedAgencies = await Mvx.IoCProvider.Resolve<IMessageService>().ShowAgencies(agencies, _selectedAgencies ?? agencies);
            await routes.SelectAgencies(_selectedAgencies);
        }

        private void CancelClicked(UIAlertAction obj)
        {
            ViewModel.LoadHasContainerView(true);
        }

        /// <summary>
        /// The page opens only after GetSettings completes, since its address comes from the loaded
        /// settings.
        /// </summary>
        private async void infoClicked(UIAlertAction obj)
        {
            ViewModel.LoadHasContainerView(true);
            var settings = await Mvx.IoCProvider.Resolve<ISettingsService>().GetSettings();
            Mvx.IoCProvider.Resolve<IMvxWebBrowserTask>().ShowWebPage(settings.InfoUrl);
        }

        private void favoriteClicked(UIAlertAction obj)
        {
            ViewModel.LoadHasContainerView(true);
            // Navigates through MvvmCross instead of the container, unlike the Game choice.
            Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<FavV2ViewModel>();
        }

        private async void feedbackClicked(UIAlertAction obj)
        {
            ViewModel.LoadHasContainerView(true);
            var response = await Mvx.IoCProvider.Resolve<IMessageService>().SendReport();
            // A null response from the message service skips sending the report.
            if (response != null)
            {
                await Mvx.IoCProvider.Resolve<IReportService>().SendReport(response);
            }
        }

        void tripplanClicked(UIAlertAction obj)
        {
            ViewModel.LoadHasContainerView(true);
            Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<SavedTripsViewModel>();
        }

        /// <summary>
        /// The game page shows in the container; each time it is chosen, it loads again.
        /// </summary>
        void gameClicked(UIAlertAction obj)
        {
            // The subscription below is made only when the controller is created, so each
            // WebGameEvent reloads its web view once and not once per choice.
            ViewModel.LoadHasContainerView(true);
            if (_game == null)
            {
                _game = (HomeGameViewController)this.CreateViewControllerFor<GamingViewModel>();
                // The event's WebView is cast to UIWebView; any other type throws
                // InvalidCastException.
                _game.ViewModel.Events<WebGameEvent>().Subscribe(e => ((UIWebView)e.WebView).Reload());
            }
            ShowPart(_game);
            // refreshGameWebPage needs _game, which the block above has just ensured is set.
            refreshGameWebPage();
        }

        private void SetupButtonStatus()
        {

        }

        /// <summary>
        /// Needs _game, which only gameClicked creates; called earlier it would throw
        /// NullReferenceException.
        /// </summary>
        private void refreshGameWebPage()
        {
            _game.reLoadWebObject();
        }

        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();
        }

        /// <summary>
        /// Shows the container view.
        /// </summary>
        /// <param name="vc">Vc.</param>
        private void ShowContainerView(UIViewController vc)
        {
            try
            {
                // Only the first entry returned by HostedViewControllers is removed before the new child
                // is added. Any further entries stay in place.
                var shownControllers = viewContainer.HostedViewControllers();

                if (shownControllers.Count > 0)
                {
                    RemoveChildViewController(shownControllers[0]);
                }

                AddChildViewController(vc);
                // The child fills the container's bounds as they are at this call; this method
                // does not resize it later.
                vc.View.Frame = viewContainer.Bounds;
                viewContainer.Add(vc.View);
                // Completes the containment steps in order: add the child, size its view, insert
                // the view, then notify the child of its new parent.
                vc.DidMoveToParentViewController(this);
            }
            catch (Exception ex)
            {
                // Any failure is logged as an error and the part is not shown, although ShowPart
                // has already stored it in _part.
                MvxRemoteBusIoCConfiguration.Resolve<IMvxLog>().Log(MvxLogLevel.Error, () => ex.Message, ex);
            }
        }

        /// <summary>
        /// Hides the container view.
        /// </summary>
        /// <param name="vc">Vc.</param>
        private void HideContainerView(UIViewController vc)
        {
            try
            {
                // The view leaves the container before the controller leaves its parent; any
                // failure is logged and swallowed.
                vc.View.RemoveFromSuperview();
                vc.RemoveFromParentViewController();

            }
            catch (Exception ex)
            {
                MvxRemoteBusIoCConfiguration.Resolve<IMvxLog>().Log(MvxLogLevel.Error, () => ex.Message, ex);
            }
        }

        [Outlet]
        UIButton btnHomeChat { get; set; }

        [Outlet]
        UIButton btnHomeFilter { get; set; }

        [Outlet]
        UIButton btnHomePlan { get; set; }

        [Outlet]
        UIButton btnHomeRoute { get; set; }

        [Outlet]
        UIButton btnHomeSchedule { get; set; }

        [Outlet]
        UIButton btnHomeSearch { get; set; }

        [Outlet]
        UITextField txtSearch { get; set; }

        [Outlet]
        UIView viewContainer { get; set; }

        /// <summary>
        /// Disposes and nulls each outlet; after this, the null check in SetSetControlFontColor
        /// skips the recoloring.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (btnHomeChat != null)
            {
                btnHomeChat.Dispose();
                btnHomeChat = null;
            }

            if (btnHomeFilter != null)
            {
                btnHomeFilter.Dispose();
                btnHomeFilter = null;
            }

            if (btnHomePlan != null)
            {
                btnHomePlan.Dispose();
                btnHomePlan = null;
            }

            if (btnHomeRoute != null)
            {
                btnHomeRoute.Dispose();
                btnHomeRoute = null;
            }

            if (btnHomeSchedule != null)
            {
                btnHomeSchedule.Dispose();
                btnHomeSchedule = null;
            }

            if (btnHomeSearch != null)
            {
                btnHomeSearch.Dispose();
                btnHomeSearch = null;
            }

            if (txtSearch != null)
            {
                txtSearch.Dispose();
                txtSearch = null;
            }

            if (viewContainer != null)
            {
                viewContainer.Dispose();
                viewContainer = null;
            }
        }
    }
}

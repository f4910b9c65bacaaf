/*
 * Home map screen's controller: on load it marks the environment as iOS, has the app delegate's
 * helper compute the ticker width, builds its controls, subscribes SetupConstraints to orientation
 * changes and starts the ticker timer. SetupConstraints keeps the map's bottom constraint above
 * the sliding panel's revealed part, and runs again on each orientation change and memory warning.
 * As the panel's delegate, it runs the view model's command for the initial screens whenever the
 * panel opens. The outlets come from the storyboard, and ReleaseDesignerOutlets disposes and
 * clears each one.
 */
using System.Linq.Expressions;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.Plugin.WebBrowser;
using MvvmCross.Platforms.Ios;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Platforms.Ios.Presenters;
using MvvmCross.Platforms.Ios.Views;
using UIKit;
using CoreGraphics;
using CoreLocation;
using MapKit;
using Renbevio.Presentation.Services;
using Renbevio.Business.Services;
using Renbevio.Presentation.ViewModels;
using Renbevio.Presentation.Framework;
using Renbevio.IOS.Views;
using Renbevio.IOS.Views.Custom;
using Renbevio.Presentation.Shared.Models;
using ObjCRuntime;
using Foundation;
using Newtonsoft.Json;
using AVFoundation;
using WebKit;
using System.Timers;

namespace Renbevio.IOS
{
    [Register("HomeViewController")]
    public partial class HomeViewController : MvxViewController<HomeViewModel>, PullableViewDelegate
    {

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            BaseModel.ENV = BaseModel.ENV_TYPE.IOS;
            _appDelegate.Misc.CalculateTickerWidth();
            InitiateControls();

            // Each orientation change recomputes the map's bottom constraint for the new screen
            // height.
            Mvx.IoCProvider.Resolve<ISettingsService>().OrientationChanged += SetupConstraints;

            StartTickerTimer();
        }

        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();
            SetupConstraints();
        }

        /// <summary>
        /// Opening the panel shows the screens under the map: the routes around and the favourites.
        /// </summary>
        public void PullableViewDidChangeState(SlidingUpView pView, bool opened, float axisVelocity)
        {
            // A close (opened false) does nothing, and axisVelocity is not read.
            if (opened)
            {
                ViewModel.ShowInitialViewModelsCommand.Execute(null);
            }
        }

        /// <summary>
        /// Null before the outlets are connected or after ReleaseDesignerOutlets; the constraint is
        /// then left alone.
        /// </summary>
        private void SetupConstraints()
        {
            // Adjust map bottom constraint so it doesn't get covered up by the UIView provider
            if (mapConstraint != null)
            {
                // With a screen 812 points high and a revealed value of 100, the constant becomes
                // 812 - 100 - 27 = 685.
                mapConstraint.Constant = UIScreen.MainScreen.Bounds.Height - slidingUpView.RevealedValue - 27;
            }          
        }

        [Outlet]
        UIButton currentLocation { get; set; }

        [Outlet]
        NSLayoutConstraint mapConstraint { get; set; }

        [Outlet]
        MKMapView mapView { get; set; }

        [Outlet]
        UIScrollView tickerView { get; set; }

        /// <summary>
        /// Each outlet is disposed and set to null, so later null checks such as the one in
        /// SetupConstraints skip it.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (currentLocation != null)
            {
                currentLocation.Dispose();
                currentLocation = null;
            }

            if (mapConstraint != null)
            {
                mapConstraint.Dispose();
                mapConstraint = null;
            }

            if (mapView != null)
            {
                mapView.Dispose();
                mapView = null;
            }

            if (tickerView != null)
            {
                tickerView.Dispose();
                tickerView = null;
            }
        }
    }
}

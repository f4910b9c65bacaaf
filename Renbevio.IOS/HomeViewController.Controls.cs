using System;
using System.Drawing;
using System.Linq;
using CoreGraphics;
using CoreLocation;
using Foundation;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using Renbevio.Business.Services;
using Renbevio.IOS.Views;
using Renbevio.IOS.Views.Custom;
using Renbevio.Presentation.ViewModels;
using UIKit;

namespace Renbevio.IOS
{
    public partial class HomeViewController
    {
        /// <summary>
        /// Seconds each ticker stays in the ticker view.
        /// </summary>
        const double TickerSeconds = 4;

        /// <summary>
        /// The app delegate's helpers, as the screen keeps them.
        /// </summary>
        readonly AppDelegateHelpers _appDelegate = new AppDelegateHelpers();

        readonly CLLocationManager _locationManager = new CLLocationManager();

        UILabel _tickerLabel;

        [Outlet]
        SlidingUpView slidingUpView { get; set; }

        [Outlet]
        UITableView aroundTableView { get; set; }

        /// <summary>
        /// The map shows the rider; the table lists the rows around the map centre, which the
        /// home's search filters; a tap or a drag opens and closes the panel under
        /// the map, whose top shows while it is closed.
        /// </summary>
        void InitiateControls()
        {
            // The rows around are found from where the map shows the rider, so the app asks to know
            // where the rider is.
            _locationManager.RequestWhenInUseAuthorization();
            mapView.ShowsUserLocation = true;
            currentLocation.TouchUpInside += (sender, e) => Mvx.IoCProvider.Resolve<IMapService>().SetMapToCurrentLocation();

            var source = new HomeRouteTableSource(aroundTableView);
            aroundTableView.Source = source;

            var set = this.CreateBindingSet<HomeViewController, HomeViewModel>();
            set.Bind(source).To(vm => vm.Items);
            set.Apply();

            var screen = UIScreen.MainScreen.Bounds;
            slidingUpView.Frame = new CGRect(0, 0, screen.Width, screen.Height);
            slidingUpView.ToggleOnTap = true;
            slidingUpView.HandleView = new UIView(new CGRect(0, 0, screen.Width, slidingUpView.RevealedValue));
            slidingUpView.TheDelegate = this;
            slidingUpView.ClosedCenter = new PointF((float)screen.Width / 2, (float)screen.Height * 1.5f - slidingUpView.RevealedValue);
            slidingUpView.OpenedCenter = new PointF((float)screen.Width / 2, (float)screen.Height / 2);
            SetupConstraints();
        }

        /// <summary>
        /// The map service draws on the home's map whenever the home shows, also after a screen
        /// with a map of its own.
        /// </summary>
        public override void ViewWillAppear(bool animated)
        {
            Mvx.IoCProvider.Resolve<IMapService>().SetMapView(mapView);
            base.ViewWillAppear(animated);
        }

        /// <summary>
        /// Every few seconds the view model's next ticker becomes the current one (TickerIndex) and
        /// its text shows in the ticker view.
        /// </summary>
        void StartTickerTimer()
        {
            _tickerLabel = new UILabel(new CGRect(0, 0, _appDelegate.Misc.TickerWidth, tickerView.Frame.Height));
            tickerView.AddSubview(_tickerLabel);
            NSTimer.CreateRepeatingScheduledTimer(TickerSeconds, timer =>
            {
                var tickers = ViewModel.Tickers.ToArray();
                if (tickers.Length > 0)
                {
                    // The first ticker shows first.
                    ViewModel.TickerIndex = _tickerLabel.Text == null ? 0 : (ViewModel.TickerIndex + 1) % tickers.Length;
                    _tickerLabel.Text = tickers[ViewModel.TickerIndex].Description;
                }
            });
        }

        /// <summary>
        /// What the screen uses of the app delegate.
        /// </summary>
        class AppDelegateHelpers
        {
            public readonly Misc Misc = new Misc();
        }

        class Misc
        {
            public nfloat TickerWidth { get; private set; }

            /// <summary>
            /// A ticker is as wide as the screen.
            /// </summary>
            public void CalculateTickerWidth()
            {
                TickerWidth = UIScreen.MainScreen.Bounds.Width;
            }
        }
    }
}

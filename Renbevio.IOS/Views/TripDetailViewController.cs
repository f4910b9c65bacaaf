/*
 * Shows one trip: a title, a map, a list bound to the view model's Items, a ticker strip and a
 * sliding panel over the map. When the panel opens, the map's bottom margin shrinks by the panel's
 * opened margin, the close button appears and the map centres on the first marker. Closing the
 * panel reverses the margin and hides the close button. A save button stores the trip and is
 * hidden when the view model reports the trip came from the saved trips.
 */
using System;

using UIKit;
using Foundation;
using MapKit;
using CoreGraphics;


using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Views;


using TripPlanner;

using Renbevio.Presentation.ViewModels;
using Renbevio.Business.Services;
using Renbevio.Common;
using Renbevio.IOS.Views.Custom;

namespace Renbevio.IOS.Views
{
    public partial class TripDetailViewController : MvvmCross.Platforms.Ios.Views.MvxViewController<TripDetailViewModel>, PullableViewDelegate
    {
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            var listSource = new TripDetailWalkTableSource(tableViewList);

            tableViewList.Source = listSource;
            tableViewList.ReloadData();
            tableViewList.Hidden = false;

            // Registers this controller so PullableViewDidChangeState is called when the panel
            // changes state.
            SlidingUpView.SetViewDelegate(this);

            // Hidden until the panel opens; PullableViewDidChangeState shows and hides it after
            // that.
            btnClose.Hidden = true;

            btnClose.TintColor = UIColor.White;
            btnClose.TouchUpInside += OnCloseTouchUpInside;

            var set = this.CreateBindingSet<TripDetailViewController, TripDetailViewModel>();
            set.Bind(this.lblTitle).To(vm => vm.Title);
            set.Bind(listSource).For(v => v.ItemsSource).To(vm => vm.Items);
            // A trip is saved once; one opened from the saved trips is there already.
            set.Bind(btnSave).For(v => v.Hidden).To(vm => vm.FromSave);
            btnSave.TouchUpInside += async (sender, e) => await ViewModel.Save();
            set.Apply();
        }

        public override void ViewWillAppear(bool animated)
        {
            // The map service draws on this screen's map while it shows.
            Mvx.IoCProvider.Resolve<IMapService>().SetMapView(mapview);
            base.ViewWillAppear(animated);
        }

        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();
        }

        void TickerUpdate(NSTimer obj)
        {
        }

        public void PullableViewDidChangeState(SlidingUpView pView, Boolean opened, float axisVelocity)
        {
            // Runs the map and button changes on the main thread.
            InvokeOnMainThread(() =>
            {
                var contentInset = mapview.LayoutMargins;
                if (pView.IsOpened)
                {
                    btnClose.Hidden = false;
                    // Opening and closing move the bottom margin by the same OpenedMargin in
                    // opposite directions. For example, Bottom 20 with OpenedMargin 300 becomes
                    // −280 when open and 20 again when closed.
                    mapview.LayoutMargins = new UIEdgeInsets(contentInset.Top, contentInset.Left, contentInset.Bottom - pView.OpenedMargin, contentInset.Right);
                    foreach (var anno in mapview.Annotations)
                    {
                        // An exact type match, so subclasses of MapMarker are passed over. The
                        // first marker found is centred, and the return skips showing all
                        // annotations.
                        if (anno.GetType() == typeof(MapMarker))
                        {
                            mapview.SetCenterCoordinate(anno.Coordinate, true);
                            return;
                        }
                    }

                    mapview.ShowAnnotations(mapview.Annotations, true);
                }
                else
                {
                    btnClose.Hidden = true;
                    mapview.LayoutMargins = new UIEdgeInsets(contentInset.Top, contentInset.Left, contentInset.Bottom + pView.OpenedMargin, contentInset.Right);
                    lblTitle.Hidden = false;
                    lblTitle.TextColor = UIColor.White;

                    lblTitle.SetNeedsDisplay();
                }
            });

            if (opened)
            {
                tickerView.ContentOffset = new CGPoint(0, 0);
                tickerView.ContentSize = new CGSize(0, 85);
                // The frame keeps its height and is as wide as the tickers in it, 5 points apart.
                CGRect frame = new CGRect(0, 0, 0, tickerView.Frame.Height);
                foreach (var item in tickerView.Subviews)
                {
                    // For example, three tickers each 100 points wide give a frame width of 315.
                    frame.Width += item.Frame.Width + 5;
                }
                tickerView.Frame = frame;


                View.SetNeedsDisplay();
                View.SetNeedsLayout();
    
            }
        }

        // The action method when the close / more-detail button gets clicked.
        private void OnCloseTouchUpInside(object sender, EventArgs e)
        {
            // Only sets how this controller is presented the next time it is shown modally;
            // nothing is dismissed here.
            ModalPresentationStyle = UIModalPresentationStyle.FullScreen;
        }
    }
}

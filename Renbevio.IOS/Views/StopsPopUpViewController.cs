/*
 * Shows a pop-up over another view with a title and an optional table, animating it in and out.
 * Both Show methods take the same path. They set the title, stretch View over the host's bounds
 * and add it as a subview, play the entrance animation and install a tap-to-dismiss recognizer.
 * They then either attach a table source and reload, or shrink the pop-up to a fixed centred box.
 * ShowInView gives StopTableSource a name-to-action map, while ShowInViewForList gives
 * ListTableSource plain strings and adds sign to the title. The Close button leaves through
 * removeAnimate, which detaches View only after its fade ends.
 */
using Foundation;
using System;
using UIKit;

using Renbevio.Common.IOS.Extensions;
using System.Collections.Generic;
using Renbevio.Presentation.ViewModels;
using Renbevio.IOS.Controls;
using CoreAnimation;

namespace Renbevio.IOS.Views
{
    [Register("StopsPopUpViewController")]
    public class StopsPopUpViewController : UIViewController
    {
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // BeginInvokeOnMainThread queues this block rather than running it inline, so the
            // centring, shadow and corner rounding happen after ViewDidLoad has returned.
            BeginInvokeOnMainThread(() =>
            {
                lblTitle.VerticalCenter();
                lblTitle.HorizontalCenter();

                popUpView.AddShadow();

                popUpView.Layer.CornerRadius = 10;
                popUpView.Layer.MasksToBounds = true;
            });

            // Close goes through the animated exit rather than removing View at once.
            btnClose.TouchUpInside += (c, e) => { removeAnimate(); };
        }


        public void ShowInView(UIView aView, bool animated, string num, string sign, Dictionary<string, Action> stops)
        {
            bool hasStops = false;

            lblTitle.Text = num;

            // Matching the host's bounds makes View cover the whole host, so the tap recognizer
            // below can catch taps anywhere around the pop-up.
            View.Frame = aView.Bounds;
            aView.AddSubview(View);

            showAnimate();

            // A background tap removes View at once and skips the fade that removeAnimate plays.
            var touchGesture = new UITapGestureRecognizer(() => {
                View.RemoveFromSuperview();
            });

            // Touches that land on a control (buttons and similar) or on the table's rows are not
            // given to the recognizer, so a tap on Close or on a row does not also dismiss.
            touchGesture.ShouldReceiveTouch = (recognizer, touch) =>
            {
                if (touch.View is UIControl || touch.View.IsDescendantOfView(stopTableView)) return false;

                return true;
            };
            View.AddGestureRecognizer(touchGesture);
            

            if (stops != null && stops.Count > 0)
            {
                hasStops = true;
                // Each stop name maps to the action for its row.
                stopTableView.Source = new StopTableSource(stops, this);

                BeginInvokeOnMainThread(() => {
                    stopTableView.ReloadData();
                });
            }

            // In the fixed box, 180 / 2 and 95 / 2 are integer divisions giving 90 and 47, so on a
            // 375 × 667 screen the origin is (97.5, 286.5).
            if (!hasStops)
            {
                // With null or empty stops, the pop-up and table get a fixed 180×95 box, centred
                // on the screen.
                popUpView.Frame = stopTableView.Frame = new CoreGraphics.CGRect(UIScreen.MainScreen.Bounds.Width / 2 - 180 / 2, UIScreen.MainScreen.Bounds.Height / 2 - 95 / 2, 180, 95);
            }
        }

        public void ShowInViewForList(UIView aView, bool animated, string num, string sign, List<string> list)
        {
            bool hasStops = false;

            // Unlike ShowInView, the title joins num and sign with one space, so "12" and "North"
            // become "12 North".
            lblTitle.Text = num + " " + sign;

            View.Frame = aView.Bounds;
            aView.AddSubview(View);

            showAnimate();

            var touchGesture = new UITapGestureRecognizer(() => {
                View.RemoveFromSuperview();
            });

            touchGesture.ShouldReceiveTouch = (recognizer, touch) =>
            {
                if (touch.View is UIControl || touch.View.IsDescendantOfView(stopTableView)) return false;

                return true;
            };
            View.AddGestureRecognizer(touchGesture);


            if (list != null && list.Count > 0)
            {
                hasStops = true;
                stopTableView.Source = new ListTableSource(list, this);

                BeginInvokeOnMainThread(() => {
                    stopTableView.ReloadData();
                });
            }

            if (!hasStops)
            {
                popUpView.Frame = stopTableView.Frame = new CoreGraphics.CGRect(UIScreen.MainScreen.Bounds.Width / 2 - 180 / 2, UIScreen.MainScreen.Bounds.Height / 2 - 95 / 2, 180, 95);
            }
        }




        /// <summary>
        /// Entrance: the pop-up starts invisible at 1.3 times its size, then over 0.25 seconds
        /// fades in while shrinking to its normal scale.
        /// </summary>
        private void showAnimate()
        {
            popUpView.Alpha = 0.0f;
            popUpView.Layer.Transform = CATransform3D.MakeScale(1.3f, 1.3f, 1.0f);
            UIView.Animate(0.25, () =>
            {
                popUpView.Alpha = 1.0f;
                popUpView.Layer.Transform = CATransform3D.MakeScale(1f, 1f, 1.0f);
            });
        }

        /// <summary>
        /// The exit reverses the entrance, and View leaves its superview only in the completion
        /// block, once the 0.25-second fade has finished.
        /// </summary>
        public void removeAnimate()
        {
            UIView.Animate(0.25, () =>
            {
                popUpView.Layer.Transform = CATransform3D.MakeScale(1.3f, 1.3f, 1.0f);
                popUpView.Alpha = 0.0f;
            }, () => View.RemoveFromSuperview());

        }

        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();
        }

        [Outlet]
        private UIButton btnClose { get; set; }

        [Outlet]
        private UILabel lblTitle { get; set; }

        [Outlet]
        private UIView popUpView { get; set; }

        [Outlet]
        private UITableView stopTableView { get; set; }

        private void ReleaseDesignerOutlets()
        {
            btnClose = null;
            lblTitle = null;
            popUpView = null;
            stopTableView = null;
        }
    }
}

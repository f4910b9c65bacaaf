/*
 * A survey row that asks for a star rating. The label shows the question name through a delayed
 * binding. The RatingStarsView's ValueChanged event copies the stars' value into the bound
 * ReportItemViewModel. The rating therefore flows only from the view to the view model; nothing
 * here sets the stars from an existing Rating.
 */
using System;
using Foundation;
using UIKit;
using Renbevio.Presentation.ViewModels;
using Renbevio.Presentation;
using MvvmCross.WeakSubscription;
using MvvmCross.Platforms.Ios.Binding.Views;
using CoreGraphics;
using MvvmCross.Binding.BindingContext;
using MvvmCross;
using Renbevio.IOS.Controls.BasicControls;

namespace Renbevio.IOS.Views
{
    [Register ("SurveyStarsCell")]
    public class SurveyStarsCell : MvxTableViewCell
    {
        static SurveyStarsCell()
        {
            // Runs once, before the type is first used, and loads the nib.
            NSBundle.MainBundle.LoadNib("SurveyStarsCell", null, null);
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            this.ContentView.BackgroundColor = UIColor.White;

            // Setup layout constraints
            this.SetupLayoutConstraints();

            // Hide the line separator
            this.SeparatorInset = new UIEdgeInsets(0, this.Frame.Size.Width, 0, 0);

            // Bindings are put off until MvvmCross sets a data context, which is a
            // ReportItemViewModel; the stars touched give its Rating.
            this.DelayBind(() => {
                var set = this.CreateBindingSet<SurveyStarsCell, ReportItemViewModel>();
                set.Bind(lblTitle).To(vm => vm.Name);
                set.Apply();
            });
            // The weak subscription keeps the stars view's event from holding a strong reference
            // to the cell. It is made outside DelayBind, so it is in place before any data context
            // arrives.
            this.viewStars.WeakSubscribe<RatingStarsView, EventArgs>(nameof(RatingStarsView.ValueChanged), (sender, args) =>
            {
                // The type check skips the write while the cell has no ReportItemViewModel, for
                // example a cell that has woken but is not yet bound.
                if (this.DataContext is ReportItemViewModel info)
                    info.Rating = this.viewStars.Rating;
            });

        }

        private void SetupLayoutConstraints()
        {
            // Custom for cell bottom border line.
            var viewLineLeft = new UIView();
            viewLineLeft.BackgroundColor = UIColor.LightGray;
            // The 0.2-point line's top is at the nib's cell height, so it begins at that bottom
            // edge.
            viewLineLeft.Frame = new CGRect(0, Frame.Size.Height, Frame.Size.Width, 0.2f);
            this.ContentView.Add(viewLineLeft);
        }

        #region -- UIComponent --

        [Outlet]
        UIKit.UILabel lblTitle { get; set; }

        [Outlet]
        RatingStarsView viewStars { get; set; }

        #endregion

        #region IMPLEMENT RELEASE CACHE MEMORY

        /// <summary>
        /// Passes both outlets to ControlHelper.ReleaseControl and sets them to null.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            ControlHelper.ReleaseControl(this.lblTitle);
            this.lblTitle = null;

            ControlHelper.ReleaseControl(this.viewStars);
            this.viewStars = null;
        }

        #endregion
    }

}

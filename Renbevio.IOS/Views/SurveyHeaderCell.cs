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
    [Register ("SurveyHeaderCell")]
    public partial class SurveyHeaderCell : MvxTableViewCell
    {
        /// <summary>
        /// Loads the nib once for the type, before any instance exists.
        /// </summary>
        static SurveyHeaderCell()
        {
            NSBundle.MainBundle.LoadNib("SurveyHeaderCell", null, null);
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            this.ContentView.BackgroundColor = UIColor.White;

            // Setup layout constraints
            this.SetupLayoutConstraints(this.TableView);

            // Hide the line separator
            this.SeparatorInset = new UIEdgeInsets(0, this.Frame.Size.Width, 0, 0);

            // A header row shows only the question name from its ReportItemViewModel.
            this.DelayBind(() => {
                var set = this.CreateBindingSet<SurveyHeaderCell, ReportItemViewModel>();
                set.Bind(lblTitle).To(vm => vm.Name);
                set.Apply();
            });
        }

        private void SetupLayoutConstraints(UITableView tableView)
        {
            // Custom for cell bottom border line.
            var viewLineLeft = new UIView();
            viewLineLeft.BackgroundColor = UIColor.LightGray;
            // Frame values come from the nib size at wake time. The line ends at y = height, so
            // it is drawn on the bottom edge.
            viewLineLeft.Frame = new CGRect(0, Frame.Size.Height - 0.2f, Frame.Size.Width, 0.2f);
            this.ContentView.Add(viewLineLeft);
        }

        #region -- UIComponent --

        [Outlet]
        UIKit.UILabel lblTitle { get; set; }

        #endregion


        #region IMPLEMENT RELEASE CACHE MEMORY
        /// <summary>
        /// Releases the title label and clears the reference.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            ControlHelper.ReleaseControl(this.lblTitle);
            this.lblTitle = null;
            
        }

        #endregion
    }

}

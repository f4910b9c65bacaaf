/*
 * A table row for one option of a choice question. It loads its nib once, shows no selection
 * highlight, and once bound displays the option's TextData in its label.
 */
using Foundation;
using UIKit;
using Renbevio.Presentation.ViewModels;
using Renbevio.Presentation;
using MvvmCross.WeakSubscription;
using MvvmCross.Platforms.Ios.Binding.Views;
using CoreGraphics;
using MvvmCross.Binding.BindingContext;
using MvvmCross;
using FFImageLoading.Cross;
using Renbevio.IOS.Controls.BasicControls;

namespace Renbevio.IOS.Views
{
    [Register ("SurveySelectionItemCell")]
    public class SurveySelectionItemCell : MvxTableViewCell
    {
        static SurveySelectionItemCell()
        {
            // Runs once, before the type is first used.
            NSBundle.MainBundle.LoadNib("SurveySelectionItemCell", null, null);            
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            this.ContentView.BackgroundColor = UIColor.White;
            // With no selection style, a touched option shows no highlight. RowSelected in
            // SurveySelectionTableSource still runs.
            this.SelectionStyle = UITableViewCellSelectionStyle.None;

            // Hide the line separator
            this.SeparatorInset = new UIEdgeInsets(0, this.Frame.Size.Width, 0, 0);

            // Unlike the question cells, this cell binds to an option of the question and shows its
            // TextData. imgCellType is not bound here.
            this.DelayBind(() => {
                var set = this.CreateBindingSet<SurveySelectionItemCell, ReportItemViewModel.SelectionItemViewModel>();
                set.Bind(lblTitle).To(vm => vm.TextData);
                set.Apply();
            });
        }


        #region -- UIComponent --

        [Outlet]
        FFImageLoading.Cross.MvxCachedImageView imgCellType { get; set; }

        [Outlet]
        UIKit.UILabel lblTitle { get; set; }

        #endregion

        #region IMPLEMENT RELEASE CACHE MEMORY
        /// <summary>
        /// Passes both outlets to ControlHelper.ReleaseControl and sets them to null.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            ControlHelper.ReleaseControl(this.lblTitle);
            this.lblTitle = null;
            
            ControlHelper.ReleaseControl(this.imgCellType);
            this.imgCellType = null;
        }

        #endregion
    }

}

using Foundation;
using UIKit;
using Renbevio.Presentation.ViewModels;
using MvvmCross.Plugin.Color.Platforms.Ios;
using MvvmCross.WeakSubscription;
using Renbevio.Business.Enums;
using Renbevio.Presentation.Models;
using UltimatePDRatingIos;
using MvvmCross.Platforms.Ios.Binding.Views;
using CoreGraphics;
using MvvmCross.Binding.BindingContext;
using MvvmCross;
using FFImageLoading.Cross;
using Renbevio.Common.Helpers;
using Renbevio.IOS.Controls.BasicControls;

namespace Renbevio.IOS.Views
{
    [Register ("SurveySelectionItemCell")]
    public class SurveySelectionItemCell : MvxTableViewCell
    {
        /// <summary>
        /// Loads the nib once, before the first cell of this type is made.
        /// </summary>
        static SurveySelectionItemCell()
        {
            NSBundle.MainBundle.LoadNib("SurveySelectionItemCell", null, null);            
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            this.ContentView.BackgroundColor = UIColor.White;
            // Selection highlight is off, so a tap gives no visual feedback from the cell itself.
            this.SelectionStyle = UITableViewCellSelectionStyle.None;

            // Hide the line separator
            this.SeparatorInset = new UIEdgeInsets(0, this.Frame.Size.Width, 0, 0);

            // Unlike the question cells, this cell binds to a SurveyAnswerItemModel and shows its
            // IndexText. imgCellType is not bound here.
            this.DelayBind(() => {
                var set = this.CreateBindingSet<SurveySelectionItemCell, SurveyAnswerItemModel>();
                set.Bind(lblTitle).To(vm => vm.IndexText);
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
        /// Releases both outlets and clears each reference.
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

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
using Renbevio.IOS.Resources.Translations;

namespace Renbevio.IOS.Views
{
    [Register ("SurveyYESNOCell")]
    public class SurveyYESNOCell : MvxTableViewCell
    {
        /// <summary>
        /// Loads the nib once for the type, before any instance exists.
        /// </summary>
        static SurveyYESNOCell()
        {
            NSBundle.MainBundle.LoadNib("SurveyYESNOCell", null, null);
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            this.ContentView.BackgroundColor = UIColor.White;

            // Hide the line separator
            this.SeparatorInset = new UIEdgeInsets(0, this.Frame.Size.Width, 0, 0);

            // Only the question name is bound; the switch answers through the handler below.
            this.DelayBind(() => {
                var set = this.CreateBindingSet<SurveyYESNOCell, ReportItemViewModel>();
                set.Bind(lblTitle).To(vm => vm.Name);
                set.Apply();
            });
            
            // A weak subscription keeps the handler from holding the cell alive. When the switch
            // flips, the question gets its YesNo answer and the label reads yes or no.
            this.switchYesNo.WeakSubscribe<UISwitch, EventArgs>(nameof(UISwitch.ValueChanged), (sender, args) =>
            {
                if(this.DataContext is ReportItemViewModel info)
                    info.YesNo = this.switchYesNo.On;
                this.lblYesNo.Text = this.switchYesNo.On ? MetaText.yes : MetaText.no;
            });
        }

        #region -- UIComponent --

        [Outlet]
        UIKit.UILabel lblTitle { get; set; }

        [Outlet]
        UIKit.UILabel lblYesNo { get; set; }

        [Outlet]
        UIKit.UISwitch switchYesNo { get; set; }

        #endregion

        #region IMPLEMENT RELEASE CACHE MEMORY

        /// <summary>
        /// Releases each of the three outlets and clears the reference so nothing uses it again.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            ControlHelper.ReleaseControl(this.lblTitle);
            this.lblTitle = null;

            ControlHelper.ReleaseControl(this.lblYesNo);
            this.lblYesNo = null;

            ControlHelper.ReleaseControl(this.switchYesNo);
            this.switchYesNo = null;

        }

        #endregion
    }
}

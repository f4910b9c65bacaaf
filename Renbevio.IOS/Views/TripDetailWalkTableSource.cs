/*
 * A walking step row, shown as a label bound to StepInfos of a TripDetailItemViewModel, together
 * with a table source type whose only code loads that row's nib. Both static constructors load the
 * same TripDetailWalkViewCell nib the first time their type is used.
 */
using Foundation;
using UIKit;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Binding.BindingContext;
using Renbevio.Presentation.ViewModels;

namespace Renbevio.IOS.Views
{
    public partial class TripDetailWalkTableSource : MvxTableViewSource
    {
        static TripDetailWalkTableSource()
        {
            NSBundle.MainBundle.LoadNib("TripDetailWalkViewCell", null, null);
        }
    }

    [Register ("TripDetailWalkViewCell")]
    public class TripDetailWalkViewCell : MvxTableViewCell
    {
        static TripDetailWalkViewCell()
        {
            NSBundle.MainBundle.LoadNib("TripDetailWalkViewCell", null , null);
        }

        [Outlet]
        UIKit.UILabel lblWalk { get; set; }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
            // No selection highlight, and the separator is pushed out by the full cell width.
            this.SelectionStyle = UITableViewCellSelectionStyle.None;
            // Hide the line separator
            this.SeparatorInset = new UIEdgeInsets(0, this.Frame.Size.Width, 0, 0);

            this.DelayBind(() => {
                var set = this.CreateBindingSet<TripDetailWalkViewCell, TripDetailItemViewModel>();

                set.Bind(lblWalk).To(vm => vm.StepInfos);
                set.Apply();
            });
        }
        void ReleaseDesignerOutlets()
        {
            // The null check makes a second call harmless. This cell disposes the label directly
            // instead of calling ControlHelper.
            if(this.lblWalk != null)
            {
                this.lblWalk.Dispose();
                this.lblWalk = null;
            }
        }
    }
}

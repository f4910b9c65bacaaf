/*
 * A table cell built from the HomeRouteCellGCell nib that shows a TransportIemViewModel's Title.
 * The nib is loaded once per type, and the binding waits for the cell's data context.
 */
using Foundation;
using UIKit;

using Renbevio.Presentation.ViewModels;
using MvvmCross.Binding.BindingContext;

namespace Renbevio.IOS.Views
{
    public partial class HomeRouteCellGCell : MvvmCross.Platforms.Ios.Binding.Views.MvxTableViewCell
    {
        public static readonly NSString Key = new NSString("HomeRouteCellGCell");
        public static readonly UINib Nib;

        static HomeRouteCellGCell()
        {
            Nib = UINib.FromName("HomeRouteCellGCell", NSBundle.MainBundle);
        }

        public override void AwakeFromNib()
        {
            // Deferred until the cell receives its data context.
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<HomeRouteCellGCell, TransportIemViewModel>();
                set.Bind(lblTitle).To(vm => vm.Title);
                set.Apply();
            });
        }

    }
}

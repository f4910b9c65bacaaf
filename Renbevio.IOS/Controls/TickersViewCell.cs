/*
 * A collection view cell created from a nib by its registered name, with one text view outlet.
 * Waking runs the base setup and then passes an empty block to DelayBind, so no view model
 * property is bound to the text view.
 */
using Foundation;
using UIKit;
using Renbevio.Presentation.ViewModels;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Binding.BindingContext;
using Renbevio.Common.Constants;

namespace Renbevio.IOS.Controls
{
    [Register ("TickersViewCell")]
    public class TickersViewCell : MvxCollectionViewCell
    {
        static TickersViewCell()
        {
        }

        [Outlet]
        UIKit.UITextView txtTickerContent { get; set; }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            this.DelayBind(() =>
            {
            });
        }

        void ReleaseDesignerOutlets()
        {
        }
    }
}

/*
 * Declares a collection view cell with a single title label outlet. Key is its reuse identifier,
 * and the static constructor loads the matching nib once into Nib so a collection view can
 * register the cell under that key.
 */
using Renbevio.IOS.Controls;
using Renbevio.Presentation.ViewModels;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Platforms.Ios.Views;
using System.Windows.Input;
using UIKit;

namespace Renbevio.IOS.Views
{
    [Register("TickerCollectionViewCell")]
    public class TickerCollectionViewCell : MvxCollectionViewCell
    {
        public static readonly NSString Key = new NSString("TickerCollectionViewCell");
        public static readonly UINib Nib;

        static TickerCollectionViewCell()
        {
            Nib = UINib.FromName("TickerCollectionViewCell", NSBundle.MainBundle);
        }

        [Outlet]
        private UILabel lblTitle { get; set; }

        private void ReleaseDesignerOutlets()
        {
            lblTitle = null;
        }
    }
}

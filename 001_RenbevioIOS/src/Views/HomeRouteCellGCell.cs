using Foundation;
using UIKit;


using FFImageLoading;
using FFImageLoading.Cross;


using Renbevio.Presentation.ViewModels;

namespace Renbevio.IOS.Views
{
    public partial class HomeRouteCellGCell : MvvmCross.Platforms.Ios.Binding.Views.MvxTableViewCell
    {
        public static readonly UINib Nib;

        /// <summary>
        /// Loads the nib once for all cells of this type. "HomeRouteCellGCell" must match the .xib
        /// file name in the main bundle.
        /// </summary>
        static HomeRouteCellGCell()
        {
            Nib = UINib.FromName("HomeRouteCellGCell", NSBundle.MainBundle);
        }

        public override void AwakeFromNib()
        {

        }

    }
}

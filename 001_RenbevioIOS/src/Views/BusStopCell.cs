using Foundation;
using UIKit;


using FFImageLoading;
using FFImageLoading.Cross;


using Renbevio.Presentation.ViewModels;

namespace Renbevio.IOS.Views
{
    public partial class BusStopCell : MvvmCross.Platforms.Ios.Binding.Views.MvxTableViewCell
    {
        public static readonly NSString Key = new NSString("BusStopCell");
        public static readonly UINib Nib;

        /// <summary>
        /// Loads the nib once per type from the main bundle. The name must match the BusStopCell
        /// .xib file, or the nib will not be found.
        /// </summary>
        static BusStopCell()
        {
            Nib = UINib.FromName("BusStopCell", NSBundle.MainBundle);
        }

        void SetUpStyle()
        {

        }

    }
}

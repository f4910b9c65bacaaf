using UIKit;

namespace Renbevio.IOS.Utils
{
    public interface IUtilService
    {
        /// <summary>
        /// The colour of plain text in the screen's current appearance.
        /// </summary>
        UIColor GetNormalColor();
    }

    public class UtilService : IUtilService
    {
        public UIColor GetNormalColor()
        {
            return UIScreen.MainScreen.TraitCollection.UserInterfaceStyle == UIUserInterfaceStyle.Dark ? UIColor.White : UIColor.Black;
        }
    }
}

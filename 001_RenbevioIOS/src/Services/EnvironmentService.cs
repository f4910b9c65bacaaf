using Renbevio.Common.Infrastructure;
using Foundation;
using UIKit;

namespace Renbevio.IOS.Services
{
    public class EnvironmentService : IEnvironmentService
    {
        public void ShowSettings()
        {
            UIApplication.SharedApplication.OpenUrl(new NSUrl(UIApplication.OpenSettingsUrlString));
        }

        /// <summary>
        /// Uses a fixed factor of 2, so 10 dp becomes 20 px, whatever the screen scale. It never
        /// returns null.
        /// </summary>
        public int? ConvertDpToPx(int dp)
        {
            return (int)(dp * 2);
        }
    }
}

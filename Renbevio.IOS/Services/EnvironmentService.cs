/*
 * Answers platform questions for shared code on iOS: opening the app's settings page, the app
 * version, network availability and a device identifier.
 */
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

        public int? ConvertDpToPx(int dp)
        {
            // Doubles the value, so 10 dp gives 20 px. The result is never null.
            return dp * 2;
        }

        /// <summary>
        /// iOS gives no IMEI: the vendor's identifier of the device stands for it.
        /// </summary>
        public string GetIMEI()
        {
            return UIDevice.CurrentDevice.IdentifierForVendor.AsString();
        }

        public string GetVersion()
        {
            // Reads the bundle's short version string, and gives null when the key is missing.
            return NSBundle.MainBundle.ObjectForInfoDictionary("CFBundleShortVersionString")?.ToString();
        }

        public bool HasNetwork()
        {
            return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        }

        public Renbevio.Common.Platform Platform => Renbevio.Common.Platform.iOS;
    }
}

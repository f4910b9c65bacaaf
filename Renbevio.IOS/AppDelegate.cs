using System.Linq;
using CoreGraphics;
using Foundation;
using MvvmCross.Commands;
using MvvmCross.Converters;
using MvvmCross.Platforms.Ios.Core;
using MvvmCross.Platforms.Ios.Presenters;
using MvvmCross.Platforms.Ios.Views;
using MvvmCross.Presenters;
using UIKit;
using MvvmCross.Plugin.WebBrowser;

namespace Renbevio.IOS
{
    /// <summary>
    /// The Register name must match the delegate class name passed to UIApplication.Main in
    /// Application.cs, or startup cannot find this delegate.
    /// </summary>
    [Register ("AppDelegate")]
    public class AppDelegate : MvxApplicationDelegate<Setup, Renbevio.Presentation.App>
    {
        // class-level declarations
        UIWindow _window;

        public override void OnResignActivation (UIApplication application)
        {
            // Invoked when the application is about to move from active to inactive state.
            // This can occur for certain types of temporary interruptions (such as an incoming phone call or SMS message) 
            // or when the user quits the application and it begins the transition to the background state.
            // Games should use this method to pause the game.
        }

        public override void DidEnterBackground (UIApplication application)
        {
            // Use this method to release shared resources, save user data, invalidate timers and store the application state.
            // If your application supports background exection this method is called instead of WillTerminate when the user quits.
        }

        public override void WillEnterForeground (UIApplication application)
        {
            // Called as part of the transiton from background to active state.
            // Here you can undo many of the changes made on entering the background.
        }

        public override void OnActivated (UIApplication application)
        {
            // Restart any tasks that were paused (or not yet started) while the application was inactive. 
            // If the application was previously in the background, optionally refresh the user interface.
        }

        public override void WillTerminate (UIApplication application)
        {
            // Called when the application is about to terminate. Save data, if needed. See also DidEnterBackground.
        }
    }
}

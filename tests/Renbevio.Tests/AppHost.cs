using System;
using System.IO;
using System.Linq;
using System.Threading;
using Renbevio.IOS.Views;
using Renbevio.Presentation;
using UIKit;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The program on the device stand-in, as iOS starts it.
    /// </summary>
    public static class AppHost
    {
        public static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        /// <summary>
        /// Starts the program, with a fresh personal folder on the device for its database.
        /// </summary>
        public static void Start(string appType = null)
        {
            Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "renbevio-app", Guid.NewGuid().ToString("N"))).FullName);
            Environment.SetEnvironmentVariable(App.APP_TYPE_SETTING, appType);
            // The screens of an earlier run are gone with it, and so is the news they listened for.
            foreach (var reaction in new object[] { Renbevio.Presentation.Reactions.UserClientState.Async, Renbevio.Presentation.Reactions.AroundLocations.Async, Renbevio.Presentation.Reactions.AroundLines.Async })
            {
                reaction.GetType().GetField("_handlers", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(reaction, null);
            }
            UIApplication.MainInBackground(null, null, "AppDelegate", Wait);
        }

        /// <summary>
        /// Starts the program and skips the login: the home shows, the map in it.
        /// </summary>
        public static HomeContainerViewController Home()
        {
            Start();
            var login = UIWindow.WaitForShown<LoginViewController>(Wait);
            MainLoop.Invoke(() => Outlets.Get<UIButton>(login, "btnSkip").Tap());
            var home = UIWindow.WaitForShown<HomeContainerViewController>(Wait);
            UIWindow.WaitForShown<Renbevio.IOS.HomeViewController>(Wait);
            return home;
        }

        /// <summary>
        /// The rider taps the home's button; gives the screen that then shows.
        /// </summary>
        public static T Show<T>(HomeContainerViewController home, string button) where T : UIViewController
        {
            var before = MainLoop.Invoke(() => UIWindow.LastShownController);
            MainLoop.Invoke(() => Outlets.Get<UIButton>(home, button).Tap());
            return (T)UIWindow.WaitForShown(c => c is T && c != before, Wait);
        }

        /// <summary>
        /// The rider opens the home's menu and picks the action.
        /// </summary>
        public static void Menu(HomeContainerViewController home, string action)
        {
            MainLoop.Invoke(() => Outlets.Get<UIButton>(home, "btnHomeFilter").Tap());
            var menu = (UIAlertController)UIWindow.WaitForShown(c => c is UIAlertController a && a.Actions.Any(x => x.Title == "Game"), Wait);
            MainLoop.Invoke(() => menu.TapAction(action));
        }

        /// <summary>
        /// Waits, on the main loop, until done holds.
        /// </summary>
        public static void Until(Func<bool> done)
        {
            var deadline = DateTime.UtcNow + Wait;
            bool held;
            while (!(held = MainLoop.Invoke(done)) && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(100);
            }
            Assert.True(held);
        }
    }
}

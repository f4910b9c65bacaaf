using System;
using System.IO;
using System.Linq;
using Foundation;
using Renbevio.IOS.Views;
using UIKit;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The program started as iOS starts it (UIApplication.Main on the device stand-in, the
    /// AppDelegate, Setup, the App), against the transit server stand-in, driven on its screens.
    /// </summary>
    public class AppTests : IClassFixture<TransitServerFixture>, IDisposable
    {
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        public AppTests(TransitServerFixture server)
        {
            // The device's personal folder, where the app keeps its database, is fresh for each start.
            Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "renbevio-app", Guid.NewGuid().ToString("N"))).FullName);
            UIApplication.MainInBackground(null, null, "AppDelegate", Wait);
        }

        public void Dispose()
        {
            MainLoop.Stop(Wait);
        }

        static LoginViewController LogIn(string email, string password)
        {
            var login = UIWindow.WaitForShown<LoginViewController>(Wait);
            MainLoop.Invoke(() =>
            {
                Outlets.Get<UITextField>(login, "txtEmail").TypeText(email);
                Outlets.Get<UITextField>(login, "txtPassword").TypeText(password);
                Outlets.Get<UIButton>(login, "btnLogin").Tap();
            });
            return login;
        }

        [Fact]
        public void WrongPasswordKeepsLoginAndShowsTheAlert()
        {
            var login = LogIn("anna@renbevio.test", "wrong");

            var alert = (UIAlertController)UIWindow.WaitForShown(c => c is UIAlertController, Wait);

            Assert.Equal("Email or password are incorrect", alert.Message);
            Assert.Same(login, MainLoop.Invoke(() => UIApplication.SharedApplication.KeyWindow.RootViewController.ChildViewControllers.Last()));
            Assert.Empty(MainLoop.UnhandledExceptions);
        }
    }
}

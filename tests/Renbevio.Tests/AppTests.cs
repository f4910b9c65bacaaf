/*
 * Starts the whole iOS program through AppHost and drives its screens from the test thread. The UI
 * is reached only through MainLoop.Invoke, which runs each step on the main loop and hands back
 * its result. Each test starts the app and waits with UIWindow.WaitForShown for the screen it
 * needs. It then acts through outlets found by name and asserts on what the screens or the IoC
 * services show. Dispose stops the main loop and clears the environment variable named by
 * App.APP_TYPE_SETTING.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using Foundation;
using MvvmCross;
using MvvmCross.Navigation;
using Renbevio.Presentation;
using Renbevio.Presentation.Events;
using Renbevio.Presentation.ViewModels;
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
        /// <summary>
        /// Upper bound for every wait on a screen and for stopping the main loop, so a slow start
        /// fails the test after 20 seconds instead of hanging it.
        /// </summary>
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        readonly TransitServerFixture _server;

        public AppTests(TransitServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// A null appType leaves the choice of app type to AppHost.
        /// </summary>
        static void Start(string appType = null)
        {
            AppHost.Start(appType);
        }

        /// <summary>
        /// xUnit builds a new AppTests for each test and disposes it afterwards, so each test's
        /// main loop is stopped, waiting at most Wait, before the next test starts.
        /// </summary>
        public void Dispose()
        {
            MainLoop.Stop(Wait);
            Environment.SetEnvironmentVariable(App.APP_TYPE_SETTING, null);
        }

        /// <summary>
        /// Starts the default app, waits for the login screen, then types both fields and taps
        /// login. It returns as soon as the tap is done, without waiting for the server's answer,
        /// so callers must wait for the outcome themselves.
        /// </summary>
        static LoginViewController LogIn(string email, string password)
        {
            Start();
            var login = UIWindow.WaitForShown<LoginViewController>(Wait);
            // All three outlet actions run in one main-loop step, so no other main-loop work runs
            // between the typing and the tap.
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

            // The alert is found by its type, since it is a plain UIAlertController with no
            // controller class of its own.
            var alert = (UIAlertController)UIWindow.WaitForShown(c => c is UIAlertController, Wait);

            Assert.Equal("Email or password are incorrect", alert.Message);
            // The login screen must still be the last child of the key window's root, which shows
            // that a failed login did not navigate away.
            Assert.Same(login, MainLoop.Invoke(() => UIApplication.SharedApplication.KeyWindow.RootViewController.ChildViewControllers.Last()));
            // Nothing thrown on the main loop went unhandled during the failed login.
            Assert.Empty(MainLoop.UnhandledExceptions);
        }

        [Fact]
        public void RegisterTurnsOnOnceAnEmailIsTypedAndReturnsToLogin()
        {
            Start();
            var login = UIWindow.WaitForShown<LoginViewController>(Wait);
            MainLoop.Invoke(() => Outlets.Get<UIButton>(login, "btnRegister").Tap());
            var register = UIWindow.WaitForShown<RegisterViewController>(Wait);
            var button = Outlets.Get<UIButton>(register, "btnRegister");
            // Register starts disabled while the email field is empty; typing an email is what
            // turns it on.
            Assert.False(MainLoop.Invoke(() => button.Enabled));

            MainLoop.Invoke(() => Outlets.Get<UITextField>(register, "txtEmail").TypeText("carl@renbevio.test"));
            Assert.True(MainLoop.Invoke(() => button.Enabled));
            MainLoop.Invoke(() => button.Tap());

            // AppHost.Until polls the key window until the login screen is visible again after the
            // tap.
            AppHost.Until(() => UIApplication.SharedApplication.KeyWindow.VisibleViewController == login);
        }

        [Fact]
        public void MonitoringScreenListsTheResultOfEveryCheckOfTheServer()
        {
            // Passing the Monitoring type name brings up the monitoring screen instead of the
            // login screen.
            Start(App.AppType.Monitoring.ToString());
            var monitoring = UIWindow.WaitForShown<MonitoringViewController>(Wait);

            MainLoop.Invoke(() => Outlets.Get<UIButton>(monitoring, "btnTest").Tap());

            var serverOK = Outlets.Get<UILabel>(monitoring, "lblServerOK");
            // Polls the label every 100 ms, up to 100 times (about 10 seconds), because its text
            // stays null until the server checks have run.
            for (int i = 0; i < 100 && MainLoop.Invoke(() => serverOK.Text) == null; i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            // Expects one OK entry per server call checked, each followed by a line break tag, in
            // exactly this order.
            Assert.Equal("M_User_Login OK<br/>Get_Full_Flat_Routes_List OK<br/>Set_Questions_Answers OK<br/>", MainLoop.Invoke(() => serverOK.Text));
        }

        [Fact]
        public void GameFromTheMenuShowsTheServersGamePageInTheHomeAndReloadsItWhenChosenAgain()
        {
            var home = AppHost.Home();

            // The count of loaded requests is taken after the first choice, so the reload caused
            // by the second choice can be measured against it.
            AppHost.Menu(home, "Game");
            var game = UIWindow.WaitForShown<HomeGameViewController>(Wait);
            var web = Outlets.Get<UIWebView>(game, "gameWebView");
            var loaded = MainLoop.Invoke(() => web.LoadedRequests.Count);
            AppHost.Menu(home, "Game");

            // The game screen is a child of the home screen, not a screen pushed over it.
            Assert.Same(home, game.ParentViewController);
            Assert.Equal(_server.Address + "/games/", MainLoop.Invoke(() => web.Request.Url.AbsoluteString));
            // Choosing Game again must load exactly one more request, which is the reload.
            AppHost.Until(() => web.LoadedRequests.Count == loaded + 1);
        }

        [Fact]
        public void StopListPopUpRunsThePickedStopsAction()
        {
            Start();
            var login = UIWindow.WaitForShown<LoginViewController>(Wait);
            string picked = null;
            // Each stop name maps to the action its row must run; each action records its stop in
            // picked.
            var stops = new System.Collections.Generic.Dictionary<string, Action>
            {
                { "Market Square", () => picked = "Market Square" },
                { "City Hall", () => picked = "City Hall" }
            };

            // Shows the pop-up through the message service taken from the IoC, as the app would;
            // the first argument ends up in lblTitle.
            MainLoop.Invoke(() => Mvx.IoCProvider.Resolve<Renbevio.Business.Services.IMessageService>().ShowStops("12", "Hill Park", stops));
            // Lets the main loop finish adding the pop-up before it is looked up among the login
            // screen's children.
            MainLoop.RunUntilIdle(Wait);
            var popUp = MainLoop.Invoke(() => login.ChildViewControllers.OfType<StopsPopUpViewController>().Single());
            var table = Outlets.Get<UITableView>(popUp, "stopTableView");
            // The pop-up's view carries exactly one gesture recognizer, the background tap that
            // closes it.
            var background = MainLoop.Invoke(() => popUp.View.GestureRecognizers.Single());
            // The touch on the row is the table's, not the background's.
            Assert.False(MainLoop.Invoke(() => background.Recognize(table.Cells[1])));
            // Row 1 of section 0 is City Hall, the second stop in the dictionary, so selecting it
            // must run City Hall's action.
            MainLoop.Invoke(() => table.SelectRow(NSIndexPath.FromRowSection(1, 0)));

            Assert.Equal(new[] { "Market Square", "City Hall" }, MainLoop.Invoke(() => table.Cells.Select(c => c.TextLabel.Text).ToArray()));
            Assert.Equal("12", MainLoop.Invoke(() => Outlets.Get<UILabel>(popUp, "lblTitle").Text));
            Assert.Equal("City Hall", picked);
            // A touch on the background itself is recognized and removes the pop-up's view from
            // its superview.
            Assert.True(MainLoop.Invoke(() => background.Recognize()));
            Assert.Null(MainLoop.Invoke(() => popUp.View.Superview));
        }

        [Fact]
        public void AlertOfTwoButtonsRunsTheTappedOneAndADatePickerAskedMeanwhileShowsOverIt()
        {
            Start();
            UIWindow.WaitForShown<LoginViewController>(Wait);
            string tapped = null;
            // Each button's action records its own title in tapped.
            var buttons = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, Action>>
            {
                new("North", () => tapped = "North"),
                new("South", () => tapped = "South")
            };

            MainLoop.Invoke(() => Mvx.IoCProvider.Resolve<Renbevio.Business.Services.IMessageService>().Show("Line 12", "Which way?", buttons));
            var alert = (UIAlertController)UIWindow.WaitForShown(c => c is UIAlertController, Wait);
            // Asked while the alert is still shown, the date picker appears as a second alert
            // titled Select date:. Its task completes only once Ok is tapped.
            var date = MainLoop.Invoke(() => Mvx.IoCProvider.Resolve<Renbevio.Common.Infrastructure.IPickerService>().GetDate(new DateTime(2026, 3, 2), Renbevio.Common.Infrastructure.DateType.Default));
            var picker = (UIAlertController)UIWindow.WaitForShown(c => c is UIAlertController a && a.Title == "Select date:", Wait);
            MainLoop.Invoke(() => picker.TapAction("Ok"));
            Assert.True(date.Wait(Wait));
            // Tapping Ok without changing anything gives back the date first passed in.
            Assert.Equal(new DateTime(2026, 3, 2), date.Result);
            // The time picker's moment reads in local time.
            var moment = new DateTime(2026, 3, 2, 8, 0, 0, DateTimeKind.Utc);
            // The same instant comes back as a Local DateTime: 08:00 UTC read through
            // NSDateToDateTime and turned back with ToUniversalTime equals the original.
            var read = Renbevio.IOS.Services.DateExtensions.NSDateToDateTime((NSDate)moment);
            Assert.Equal(DateTimeKind.Local, read.Kind);
            Assert.Equal(moment, read.ToUniversalTime());

            // The alert under the picker still answers taps; tapping South runs the South action.
            MainLoop.Invoke(() => alert.TapAction("South"));
            Assert.Equal("South", tapped);
        }
    }
}

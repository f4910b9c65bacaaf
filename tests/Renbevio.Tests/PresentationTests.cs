using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Core;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Renbevio.Business.Services;
using Renbevio.Client.Transport;
using Renbevio.Client.User;
using Renbevio.Common.Infrastructure;
using Renbevio.Presentation;
using Renbevio.Presentation.Framework;
using Renbevio.Presentation.ViewModels;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The App started as the program starts it (setup, App.Initialize, the app start through the
    /// navigation service), with the device's services played by doubles; and the view-model
    /// framework's rules.
    /// </summary>
    public class PresentationTests : IClassFixture<BusinessFixture>
    {
        readonly BusinessFixture _fixture;
        readonly MessagesDouble _messages = new MessagesDouble();

        public PresentationTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        class Setup : MvxSetup<App>
        {
            readonly PresentationTests _owner;

            public Setup(PresentationTests owner)
            {
                _owner = owner;
            }

            protected override void InitializeFirstChance()
            {
                Mvx.IoCProvider.RegisterSingleton<IEnvironmentService>(_owner._fixture.Device);
                Mvx.IoCProvider.RegisterSingleton<IFileManager>(_owner._fixture.Device);
                Mvx.IoCProvider.RegisterSingleton<IMapService>(_owner._fixture.Map);
                Mvx.IoCProvider.RegisterSingleton<IMessageService>(_owner._messages);
            }
        }

        async Task<IMvxNavigationService> Start(string appType = null)
        {
            Environment.SetEnvironmentVariable(App.APP_TYPE_SETTING, appType);
            new Setup(this).Initialize();
            await Mvx.IoCProvider.Resolve<IMvxAppStart>().StartAsync();
            return Mvx.IoCProvider.Resolve<IMvxNavigationService>();
        }

        static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                await Task.Delay(100);
            }
            Assert.True(done());
        }

        [Fact]
        public async Task LoginWithTheDataUserOpensTheHomeAndClosesLogin()
        {
            var navigation = await Start();
            var login = Assert.IsType<LoginViewModel>(navigation.OpenViewModels.Single());

            login.Email = "anna@renbevio.test";
            login.Password = "tram-2026";
            login.Login.Execute(null);

            await Until(() => navigation.OpenViewModels.Count == 1 && navigation.OpenViewModels[0] is MapViewModel);
            Assert.Equal("anna@renbevio.test", Mvx.IoCProvider.Resolve<IProfileService>().GetCurrentProfile().Login);
            Assert.Empty(_messages.Shown);
        }

        [Fact]
        public async Task WrongPasswordKeepsLoginAndSendsTheMessage()
        {
            var navigation = await Start();
            var login = (LoginViewModel)navigation.OpenViewModels.Single();

            login.Email = "anna@renbevio.test";
            login.Password = "bus-2026";
            login.Login.Execute(null);

            await Until(() => _messages.Shown.Count == 1);
            Assert.Equal("Email or password are incorrect", _messages.Shown[0]);
            Assert.IsType<LoginViewModel>(navigation.OpenViewModels.Single());
        }

        [Fact]
        public async Task SkipOpensTheHomeWithoutLogin()
        {
            var navigation = await Start();

            ((LoginViewModel)navigation.OpenViewModels.Single()).Skip.Execute(null);

            await Until(() => navigation.OpenViewModels.SingleOrDefault() is MapViewModel);
            Assert.Null(Mvx.IoCProvider.Resolve<IProfileService>().GetCurrentProfile());
        }

        [Fact]
        public async Task MonitoringAppShowsEachCheckInItsOwnProperty()
        {
            var navigation = await Start(App.AppType.Monitoring.ToString());
            var monitoring = Assert.IsType<MonitoringViewModel>(navigation.OpenViewModels.Single());
            Environment.SetEnvironmentVariable(App.APP_TYPE_SETTING, null);

            monitoring.TestServer();

            await Until(() => monitoring.Reports != null);
            Assert.StartsWith("OK<br/>", monitoring.ServerOK);
            Assert.StartsWith("OK<br/>", monitoring.Login);
            Assert.StartsWith("OK<br/>", monitoring.FlattenRoutes);
            Assert.StartsWith("OK<br/>", monitoring.Reports);
        }

        class Screen : BaseViewModel
        {
            public string Name { get => Get<string>(); set => Set(value); }
            public List<int> Seen { get; } = new List<int>();
            public Subject<int> Stream { get; } = new Subject<int>();

            public override void OnViewStarted(bool firstTime)
            {
                base.OnViewStarted(firstTime);
                Observe(Stream, Seen.Add);
            }
        }

        [Fact]
        public void SetNotifiesOnlyOnChangeAndObserveLastsUntilTheViewStops()
        {
            var screen = new Screen();
            var changes = new List<string>();
            screen.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

            screen.Name = "Map";
            screen.Name = "Map";
            screen.ViewAppeared();
            screen.Stream.OnNext(1);
            screen.ViewDisappeared();
            screen.Stream.OnNext(2);
            screen.ViewAppeared();
            screen.Stream.OnNext(3);
            screen.Dispose();
            screen.Stream.OnNext(4);

            Assert.Equal(new[] { "Name" }, changes);
            Assert.Equal("Map", screen.Name);
            Assert.Equal(new[] { 1, 3 }, screen.Seen);
        }

        /// <summary>
        /// The device's message boxes: what they were asked to show.
        /// </summary>
        class MessagesDouble : IMessageService
        {
            public List<string> Shown { get; } = new List<string>();

            public Task Show(string title, string message)
            {
                Shown.Add(message);
                return Task.CompletedTask;
            }

            public void Show(string title, string message, Action additionalAction) => Shown.Add(message);
            public void Show(string title, string message, string positiveButtonTitle, Action positiveAction, string negativeButtonTitle, Action negativeAction) => Shown.Add(message);
            public void Show(string title, string message, string positiveButtonTitle, Action positiveAction, string negativeButtonTitle, Action negativeAction, string neutralButtonTitle, Action neutralAction) => Shown.Add(message);
            public void Show(string title, string message, List<KeyValuePair<string, Action>> additionalButton) => Shown.Add(message);
            public void ShowStops(string num, string sign, Dictionary<string, Action> stops) { }
            public void ShowSchedule(Dictionary<DateTime, List<DateTime>> scheduleList, Renbevio.Client.User.Public_Transport_Route routeAround) { }
            public void ShowService(string title, string content, Action goHome) => Shown.Add(content);
            public void ShowConfirmation(string title, string content) => Shown.Add(content);
            public Task<List<Agency>> ShowAgencies(List<Agency> allAgencies, List<Agency> selectedAgencies) => Task.FromResult(selectedAgencies);
            public void ShowStopAlerts(string num, string sign, List<string> lstAlerts) { }
            public Task<Questionnaire_Response> SendReport() => Task.FromResult<Questionnaire_Response>(null);
            public void ShowClose() { }
            public void ShowAlert(string message) => Shown.Add(message);
            public void NotifyRowCellChange() { }
        }
    }
}

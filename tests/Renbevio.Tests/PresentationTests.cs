/*
 * Starts the App the way the program does, through setup, initialization and the app start run by
 * navigation, with device services taken from the fixture and a proxied message service, then
 * checks that skipping login opens the map with no profile. Also checks two BaseViewModel rules:
 * Set notifies only when the value changes, and subscriptions made with Observe in OnViewStarted
 * last only while the view is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Core;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Renbevio.Business.Services;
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
        readonly IMessageService _messages = DispatchProxy.Create<IMessageService, MessagesDouble>();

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

            /// <summary>
            /// These are registered at the first setup stage, so App's later initialization
            /// resolves the fixture's device services.
            /// </summary>
            protected override void InitializeFirstChance()
            {
                Mvx.IoCProvider.RegisterSingleton<IEnvironmentService>(_owner._fixture.Device);
                Mvx.IoCProvider.RegisterSingleton<IFileManager>(_owner._fixture.Device);
                Mvx.IoCProvider.RegisterSingleton<IMapService>(_owner._fixture.Map);
                Mvx.IoCProvider.RegisterSingleton<IMessageService>(_owner._messages);
            }
        }

        async Task<IMvxNavigationService> Start()
        {
            // Clears the app type variable so a value left by an earlier run does not change how
            // App starts.
            Environment.SetEnvironmentVariable(App.APP_TYPE_SETTING, null);
            new Setup(this).Initialize();
            // StartAsync opens the first view model; the test then expects the login screen to be
            // the only one open.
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
        public async Task SkipOpensTheHomeWithoutLogin()
        {
            var navigation = await Start();

            ((LoginViewModel)navigation.OpenViewModels.Single()).Skip.Execute(null);

            await Until(() => navigation.OpenViewModels.SingleOrDefault() is MapViewModel);
            // A null profile shows that skipping created no login.
            Assert.Null(Mvx.IoCProvider.Resolve<IProfileService>().GetCurrentProfile());
        }

        class Screen : BaseViewModel
        {
            public string Name { get => Get<string>(); set => Set(value); }
            public List<int> Seen { get; } = new List<int>();
            public Subject<int> Stream { get; } = new Subject<int>();

            public override void OnViewStarted(bool firstTime)
            {
                base.OnViewStarted(firstTime);
                // Each start subscribes again, which lets the stream be seen again after the view
                // reappears.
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
            // Setting the same value again raises no second notification.
            screen.Name = "Map";
            screen.ViewAppeared();
            screen.Stream.OnNext(1);
            // After the view disappears, 2 is not seen; appearing again subscribes anew so 3 is
            // seen; Dispose ends it, so 4 is missed.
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
    }
}

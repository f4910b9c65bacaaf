using System;
using System.Globalization;
using System.Resources;
using System.Threading.Tasks;
using Renbevio.Business.BP;
using Renbevio.Business.Services;
using Renbevio.Client.User;
using Renbevio.Presentation.ViewModels;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Renbevio.Presentation
{
    public class App : MvxApplication
    {
        public enum AppType
        {
            Renbevio,
            Monitoring
        }

        /// <summary>
        /// The setting that starts the monitoring screen instead of the rider's app.
        /// </summary>
        public const string APP_TYPE_SETTING = "RENBEVIO_APP_TYPE";

        public AppType AType { get; private set; }

        /// <summary>
        /// The app that runs: the last one created, as Setup creates it.
        /// </summary>
        public static App Current { get; private set; }

        /// <summary>
        /// The same app, read for its settings of the session.
        /// </summary>
        public static App Default => Current;

        public App()
        {
            Current = this;
        }

        /// <summary>
        /// The stop whose timetable the rider looks at; null when none.
        /// </summary>
        public string CurrentStopId { get; set; }

        /// <summary>
        /// Texts are in English, except on a device set to Chinese.
        /// </summary>
        public bool IsEn => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName != "zh";

        /// <summary>
        /// Stops following the rider's position, so the map stays on a route the rider chose.
        /// </summary>
        public void CloseAllRX()
        {
            Mvx.IoCProvider.Resolve<IUserService>().StopPositioning();
        }

        /// <summary>
        /// Makes the route around the chosen one: its stop and headsign are those the timetable is
        /// asked for, and the map shows its buses.
        /// </summary>
        public Task ActivateBusRoute(Public_Transport_Near_By_Route route)
        {
            var routes = Mvx.IoCProvider.Resolve<IRoutesService>();
            routes.SetStopAndSign(route.Stop_ID, route.Route_Id, route.Headsign);
            return routes.SelectRoute(new Renbevio.Client.Transport.Public_Transport_Route { Internal_Route_ID = route.Internal_Route_ID, Line = route.Line });
        }

        public override void Initialize()
        {
            // Every concrete type in this assembly and in the business one whose name ends in
            // "Service" is registered under its interfaces, created on first resolve and then shared.
            CreatableTypes()
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();
            CreatableTypes(typeof(Renbevio.Business.BP.UserService).Assembly)
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            AType = Enum.TryParse(Environment.GetEnvironmentVariable(APP_TYPE_SETTING), out AppType type) ? type : AppType.Renbevio;

            // navigate to the initial ViewModel
            if (AType == AppType.Monitoring)
                RegisterNavigationServiceAppStart<MonitoringViewModel>();
            else
                RegisterNavigationServiceAppStart<LoginViewModel>();
        }
    }
}

/*
 * Defines the analytics contract with its log levels, and a base class that leaves view and event
 * tracking to subclasses. The base constructor resolves IEnvironmentService from the MvvmCross
 * container, so that service must be registered before any subclass is built. It then builds
 * Configuration from the two constants. Because the setter is private, Configuration stays as the
 * constructor built it.
 */
using Renbevio.Common.Infrastructure;
using MvvmCross;

namespace Renbevio.Business.Analytics
{
    public enum LogLevel
    {
        Verbose,
        Info,
        Warning,
        Error
    }

    public interface IAnalyticsService
    {
        AnalyticsConfiguration Configuration { get; }

        void TrackView(string viewName);

        void TrackEvent(string category, string action, string label);
    }

    public abstract class AbstractAnalyticsService : IAnalyticsService
    {
        private const string TRACKING_ID = "YOUR_TRACKING_ID";
        private const string APP_NAME = "MyRide";

        readonly IEnvironmentService _envService;

        public AnalyticsConfiguration Configuration { get; private set; }

        public abstract void TrackView(string viewName);

        public abstract void TrackEvent(string category, string action, string label);

        protected AbstractAnalyticsService()
        {
            _envService = Mvx.IoCProvider.Resolve<IEnvironmentService>();

            Configuration = new AnalyticsConfiguration(TRACKING_ID, APP_NAME);
        }
    }
}

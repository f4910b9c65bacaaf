using System;
using System.Threading.Tasks;
using MvvmCross.Logging;

namespace Renbevio.Business.Common.ExceptionHandling
{
    public interface IExceptionHandler
    {
    }

    /// <summary>
    /// Logs the exceptions nothing else caught: those of the app's threads and of tasks nobody
    /// awaited.
    /// </summary>
    public class ExceptionHandler : IExceptionHandler
    {
        readonly IMvxLog _log;

        public ExceptionHandler(IMvxLog log)
        {
            _log = log;
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => Log(e.ExceptionObject as Exception);
            TaskScheduler.UnobservedTaskException += (sender, e) => Log(e.Exception);
        }

        void Log(Exception exception)
        {
            _log.Log(MvxLogLevel.Error, () => "Unhandled exception", exception);
        }
    }
}

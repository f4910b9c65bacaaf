using System.Runtime.CompilerServices;
using MvvmCross;
using MvvmCross.Logging;

namespace Renbevio.Business.Helper
{
    /// <summary>
    /// Traces what the app is doing to the app's log.
    /// </summary>
    public static class THLogger
    {
        /// <summary>
        /// Logs that the calling member ran.
        /// </summary>
        public static void LogActivity([CallerMemberName] string activity = null, [CallerFilePath] string file = null)
        {
            if (Mvx.IoCProvider.TryResolve<IMvxLog>(out var log))
            {
                log.Log(MvxLogLevel.Trace, () => System.IO.Path.GetFileNameWithoutExtension(file) + "." + activity);
            }
        }

        /// <summary>
        /// Logs the exception as an error.
        /// </summary>
        public static void LogException(System.Exception e)
        {
            if (Mvx.IoCProvider.TryResolve<IMvxLog>(out var log))
            {
                log.Log(MvxLogLevel.Error, () => e.Message, e);
            }
        }
    }
}

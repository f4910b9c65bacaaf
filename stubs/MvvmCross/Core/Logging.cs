// Stand-in for MvvmCross: MvvmCross.Logging (IMvxLog, IMvxLogProvider, MvxLogLevel and a console
// log). Only the members Renbevio calls; not the real library.

using System;

namespace MvvmCross.Logging
{
    public enum MvxLogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }

    public interface IMvxLog
    {
        /// <summary>
        /// messageFunc may be null (then only the exception is written); formatParameters are
        /// applied to its text with string.Format.
        /// </summary>
        void Log(MvxLogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters);
    }

    public interface IMvxLogProvider
    {
        IMvxLog GetLogFor<T>();

        IMvxLog GetLogFor(Type type);

        IMvxLog GetLogFor(string name);
    }

    public static class MvxLogExtensions
    {

        public static void ErrorException(this IMvxLog log, string message, Exception exception, params object[] args)
        {
            log.Log(MvxLogLevel.Error, () => message, exception, args);
        }
    }

    /// <summary>
    /// Writes one line per message to the console: "[Level] name: message", then the exception.
    /// </summary>
    public class MvxConsoleLog : IMvxLog
    {
        private static readonly object Gate = new object();

        public MvxConsoleLog(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public void Log(MvxLogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters)
        {
            var message = messageFunc?.Invoke() ?? string.Empty;
            if (formatParameters != null && formatParameters.Length > 0)
            {
                message = string.Format(message, formatParameters);
            }

            lock (Gate)
            {
                Console.WriteLine($"[{logLevel}] {Name}: {message}");
                if (exception != null)
                {
                    Console.WriteLine(exception);
                }
            }
        }
    }

    public class MvxConsoleLogProvider : IMvxLogProvider
    {
        public IMvxLog GetLogFor<T>()
        {
            return GetLogFor(typeof(T));
        }

        public IMvxLog GetLogFor(Type type)
        {
            return GetLogFor(type.Name);
        }

        public IMvxLog GetLogFor(string name)
        {
            return new MvxConsoleLog(name);
        }
    }
}

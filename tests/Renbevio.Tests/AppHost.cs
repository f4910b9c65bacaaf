using System;
using System.IO;
using System.Threading;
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
            UIApplication.MainInBackground(null, null, "AppDelegate", Wait);
        }

        /// <summary>
        /// Waits, on the main loop, until done holds.
        /// </summary>
        public static void Until(Func<bool> done)
        {
            var deadline = DateTime.UtcNow + Wait;
            while (!MainLoop.Invoke(done) && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(100);
            }
            Assert.True(MainLoop.Invoke(done));
        }
    }
}

// Stand-in for Xamarin.iOS CoreFoundation: only the members Renbevio's iOS code uses; the device and its screen are simulated.
using System;
using System.Threading.Tasks;
using UIKit;

namespace CoreFoundation
{
    /// <summary>
    /// Dispatch queues: the main queue is the main loop; the global queue is the thread pool.
    /// </summary>
    public class DispatchQueue
    {
        private readonly bool main;

        private DispatchQueue(bool main)
        {
            this.main = main;
        }

        public static DispatchQueue MainQueue { get; } = new DispatchQueue(true);

        public static DispatchQueue DefaultGlobalQueue { get; } = new DispatchQueue(false);

        public void DispatchAsync(Action action)
        {
            if (main)
            {
                MainLoop.Post(action);
            }
            else
            {
                Task.Run(action);
            }
        }

        public void DispatchSync(Action action)
        {
            if (main)
            {
                MainLoop.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}

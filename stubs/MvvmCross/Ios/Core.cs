// Stand-in for MvvmCross (iOS platform): MvvmCross.Platforms.Ios.Core, the application delegate that starts
// the app and the iOS setup (main-thread dispatcher and view presenter on top of the core setup).
// Our own small replacement, not the real library: only the members Renbevio calls.

using System;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using Foundation;
using MvvmCross.Base;
using MvvmCross.Core;
using MvvmCross.Platforms.Ios.Presenters;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using UIKit;

namespace MvvmCross.Platforms.Ios.Core
{
    /// <summary>
    /// On FinishedLaunching: creates the window (Window), runs a new TMvxIosSetup (which registers
    /// everything and initializes the App), starts the app through IMvxAppStart and makes the
    /// window key and visible. A start that fails is reported as an unhandled exception of the
    /// main loop (see MainLoop.UnhandledExceptions); the app keeps running.
    /// </summary>
    public class MvxApplicationDelegate<TMvxIosSetup, TApplication> : UIApplicationDelegate
        where TMvxIosSetup : MvxIosSetup<TApplication>, new()
        where TApplication : MvxApplication, new()
    {
        public override bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
        {
            Window = new UIWindow(UIScreen.MainScreen.Bounds);

            var setup = new TMvxIosSetup();
            setup.PlatformInitialize(Window);
            setup.Initialize();

            RunAppStart();

            Window.MakeKeyAndVisible();
            return true;
        }

        private static void RunAppStart()
        {
            Task start;
            try
            {
                start = Mvx.IoCProvider.Resolve<IMvxAppStart>().StartAsync();
            }
            catch (Exception e)
            {
                start = Task.FromException(e);
            }

            start.ContinueWith(
                t => ReportStartFailure(t.Exception.GetBaseException()),
                TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously);
        }

        private static void ReportStartFailure(Exception e)
        {
            if (MainLoop.IsRunning)
            {
                MainLoop.Post(() => ExceptionDispatchInfo.Capture(e).Throw());
            }
            else
            {
                Console.Error.WriteLine("app start failed: " + e);
            }
        }
    }

    /// <summary>
    /// The core setup plus the platform services: the main-thread dispatcher (the device's main
    /// loop) and the MvxIosViewPresenter, which shows in the delegate's window.
    /// </summary>
    public class MvxIosSetup<TApplication> : MvxSetup<TApplication>
        where TApplication : MvxApplication, new()
    {
        private UIWindow _window;

        internal void PlatformInitialize(UIWindow window)
        {
            _window = window;
        }

        protected override void RegisterDefaultServices()
        {
            base.RegisterDefaultServices();
            Mvx.IoCProvider.RegisterSingleton<IMvxMainThreadAsyncDispatcher>(new MvxIosMainThreadDispatcher());
            Mvx.IoCProvider.RegisterSingleton<IMvxViewPresenter>(new MvxIosViewPresenter(_window, GetType().Assembly));
        }
    }

    /// <summary>
    /// Runs work on the device's main loop; inline when already on it or when no main loop runs.
    /// </summary>
    internal sealed class MvxIosMainThreadDispatcher : IMvxMainThreadAsyncDispatcher
    {
        public bool IsOnMainThread => MvxMainThread.IsCurrent;

        public Task ExecuteOnMainThreadAsync(Action action)
        {
            if (MvxMainThread.IsCurrent)
            {
                try
                {
                    action();
                    return Task.CompletedTask;
                }
                catch (Exception e)
                {
                    return Task.FromException(e);
                }
            }

            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            MainLoop.Post(() =>
            {
                try
                {
                    action();
                    done.TrySetResult(true);
                }
                catch (Exception e)
                {
                    done.TrySetException(e);
                }
            });
            return done.Task;
        }
    }

    internal static class MvxMainThread
    {
        /// <summary>
        /// True on the main loop's thread, and everywhere when no main loop runs.
        /// </summary>
        public static bool IsCurrent => MainLoop.IsMainThread || !MainLoop.IsRunning;

        /// <summary>
        /// Runs the action now on the main thread, otherwise queues it there.
        /// </summary>
        public static void Run(Action action)
        {
            if (IsCurrent)
            {
                action();
            }
            else
            {
                MainLoop.Post(action);
            }
        }
    }
}

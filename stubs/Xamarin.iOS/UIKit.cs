// Stand-in for Xamarin.iOS UIKit: only the members Renbevio's iOS code uses; the device and its screen are simulated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit
{
    /// <summary>
    /// The device's main thread: UIApplication.Main attaches it to the calling thread and runs
    /// what BeginInvokeOnMainThread / InvokeOnMainThread queue until Stop is called. When no main
    /// loop runs, work is done inline on the calling thread. A host (a test) may run
    /// UIApplication.Main on a thread of its own (UIApplication.MainInBackground) and use Post,
    /// Invoke and RunUntilIdle from another thread.
    /// </summary>
    public static class MainLoop
    {
        private sealed class WorkItem
        {
            public Action Action;
            public ManualResetEventSlim Done;
            public Exception Error;
            public bool Cancelled;
        }

        private static readonly object Gate = new object();
        private static readonly Queue<WorkItem> Queue = new Queue<WorkItem>();
        private static readonly List<Exception> Unhandled = new List<Exception>();
        private static Thread thread;
        private static bool attached;
        private static bool stopRequested;
        private static bool busy;
        private static SynchronizationContext context;

        /// <summary>
        /// True from the start of UIApplication.Main until it returns.
        /// </summary>
        public static bool IsRunning
        {
            get
            {
                lock (Gate)
                {
                    return attached;
                }
            }
        }

        public static bool IsMainThread
        {
            get
            {
                lock (Gate)
                {
                    return attached && thread == System.Threading.Thread.CurrentThread;
                }
            }
        }

        /// <summary>
        /// Exceptions thrown by posted work (they would end the app on a device); each is also
        /// written to standard error.
        /// </summary>
        public static IReadOnlyList<Exception> UnhandledExceptions
        {
            get
            {
                lock (Gate)
                {
                    return Unhandled.ToArray();
                }
            }
        }

        /// <summary>
        /// Queues the action on the main loop; runs it at once when no main loop runs.
        /// </summary>
        public static void Post(Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            lock (Gate)
            {
                if (attached && !stopRequested)
                {
                    Queue.Enqueue(new WorkItem { Action = action });
                    Monitor.PulseAll(Gate);
                    return;
                }
            }

            action();
        }

        /// <summary>
        /// Queues the action from the main thread's synchronization context; work posted to the
        /// context of a run that has ended is dropped, as the app that posted it is gone.
        /// </summary>
        internal static void PostFrom(SynchronizationContext from, Action action)
        {
            lock (Gate)
            {
                if (attached && !stopRequested && ReferenceEquals(context, from))
                {
                    Queue.Enqueue(new WorkItem { Action = action });
                    Monitor.PulseAll(Gate);
                }
            }
        }

        /// <summary>
        /// Runs the action on the main loop and waits until it has run; exceptions come back to
        /// the caller. Inline when called on the main loop's thread or when no main loop runs.
        /// </summary>
        public static void Invoke(Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            WorkItem item = null;
            lock (Gate)
            {
                if (attached && !stopRequested && thread != System.Threading.Thread.CurrentThread)
                {
                    item = new WorkItem { Action = action, Done = new ManualResetEventSlim(false) };
                    Queue.Enqueue(item);
                    Monitor.PulseAll(Gate);
                }
            }

            if (item == null)
            {
                action();
                return;
            }

            item.Done.Wait();
            if (item.Cancelled)
            {
                throw new InvalidOperationException("The main loop stopped before the action ran.");
            }

            if (item.Error != null)
            {
                ExceptionDispatchInfo.Capture(item.Error).Throw();
            }
        }

        public static T Invoke<T>(Func<T> func)
        {
            if (func == null)
            {
                throw new ArgumentNullException(nameof(func));
            }

            var result = default(T);
            Invoke(() => { result = func(); });
            return result;
        }

        /// <summary>
        /// Waits until the main loop has nothing queued and nothing running (default timeout 30
        /// seconds). On the main loop's own thread it runs the queued work itself. Returns false
        /// on timeout.
        /// </summary>
        public static bool RunUntilIdle(TimeSpan? timeout = null)
        {
            var limit = timeout ?? TimeSpan.FromSeconds(30);
            var deadline = DateTime.UtcNow + limit;
            lock (Gate)
            {
                if (!attached)
                {
                    return true;
                }

                if (thread == System.Threading.Thread.CurrentThread)
                {
                    while (Queue.Count > 0)
                    {
                        var item = Queue.Dequeue();
                        Monitor.Exit(Gate);
                        try
                        {
                            Execute(item);
                        }
                        finally
                        {
                            Monitor.Enter(Gate);
                        }
                    }

                    return true;
                }

                while (attached && !stopRequested && (Queue.Count > 0 || busy))
                {
                    var remaining = deadline - DateTime.UtcNow;
                    if (remaining <= TimeSpan.Zero)
                    {
                        return false;
                    }

                    Monitor.Wait(Gate, remaining);
                }

                return true;
            }
        }

        /// <summary>
        /// Stops the main loop and waits until UIApplication.Main has returned.
        /// </summary>
        public static bool Stop(TimeSpan timeout)
        {
            var deadline = DateTime.UtcNow + timeout;
            lock (Gate)
            {
                stopRequested = true;
                Monitor.PulseAll(Gate);
                if (thread == System.Threading.Thread.CurrentThread)
                {
                    return false;
                }

                while (attached)
                {
                    var remaining = deadline - DateTime.UtcNow;
                    if (remaining <= TimeSpan.Zero)
                    {
                        return false;
                    }

                    Monitor.Wait(Gate, remaining);
                }

                return true;
            }
        }

        internal static void Attach()
        {
            lock (Gate)
            {
                if (attached)
                {
                    throw new InvalidOperationException("UIApplication.Main is already running.");
                }

                attached = true;
                stopRequested = false;
                busy = false;
                thread = System.Threading.Thread.CurrentThread;
                context = new MainLoopSynchronizationContext();
            }

            // As on iOS, the main thread has a synchronization context that runs posted work on
            // the main loop.
            SynchronizationContext.SetSynchronizationContext(context);
        }

        internal static void Run()
        {
            while (true)
            {
                WorkItem item;
                lock (Gate)
                {
                    while (Queue.Count == 0 && !stopRequested)
                    {
                        Monitor.Wait(Gate);
                    }

                    if (stopRequested)
                    {
                        return;
                    }

                    item = Queue.Dequeue();
                    busy = true;
                }

                Execute(item);
                lock (Gate)
                {
                    busy = false;
                    Monitor.PulseAll(Gate);
                }
            }
        }

        internal static void Detach()
        {
            lock (Gate)
            {
                while (Queue.Count > 0)
                {
                    var item = Queue.Dequeue();
                    if (item.Done != null)
                    {
                        item.Cancelled = true;
                        item.Done.Set();
                    }
                }

                attached = false;
                thread = null;
                busy = false;
                context = null;
                MapKit.MKMapView.EndRun();
                Monitor.PulseAll(Gate);
            }

            SynchronizationContext.SetSynchronizationContext(null);
        }

        private static void Execute(WorkItem item)
        {
            try
            {
                item.Action();
            }
            catch (Exception e)
            {
                if (item.Done != null)
                {
                    item.Error = e;
                }
                else
                {
                    Report(e);
                }
            }
            finally
            {
                item.Done?.Set();
            }
        }

        internal static void Report(Exception e)
        {
            lock (Gate)
            {
                Unhandled.Add(e);
            }

            Console.Error.WriteLine("main loop: unhandled exception: " + e);
        }
    }

    /// <summary>
    /// The main thread's synchronization context: what is posted to it runs on the main loop.
    /// </summary>
    internal sealed class MainLoopSynchronizationContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state)
        {
            MainLoop.PostFrom(this, () => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            MainLoop.Invoke(() => d(state));
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }

    /// <summary>
    /// The running app. UIApplication.Main creates it, creates the delegate class registered under
    /// the given name, calls FinishedLaunching and OnActivated, then runs the main loop until
    /// MainLoop.Stop, and finally calls WillTerminate.
    /// </summary>
    public class UIApplication : UIResponder
    {
        private static readonly object Gate = new object();
        private static UIApplication shared;
        private static TaskCompletionSource<bool> pendingLaunch;

        private UIWindow keyWindow;

        public UIApplication()
        {
        }

        public UIApplication(IntPtr handle)
            : base(handle)
        {
        }

        public static string OpenSettingsUrlString => "app-settings:";

        /// <summary>
        /// The app object; made on first use when UIApplication.Main has not run.
        /// </summary>
        public static UIApplication SharedApplication
        {
            get
            {
                lock (Gate)
                {
                    return shared ??= new UIApplication();
                }
            }
        }

        public IUIApplicationDelegate Delegate { get; set; }

        public UIWindow KeyWindow
        {
            get
            {
                lock (Gate)
                {
                    return keyWindow;
                }
            }
        }

        internal void SetKeyWindow(UIWindow window)
        {
            lock (Gate)
            {
                keyWindow = window;
            }
        }

        public bool CanOpenUrl(NSUrl url)
        {
            // Any URL with a scheme counts as openable here. On iOS the answer depends on whether
            // an installed app handles that scheme.
            return url != null && url.Scheme != null;
        }

        /// <summary>
        /// Nothing is opened here; answers whether the URL could be opened.
        /// </summary>
        public bool OpenUrl(NSUrl url)
        {
            return CanOpenUrl(url);
        }

        public static void Main(string[] args, string principalClassName, string delegateClassName)
        {
            Type principal = null;
            Type appDelegate = null;
            try
            {
                if (principalClassName != null)
                {
                    principal = Registrar.FindRegistered(principalClassName, typeof(UIApplication))
                        ?? throw new InvalidOperationException($"No class registered as '{principalClassName}' derives from UIApplication.");
                }

                if (delegateClassName != null)
                {
                    appDelegate = Registrar.FindRegistered(delegateClassName, typeof(NSObject))
                        ?? throw new InvalidOperationException($"No class is registered as '{delegateClassName}' ([Register(\"{delegateClassName}\")]) in the loaded assemblies.");
                }
            }
            catch (Exception e)
            {
                TakePendingLaunch()?.TrySetException(e);
                throw;
            }

            Main(args, principal, appDelegate);
        }

        public static void Main(string[] args, Type principalClass, Type delegateClass)
        {
            var launch = TakePendingLaunch();
            try
            {
                MainLoop.Attach();
            }
            catch (Exception e)
            {
                launch?.TrySetException(e);
                throw;
            }

            try
            {
                var app = principalClass == null ? new UIApplication() : (UIApplication)Registrar.Create(principalClass);
                lock (Gate)
                {
                    shared = app;
                }

                UIWindow.ResetScreens();
                if (delegateClass != null)
                {
                    app.Delegate = (IUIApplicationDelegate)Registrar.Create(delegateClass);
                }

                var appDelegate = app.Delegate as UIApplicationDelegate;
                if (appDelegate != null)
                {
                    appDelegate.FinishedLaunching(app, null);
                }

                appDelegate?.OnActivated(app);
                launch?.TrySetResult(true);
                launch = null;

                // Run returns once MainLoop.Stop is called, so Main returns here after the resign
                // and terminate callbacks. On a device UIApplicationMain never returns.
                MainLoop.Run();

                appDelegate?.OnResignActivation(app);
                appDelegate?.WillTerminate(app);
            }
            catch (Exception e)
            {
                launch?.TrySetException(e);
                throw;
            }
            finally
            {
                MainLoop.Detach();
            }
        }

        private static TaskCompletionSource<bool> TakePendingLaunch()
        {
            return Interlocked.Exchange(ref pendingLaunch, null);
        }

        /// <summary>
        /// For a host: runs UIApplication.Main on a background thread and returns once
        /// FinishedLaunching has returned (an exception it threw is rethrown here). Stop it with
        /// MainLoop.Stop.
        /// </summary>
        public static Thread MainInBackground(string[] args, string principalClassName, string delegateClassName, TimeSpan? timeout = null)
        {
            var launch = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            if (Interlocked.CompareExchange(ref pendingLaunch, launch, null) != null)
            {
                throw new InvalidOperationException("Another launch is in progress.");
            }

            var mainThread = new Thread(() =>
            {
                try
                {
                    Main(args ?? Array.Empty<string>(), principalClassName, delegateClassName);
                }
                catch (Exception e)
                {
                    launch.TrySetException(e);
                    Console.Error.WriteLine("UIApplication.Main ended with: " + e);
                }
            })
            {
                IsBackground = true,
                Name = "iOS main thread",
            };
            mainThread.Start();

            if (!((IAsyncResult)launch.Task).AsyncWaitHandle.WaitOne(timeout ?? TimeSpan.FromSeconds(60)))
            {
                Interlocked.CompareExchange(ref pendingLaunch, null, launch);
                throw new TimeoutException("FinishedLaunching did not return in time.");
            }

            launch.Task.GetAwaiter().GetResult();
            return mainThread;
        }
    }

    public interface IUIApplicationDelegate
    {
    }

    public static class UIApplicationDelegateExtensions
    {
        public static UIWindow GetWindow(this IUIApplicationDelegate This)
        {
            return (This as UIApplicationDelegate)?.Window;
        }
    }

    public class UIApplicationDelegate : UIResponder, IUIApplicationDelegate
    {
        public UIApplicationDelegate()
        {
        }

        public UIApplicationDelegate(IntPtr handle)
            : base(handle)
        {
        }

        public virtual UIWindow Window { get; set; }

        public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
        {
            return true;
        }

        public virtual void OnActivated(UIApplication application)
        {
        }

        public virtual void OnResignActivation(UIApplication application)
        {
        }

        public virtual void DidEnterBackground(UIApplication application)
        {
        }

        public virtual void WillEnterForeground(UIApplication application)
        {
        }

        public virtual void WillTerminate(UIApplication application)
        {
        }
    }

    /// <summary>
    /// A window. Whenever a view controller becomes shown in it (as root, presented, pushed, or as
    /// a child of a shown container) the window writes "screen: &lt;type&gt; &lt;title&gt;" to
    /// standard output and records it for LastShownController and WaitForShown.
    /// </summary>
    public class UIWindow : UIView
    {
        private static readonly object ScreensGate = new object();
        private static readonly List<UIViewController> Shown = new List<UIViewController>();

        private UIViewController rootViewController;
        private bool visible;

        public UIWindow()
            : this(UIScreen.MainScreen.Bounds)
        {
        }

        public UIWindow(CGRect frame)
            : base(frame)
        {
        }

        public UIWindow(IntPtr handle)
            : base(handle)
        {
            Frame = UIScreen.MainScreen.Bounds;
        }

        public virtual UIViewController RootViewController
        {
            get => rootViewController;
            set
            {
                if (ReferenceEquals(rootViewController, value))
                {
                    return;
                }

                var old = rootViewController;
                value?.DetachFromPresenter();
                rootViewController = value;
                if (!visible)
                {
                    return;
                }

                if (old != null)
                {
                    old.HideController();
                    if (old.IsViewLoaded)
                    {
                        old.View.RemoveFromSuperview();
                    }
                }

                ShowRoot();
            }
        }

        public void MakeKeyAndVisible()
        {
            UIApplication.SharedApplication.SetKeyWindow(this);
            Hidden = false;
            if (visible)
            {
                return;
            }

            visible = true;
            ShowRoot();
        }

        private void ShowRoot()
        {
            var root = rootViewController;
            if (root == null)
            {
                return;
            }

            var view = root.View;
            view.Frame = Bounds;
            AddSubview(view);
            root.ShowController();
        }

        /// <summary>
        /// For a host: the controller the user sees now, found from the root through presented
        /// controllers, navigation tops and selected tabs.
        /// </summary>
        public UIViewController VisibleViewController
        {
            get
            {
                var controller = rootViewController;
                while (controller != null)
                {
                    if (controller.PresentedViewController != null)
                    {
                        controller = controller.PresentedViewController;
                    }
                    else if (controller is UINavigationController navigation && navigation.TopViewController != null)
                    {
                        controller = navigation.TopViewController;
                    }
                    else if (controller is UITabBarController tabs && tabs.SelectedViewController != null)
                    {
                        controller = tabs.SelectedViewController;
                    }
                    else
                    {
                        break;
                    }
                }

                return controller;
            }
        }

        public static UIViewController LastShownController
        {
            get
            {
                lock (ScreensGate)
                {
                    return Shown.LastOrDefault();
                }
            }
        }

        /// <summary>
        /// For a host: the latest shown controller that matches, waiting for one to be shown if
        /// none has been yet. Null on timeout.
        /// </summary>
        public static UIViewController WaitForShown(Func<UIViewController, bool> match, TimeSpan timeout)
        {
            var deadline = DateTime.UtcNow + timeout;
            lock (ScreensGate)
            {
                while (true)
                {
                    for (var i = Shown.Count - 1; i >= 0; i--)
                    {
                        if (match(Shown[i]))
                        {
                            return Shown[i];
                        }
                    }

                    var remaining = deadline - DateTime.UtcNow;
                    if (remaining <= TimeSpan.Zero)
                    {
                        return null;
                    }

                    Monitor.Wait(ScreensGate, remaining);
                }
            }
        }

        public static T WaitForShown<T>(TimeSpan timeout)
            where T : UIViewController
        {
            return (T)WaitForShown(c => c is T, timeout);
        }

        internal static void RecordShown(UIViewController controller)
        {
            var line = ("screen: " + Registrar.TypeName(controller.GetType()) + " " + controller.Title).TrimEnd();
            Console.WriteLine(line);
            lock (ScreensGate)
            {
                Shown.Add(controller);
                Monitor.PulseAll(ScreensGate);
            }
        }

        internal static void ResetScreens()
        {
            lock (ScreensGate)
            {
                Shown.Clear();
            }
        }
    }

    public enum UIUserInterfaceStyle
    {
        Light = 1,
        Dark,
    }

    public class UITraitCollection : NSObject
    {
        /// <summary>
        /// Settable here, and Light unless a host changes it. In UIKit the trait collection is
        /// read-only and follows the system appearance.
        /// </summary>
        public UIUserInterfaceStyle UserInterfaceStyle { get; set; } = UIUserInterfaceStyle.Light;
    }

    /// <summary>
    /// The simulated screen: 375 x 812 points (an iPhone X-sized phone). A host may change Bounds
    /// and TraitCollection.
    /// </summary>
    public class UIScreen : NSObject
    {
        private static readonly UIScreen Main = new UIScreen();

        public static UIScreen MainScreen => Main;

        /// <summary>
        /// Settable here so that a host can change the screen. In UIKit, Bounds and TraitCollection
        /// are read-only and come from the device.
        /// </summary>
        public CGRect Bounds { get; set; } = new CGRect(0, 0, 375, 812);

        public UITraitCollection TraitCollection { get; set; } = new UITraitCollection();
    }

    public class UIDevice : NSObject
    {
        private static readonly UIDevice Current = new UIDevice();

        public static UIDevice CurrentDevice => Current;

        /// <summary>
        /// A fixed value that a host may replace. On a device the property is read-only, and its
        /// value differs between devices and vendors.
        /// </summary>
        public NSUuid IdentifierForVendor { get; set; } = new NSUuid(new Guid("6f1c3a52-9d0e-4b7a-8c21-3e5d7a9b0c14"));
    }

    /// <summary>
    /// Something that can take the keyboard focus. One responder at a time is first responder.
    /// </summary>
    public class UIResponder : NSObject
    {
        private static readonly object FocusGate = new object();
        private static UIResponder firstResponder;

        public UIResponder()
        {
        }

        public UIResponder(IntPtr handle)
            : base(handle)
        {
        }

        public virtual bool CanBecomeFirstResponder => false;

        public virtual bool IsFirstResponder
        {
            get
            {
                lock (FocusGate)
                {
                    return ReferenceEquals(firstResponder, this);
                }
            }
        }

        public virtual bool BecomeFirstResponder()
        {
            if (!CanBecomeFirstResponder)
            {
                return false;
            }

            UIResponder previous;
            lock (FocusGate)
            {
                previous = firstResponder;
            }

            if (ReferenceEquals(previous, this))
            {
                return true;
            }

            if (previous != null && !previous.ResignFirstResponder())
            {
                return false;
            }

            lock (FocusGate)
            {
                firstResponder = this;
            }

            OnBecameFirstResponder();
            return true;
        }

        public virtual bool ResignFirstResponder()
        {
            bool was;
            lock (FocusGate)
            {
                was = ReferenceEquals(firstResponder, this);
                if (was)
                {
                    firstResponder = null;
                }
            }

            if (was)
            {
                OnResignedFirstResponder();
            }

            return true;
        }

        internal virtual void OnBecameFirstResponder()
        {
        }

        internal virtual void OnResignedFirstResponder()
        {
        }
    }

    public struct UIEdgeInsets : IEquatable<UIEdgeInsets>
    {
        public nfloat Top;
        public nfloat Left;
        public nfloat Bottom;
        public nfloat Right;

        public UIEdgeInsets(nfloat top, nfloat left, nfloat bottom, nfloat right)
        {
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }

        public bool Equals(UIEdgeInsets other) => Top == other.Top && Left == other.Left && Bottom == other.Bottom && Right == other.Right;

        public override bool Equals(object obj) => obj is UIEdgeInsets other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(Top, Left, Bottom, Right);

        public override string ToString() => $"{{{Top}, {Left}, {Bottom}, {Right}}}";
    }

    [Flags]
    public enum UIViewAutoresizing : ulong
    {
        FlexibleLeftMargin = 1,
        FlexibleRightMargin = 4,
        FlexibleTopMargin = 8,
        FlexibleBottomMargin = 32,
        FlexibleMargins = FlexibleLeftMargin | FlexibleRightMargin | FlexibleTopMargin | FlexibleBottomMargin,
    }

    public enum UIViewAnimationCurve : long
    {
        EaseInOut,
    }

    [Flags]
    public enum UIViewAnimationOptions : ulong
    {
        TransitionNone = 0,
    }

    /// <summary>
    /// A view: frame, subviews, colours, layer and gesture recognizers are kept as set;
    /// constraints are not applied. Animations apply their changes at once and then run their completion.
    /// </summary>
    public class UIView : UIResponder
    {
        private readonly List<UIView> subviews = new List<UIView>();
        private readonly List<UIGestureRecognizer> gestureRecognizers = new List<UIGestureRecognizer>();
        private UIView superview;
        private CALayer layer;
        private CGRect frame;
        private UIColor tintColor;

        public UIView()
        {
        }

        public UIView(CGRect frame)
        {
            this.frame = frame;
        }

        public UIView(IntPtr handle)
            : base(handle)
        {
        }

        public virtual CGRect Frame
        {
            get => frame;
            set
            {
                // Only the frame is stored. Subviews are not resized by their AutoresizingMask, as
                // UIKit does when a view's size changes.
                frame = value;
            }
        }

        public virtual CGRect Bounds
        {
            // The origin is always 0 here, and the setter below drops the origin it is given. In
            // UIKit the bounds origin is kept, and a scroll view's bounds origin is its content
            // offset.
            get => new CGRect(0, 0, frame.Width, frame.Height);
            set
            {
                var center = Center;
                frame = new CGRect(center.X - (value.Width / 2), center.Y - (value.Height / 2), value.Width, value.Height);
            }
        }

        public virtual CGPoint Center
        {
            get => new CGPoint(frame.X + (frame.Width / 2), frame.Y + (frame.Height / 2));
            set => frame = new CGRect(value.X - (frame.Width / 2), value.Y - (frame.Height / 2), frame.Width, frame.Height);
        }

        public virtual UIColor BackgroundColor { get; set; }

        public virtual UIColor TintColor
        {
            get => tintColor ?? superview?.TintColor ?? UIColor.SystemBlue;
            set => tintColor = value;
        }

        public virtual bool Hidden { get; set; }

        public virtual nfloat Alpha { get; set; } = 1;

        public virtual bool Opaque { get; set; } = true;

        public virtual bool UserInteractionEnabled { get; set; } = true;

        public virtual nint Tag { get; set; }

        public virtual UIEdgeInsets LayoutMargins { get; set; } = new UIEdgeInsets(8, 8, 8, 8);

        public virtual UIViewAutoresizing AutoresizingMask { get; set; }

        /// <summary>
        /// A separate layer made on first use. It does not follow Frame, BackgroundColor or Hidden,
        /// whereas in UIKit a view's layer carries those same values.
        /// </summary>
        public CALayer Layer => layer ??= new CALayer();

        public UIView Superview => superview;

        public bool IsDescendantOfView(UIView view)
        {
            for (var v = this; v != null; v = v.superview)
            {
                if (ReferenceEquals(v, view))
                {
                    return true;
                }
            }

            return false;
        }

        public UIView[] Subviews
        {
            get
            {
                lock (subviews)
                {
                    return subviews.ToArray();
                }
            }
        }

        public virtual void AddSubview(UIView view)
        {
            if (view == null)
            {
                throw new ArgumentNullException(nameof(view));
            }

            if (ReferenceEquals(view, this))
            {
                throw new InvalidOperationException("A view cannot be its own subview.");
            }

            if (ReferenceEquals(view.superview, this))
            {
                lock (subviews)
                {
                    subviews.Remove(view);
                    subviews.Add(view);
                }

                return;
            }

            view.RemoveFromSuperview();
            lock (subviews)
            {
                subviews.Add(view);
            }

            view.superview = this;
        }

        public void Add(UIView view)
        {
            AddSubview(view);
        }

        public virtual void RemoveFromSuperview()
        {
            var parent = superview;
            if (parent == null)
            {
                return;
            }

            lock (parent.subviews)
            {
                parent.subviews.Remove(this);
            }

            superview = null;
        }

        /// <summary>
        /// For a host: every view below this one, depth first.
        /// </summary>
        public IEnumerable<UIView> GetDescendants()
        {
            foreach (var child in Subviews)
            {
                yield return child;
                foreach (var below in child.GetDescendants())
                {
                    yield return below;
                }
            }
        }

        /// <summary>
        /// True when neither this view nor a view above it is hidden, fully transparent or
        /// ignores touches: a finger could reach it.
        /// </summary>
        internal bool IsReachable
        {
            get
            {
                for (var view = this; view != null; view = view.superview)
                {
                    if (view.Hidden || view.Alpha < 0.01 || !view.UserInteractionEnabled)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Empty here, like SetNeedsDisplay below. UIKit schedules a layout pass, or a redraw, for
        /// the next update.
        /// </summary>
        public virtual void SetNeedsLayout()
        {
        }

        public virtual void SetNeedsDisplay()
        {
        }

        /// <summary>
        /// The constraint is neither stored nor activated. UIKit adds it to the view's constraints
        /// and lays views out by it.
        /// </summary>
        public virtual void AddConstraint(NSLayoutConstraint constraint)
        {
            if (constraint == null)
            {
                throw new ArgumentNullException(nameof(constraint));
            }
        }

        public virtual void AddConstraints(NSLayoutConstraint[] constraints)
        {
            foreach (var constraint in constraints ?? Array.Empty<NSLayoutConstraint>())
            {
                AddConstraint(constraint);
            }
        }

        public UIGestureRecognizer[] GestureRecognizers
        {
            get
            {
                lock (gestureRecognizers)
                {
                    return gestureRecognizers.ToArray();
                }
            }
        }

        public virtual void AddGestureRecognizer(UIGestureRecognizer gestureRecognizer)
        {
            if (gestureRecognizer == null)
            {
                throw new ArgumentNullException(nameof(gestureRecognizer));
            }

            lock (gestureRecognizers)
            {
                if (!gestureRecognizers.Contains(gestureRecognizer))
                {
                    gestureRecognizers.Add(gestureRecognizer);
                }
            }

            // The recognizer is not taken off a view it was added to before. In UIKit a recognizer
            // belongs to one view at a time, so adding it elsewhere removes it from the first
            // view.
            gestureRecognizer.View = this;
        }

        // Animations: the changes are applied at once; a completion runs right after.
        public static void Animate(double duration, Action animation)
        {
            animation?.Invoke();
        }

        public static void Animate(double duration, Action animation, Action completion)
        {
            animation?.Invoke();
            completion?.Invoke();
        }

        public static void Animate(double duration, double delay, UIViewAnimationOptions options, Action animation, Action completion)
        {
            // The delay and options are ignored, and the completion runs at once. UIKit waits for
            // the delay, animates over the duration and calls the completion afterwards.
            animation?.Invoke();
            completion?.Invoke();
        }

        public static void BeginAnimations(string animationID)
        {
        }

        public static void BeginAnimations(string animationID, IntPtr context)
        {
        }

        public static void SetAnimationDelegate(NSObject del)
        {
        }

        /// <summary>
        /// The selector is dropped, so the delegate's did-stop method is never called. UIKit calls
        /// it when the committed animations end. Changes made between BeginAnimations and
        /// CommitAnimations simply take effect at once.
        /// </summary>
        public static void SetAnimationDidStopSelector(Selector selector)
        {
        }

        public static void SetAnimationDuration(double duration)
        {
        }

        public static void SetAnimationBeginsFromCurrentState(bool fromCurrentState)
        {
        }

        public static void SetAnimationCurve(UIViewAnimationCurve curve)
        {
        }

        public static void CommitAnimations()
        {
        }
    }

    public enum NSLayoutAttribute : long
    {
        NoAttribute = 0,
        Top = 3,
        Bottom,
        Leading,
        Trailing,
        Width,
        Height,
        CenterX,
        CenterY,
        CenterYWithinMargins = 20,
    }

    public enum NSLayoutRelation : long
    {
        LessThanOrEqual = -1,
        Equal = 0,
        GreaterThanOrEqual = 1,
    }

    /// <summary>
    /// A layout rule between two items. It is only kept: nothing is laid out from it.
    /// </summary>
    public class NSLayoutConstraint : NSObject
    {
        public NSLayoutConstraint()
        {
        }

        public static NSLayoutConstraint Create(NSObject view1, NSLayoutAttribute attribute1, NSLayoutRelation relation, NSObject view2, NSLayoutAttribute attribute2, nfloat multiplier, nfloat constant)
        {
            // Only Constant is kept. The items, attributes, relation and multiplier are dropped,
            // and no pairing is rejected, whereas UIKit throws for an invalid combination of
            // layout attributes.
            return new NSLayoutConstraint
            {
                Constant = constant,
            };
        }

        public static NSLayoutConstraint Create(NSObject view1, NSLayoutAttribute attribute1, NSLayoutRelation relation, nfloat multiplier, nfloat constant)
        {
            return Create(view1, attribute1, relation, null, NSLayoutAttribute.NoAttribute, multiplier, constant);
        }

        public nfloat Constant { get; set; }
    }

    /// <summary>
    /// A touch as a gesture recognizer sees it: only the view it landed on.
    /// </summary>
    public class UITouch : NSObject
    {
        public UITouch(UIView view)
        {
            View = view;
        }

        public UIView View { get; }
    }

    /// <summary>
    /// A gesture recognizer keeps its targets; a host makes it fire with Recognize.
    /// </summary>
    public class UIGestureRecognizer : NSObject
    {
        private readonly List<Action> targets = new List<Action>();

        public UIGestureRecognizer()
        {
        }

        public UIGestureRecognizer(Action action)
        {
            AddTarget(action);
        }

        public UIView View { get; internal set; }

        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Asked before a touch reaches the recognizer; false keeps the touch away.
        /// </summary>
        public Func<UIGestureRecognizer, UITouch, bool> ShouldReceiveTouch { get; set; }

        public NSObject AddTarget(Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            lock (targets)
            {
                targets.Add(action);
            }

            return new NSObject();
        }

        /// <summary>
        /// For a host: a touch on <paramref name="touchedView"/> (default: the recognizer's view)
        /// completes the gesture. The recognizer's targets run unless it is disabled or
        /// ShouldReceiveTouch refuses the touch. Returns whether they ran.
        /// </summary>
        public bool Recognize(UIView touchedView = null)
        {
            if (!Enabled || View == null)
            {
                return false;
            }

            var touch = new UITouch(touchedView ?? View);
            if (ShouldReceiveTouch != null && !ShouldReceiveTouch(this, touch))
            {
                return false;
            }

            Action[] actions;
            lock (targets)
            {
                actions = targets.ToArray();
            }

            foreach (var action in actions)
            {
                action();
            }

            return true;
        }
    }

    public class UITapGestureRecognizer : UIGestureRecognizer
    {
        public UITapGestureRecognizer()
        {
        }

        public UITapGestureRecognizer(Action action)
            : base(action)
        {
        }
    }

    public class UIPanGestureRecognizer : UIGestureRecognizer
    {
        public UIPanGestureRecognizer()
        {
        }

        public UIPanGestureRecognizer(Action action)
            : base(action)
        {
        }
    }

    /// <summary>
    /// A colour from red, green, blue and alpha between 0 and 1; colours with the same components
    /// are equal.
    /// </summary>
    public class UIColor : NSObject, IEquatable<UIColor>
    {
        private readonly double red;
        private readonly double green;
        private readonly double blue;
        private readonly double alpha;

        public UIColor(nfloat red, nfloat green, nfloat blue, nfloat alpha)
        {
            // Every component, alpha included, is kept between 0 and 1. UIKit clamps only alpha
            // and keeps red, green and blue outside that range as extended sRGB values.
            this.red = Clamp(red);
            this.green = Clamp(green);
            this.blue = Clamp(blue);
            this.alpha = Clamp(alpha);
        }

        public UIColor(nfloat white, nfloat alpha)
            : this(white, white, white, alpha)
        {
        }

        private static double Clamp(double value) => Math.Max(0, Math.Min(1, value));

        public static UIColor FromRGB(int red, int green, int blue) => new UIColor(red / 255.0, green / 255.0, blue / 255.0, 1);

        public static UIColor FromRGBA(int red, int green, int blue, int alpha) => new UIColor(red / 255.0, green / 255.0, blue / 255.0, alpha / 255.0);

        public static UIColor Clear => new UIColor(0, 0, 0, 0);

        public static UIColor White => new UIColor(1, 1, 1, 1);

        public static UIColor Black => new UIColor(0, 0, 0, 1);

        public static UIColor LightGray => new UIColor(2.0 / 3.0, 2.0 / 3.0, 2.0 / 3.0, 1);

        /// <summary>
        /// A fixed light-appearance value. UIKit's systemBlue is dynamic and resolves to a
        /// different blue in dark mode.
        /// </summary>
        public static UIColor SystemBlue => new UIColor(0, 122 / 255.0, 1, 1);

        public UIColor ColorWithAlpha(nfloat alpha) => new UIColor(red, green, blue, alpha);

        public CGColor CGColor => new CGColor(red, green, blue, alpha);

        public bool Equals(UIColor other) => other != null && red == other.red && green == other.green && blue == other.blue && alpha == other.alpha;

        public override bool Equals(object obj) => Equals(obj as UIColor);

        public override int GetHashCode() => HashCode.Combine(red, green, blue, alpha);

        public override string ToString() => $"UIColor({red:0.###}, {green:0.###}, {blue:0.###}, {alpha:0.###})";
    }

    public enum UIImageRenderingMode : long
    {
        AlwaysTemplate = 2,
    }

    /// <summary>
    /// An image, known by the name or file it came from or the bytes it was made of. The bundle is
    /// taken to hold every image asked for by name; a file must exist.
    /// </summary>
    public class UIImage : NSObject
    {
        private CGImage cgImage;

        public UIImage(CGImage cgImage)
        {
            this.cgImage = cgImage;
        }

        private UIImage()
        {
        }

        public static UIImage LoadFromData(NSData data)
        {
            // Any non-empty bytes make an image. UIKit's LoadFromData returns null when the data
            // is not an image it can decode.
            return data == null || data.Length == 0 ? null : new UIImage { Data = data.ToArray() };
        }

        public string Name { get; private set; }

        public byte[] Data { get; private set; }

        public CGImage CGImage => cgImage ??= new CGImage();

        public UIImage ImageWithRenderingMode(UIImageRenderingMode renderingMode)
        {
            // The rendering mode is dropped, so the copy is the same image. UIKit returns an image
            // whose RenderingMode is the one asked for.
            return new UIImage { cgImage = cgImage, Name = Name, Data = Data };
        }

        public override string ToString() => Name != null ? $"UIImage({Name})" : Data != null ? $"UIImage({Data.Length} bytes)" : "UIImage";
    }

    public enum UIModalPresentationStyle : long
    {
        FullScreen = 0,
        Automatic = -2,
    }

    public enum UIInterfaceOrientation : long
    {
        Portrait = 1,
        LandscapeRight = 3,
        LandscapeLeft,
    }

    /// <summary>
    /// A screen's controller. Its View is made on first access (LoadView), then each [Outlet]
    /// still null gets a new instance of its declared type, then ViewDidLoad runs once. It is
    /// shown (ViewWillAppear, the window's "screen:" line, ViewDidAppear) when it becomes the
    /// window's root, is presented, pushed or added as a child of a shown container, and hidden
    /// (ViewWillDisappear, ViewDidDisappear) when it leaves.
    /// </summary>
    public class UIViewController : UIResponder
    {
        internal readonly List<UIViewController> children = new List<UIViewController>();
        private UIView view;
        private bool loadingView;
        private bool shown;
        private string title;
        private UINavigationItem navigationItem;
        internal UIViewController parent;
        private UIViewController presented;
        private UIViewController presenting;

        public UIViewController()
        {
        }

        public UIViewController(IntPtr handle)
            : base(handle)
        {
        }

        /// <summary>
        /// The nib name and bundle are ignored, so the view comes from LoadView. UIKit would load
        /// the view from that nib.
        /// </summary>
        public UIViewController(string nibName, NSBundle bundle)
        {
        }

        public virtual UIView View
        {
            get
            {
                if (view == null && !loadingView)
                {
                    loadingView = true;
                    try
                    {
                        LoadView();
                        if (view == null)
                        {
                            view = new UIView(UIScreen.MainScreen.Bounds);
                        }

                        Outlets.Connect(this, view);
                    }
                    finally
                    {
                        loadingView = false;
                    }

                    ViewDidLoad();
                }

                return view ??= new UIView(UIScreen.MainScreen.Bounds);
            }

            set => view = value;
        }

        public bool IsViewLoaded => view != null;

        /// <summary>
        /// For a host: whether the controller is on screen now.
        /// </summary>
        public bool IsShown => shown;

        public virtual string Title
        {
            get => title;
            set
            {
                title = value;
            }
        }

        public virtual UINavigationItem NavigationItem => navigationItem ??= new UINavigationItem();

        public UIViewController ParentViewController => parent;

        public UIViewController[] ChildViewControllers
        {
            get
            {
                lock (children)
                {
                    return children.ToArray();
                }
            }
        }

        public UINavigationController NavigationController
        {
            get
            {
                for (var p = parent; p != null; p = p.parent)
                {
                    if (p is UINavigationController navigation)
                    {
                        return navigation;
                    }
                }

                return null;
            }
        }

        public UITabBarController TabBarController
        {
            get
            {
                for (var p = parent; p != null; p = p.parent)
                {
                    if (p is UITabBarController tabs)
                    {
                        return tabs;
                    }
                }

                return null;
            }
        }

        public UIViewController PresentedViewController => presented ?? parent?.PresentedViewController;

        public UIViewController PresentingViewController => presenting;

        public virtual UIModalPresentationStyle ModalPresentationStyle { get; set; } = UIModalPresentationStyle.Automatic;

        public virtual bool AutomaticallyAdjustsScrollViewInsets { get; set; } = true;

        public UITraitCollection TraitCollection => UIScreen.MainScreen.TraitCollection;

        /// <summary>
        /// Any screen wider than tall reads as LandscapeLeft, never LandscapeRight. UIKit reports
        /// the side the device is actually turned to.
        /// </summary>
        public UIInterfaceOrientation InterfaceOrientation =>
            UIScreen.MainScreen.Bounds.Width > UIScreen.MainScreen.Bounds.Height ? UIInterfaceOrientation.LandscapeLeft : UIInterfaceOrientation.Portrait;

        public virtual void LoadView()
        {
            view = new UIView(UIScreen.MainScreen.Bounds);
        }

        public virtual void ViewDidLoad()
        {
        }

        public virtual void ViewWillAppear(bool animated)
        {
        }

        public virtual void ViewDidAppear(bool animated)
        {
        }

        public virtual void ViewWillDisappear(bool animated)
        {
        }

        public virtual void ViewDidDisappear(bool animated)
        {
        }

        public virtual void DidReceiveMemoryWarning()
        {
        }

        public virtual void TraitCollectionDidChange(UITraitCollection previousTraitCollection)
        {
        }

        public virtual void WillMoveToParentViewController(UIViewController parent)
        {
        }

        public virtual void DidMoveToParentViewController(UIViewController parent)
        {
        }

        /// <summary>
        /// Adds the view to this controller's view.
        /// </summary>
        public void Add(UIView view)
        {
            View.AddSubview(view);
        }

        public virtual void AddChildViewController(UIViewController childController)
        {
            if (childController == null)
            {
                throw new ArgumentNullException(nameof(childController));
            }

            if (ReferenceEquals(childController.parent, this))
            {
                return;
            }

            childController.RemoveFromParentViewController();
            childController.WillMoveToParentViewController(this);
            lock (children)
            {
                children.Add(childController);
            }

            childController.parent = this;
            // The child is shown at once if its parent is shown, although its view is never added
            // to the parent's view. In UIKit the appearance calls follow the child's view entering
            // the window.
            if (shown && IsChildVisible(childController))
            {
                childController.ShowController();
            }
        }

        public virtual void RemoveFromParentViewController()
        {
            var p = parent;
            if (p == null)
            {
                return;
            }

            lock (p.children)
            {
                p.children.Remove(this);
            }

            parent = null;
            HideController();
            DidMoveToParentViewController(null);
        }

        /// <summary>
        /// Takes the child out of this controller (as RemoveFromParentViewController on it).
        /// </summary>
        public void RemoveChildViewController(UIViewController childController)
        {
            if (childController != null && ReferenceEquals(childController.parent, this))
            {
                childController.RemoveFromParentViewController();
            }
        }

        /// <summary>
        /// Presents the controller over this one's context (the top of its parent chain), unless
        /// that context already presents one: then, as on iOS, nothing is presented and a warning
        /// is written. The completion runs once it is shown.
        /// </summary>
        public virtual void PresentViewController(UIViewController viewControllerToPresent, bool animated, Action completionHandler)
        {
            if (viewControllerToPresent == null)
            {
                throw new ArgumentNullException(nameof(viewControllerToPresent));
            }

            var context = this;
            while (context.parent != null)
            {
                context = context.parent;
            }

            if (context.presented != null)
            {
                Console.Error.WriteLine($"Warning: Attempt to present {Describe(viewControllerToPresent)} on {Describe(this)} which is already presenting {Describe(context.presented)}");
                return;
            }

            if (viewControllerToPresent.presenting != null || viewControllerToPresent.shown || viewControllerToPresent.parent != null)
            {
                Console.Error.WriteLine($"Warning: Attempt to present {Describe(viewControllerToPresent)} which is already shown");
                return;
            }

            context.presented = viewControllerToPresent;
            viewControllerToPresent.presenting = context;
            // A context that is not on screen still keeps the presented controller, and shows it
            // when the context appears. UIKit refuses to present from a controller whose view is
            // not in the window hierarchy, and writes a warning.
            if (context.shown)
            {
                viewControllerToPresent.ShowController();
            }

            // The completion runs synchronously, before this method returns. UIKit calls it after
            // the presentation's transition has finished.
            completionHandler?.Invoke();
        }

        /// <summary>
        /// Dismisses what this controller (or its context) presents, or this controller itself
        /// when it presents nothing. The completion runs in every case.
        /// </summary>
        public virtual void DismissViewController(bool animated, Action completionHandler)
        {
            var host = this;
            while (host.presented == null && host.parent != null)
            {
                host = host.parent;
            }

            if (host.presented == null && presenting != null)
            {
                host = presenting;
            }

            var dismissed = host.presented;
            if (dismissed != null)
            {
                host.presented = null;
                dismissed.presenting = null;
                dismissed.HideController();
            }

            // This completion also runs at once, not after the dismissal's transition as in UIKit.
            completionHandler?.Invoke();
        }

        internal void DetachFromPresenter()
        {
            if (presenting != null)
            {
                presenting.presented = null;
                presenting = null;
            }
        }

        internal virtual bool IsChildVisible(UIViewController child)
        {
            return true;
        }

        internal void ShowController()
        {
            if (shown)
            {
                return;
            }

            var loaded = View;
            // Appearance calls here always pass false for animated, and so do the disappearance
            // calls, whatever the caller asked. UIKit passes the caller's flag on.
            ViewWillAppear(false);
            shown = true;
            if (!(this is UINavigationController) && !(this is UITabBarController))
            {
                UIWindow.RecordShown(this);
            }

            LoadDataOfLists(loaded);
            ViewDidAppear(false);
            foreach (var child in ChildViewControllers)
            {
                if (IsChildVisible(child))
                {
                    child.ShowController();
                }
            }

            presented?.ShowController();
        }

        internal void HideController()
        {
            if (!shown)
            {
                return;
            }

            presented?.HideController();
            foreach (var child in ChildViewControllers)
            {
                child.HideController();
            }

            ViewWillDisappear(false);
            shown = false;
            ViewDidDisappear(false);
        }

        /// <summary>
        /// As iOS does on the first layout in a window: tables and collections that have a source
        /// and were never loaded ask it for their rows now.
        /// </summary>
        private static void LoadDataOfLists(UIView root)
        {
            foreach (var v in new[] { root }.Concat(root.GetDescendants()).ToArray())
            {
                if (v is UITableView table && table.Source != null && !table.HasLoadedData)
                {
                    table.ReloadData();
                }
                else if (v is UICollectionView collection && collection.Source != null && !collection.HasLoadedData)
                {
                    collection.ReloadData();
                }
            }
        }

        private static string Describe(UIViewController controller)
        {
            return $"<{Registrar.TypeName(controller.GetType())}>";
        }
    }

    public class UINavigationItem : NSObject
    {
        public UIBarButtonItem BackBarButtonItem { get; set; }

        public UIBarButtonItem LeftBarButtonItem { get; set; }

        public UIBarButtonItem RightBarButtonItem { get; set; }
    }

    public class UINavigationBar : UIView
    {
        public UINavigationBar()
        {
        }
    }

    /// <summary>
    /// A stack of controllers; only the top one is shown.
    /// </summary>
    public class UINavigationController : UIViewController
    {
        private readonly UINavigationBar navigationBar = new UINavigationBar();

        public UINavigationController()
        {
        }

        public UINavigationController(IntPtr handle)
            : base(handle)
        {
        }

        public UINavigationController(UIViewController rootViewController)
        {
            PushViewController(rootViewController, false);
        }

        public UINavigationBar NavigationBar => navigationBar;

        public UIViewController TopViewController
        {
            get
            {
                lock (children)
                {
                    return children.LastOrDefault();
                }
            }
        }

        public UIViewController[] ViewControllers
        {
            get => ChildViewControllers;
            set => SetViewControllers(value, false);
        }

        internal override bool IsChildVisible(UIViewController child)
        {
            return ReferenceEquals(child, TopViewController);
        }

        public virtual void PushViewController(UIViewController viewController, bool animated)
        {
            if (viewController == null)
            {
                throw new ArgumentNullException(nameof(viewController));
            }

            TopViewController?.HideController();
            // Pushing a controller already in this stack adds nothing, because
            // AddChildViewController returns early. UIKit throws when the same instance is pushed
            // twice.
            AddChildViewController(viewController);
            viewController.DidMoveToParentViewController(this);
        }

        public virtual UIViewController PopViewController(bool animated)
        {
            UIViewController top;
            lock (children)
            {
                if (children.Count < 2)
                {
                    return null;
                }

                top = children[children.Count - 1];
            }

            top.WillMoveToParentViewController(null);
            top.RemoveFromParentViewController();
            if (IsShown)
            {
                TopViewController?.ShowController();
            }

            return top;
        }

        public virtual UIViewController[] PopToRootViewController(bool animated)
        {
            var popped = new List<UIViewController>();
            UIViewController controller;
            while ((controller = PopViewController(animated)) != null)
            {
                popped.Insert(0, controller);
            }

            return popped.ToArray();
        }

        public virtual void SetViewControllers(UIViewController[] controllers, bool animated)
        {
            controllers = (controllers ?? Array.Empty<UIViewController>()).Distinct().ToArray();
            TopViewController?.HideController();
            foreach (var old in ChildViewControllers)
            {
                if (!controllers.Contains(old))
                {
                    old.WillMoveToParentViewController(null);
                    old.RemoveFromParentViewController();
                }
            }

            foreach (var controller in controllers)
            {
                if (!ReferenceEquals(controller.parent, this))
                {
                    controller.RemoveFromParentViewController();
                    controller.WillMoveToParentViewController(this);
                    controller.parent = this;
                }
            }

            lock (children)
            {
                children.Clear();
                children.AddRange(controllers);
            }

            if (IsShown)
            {
                TopViewController?.ShowController();
            }
        }
    }

    /// <summary>
    /// Tabs of controllers; only the selected one is shown.
    /// </summary>
    public class UITabBarController : UIViewController
    {
        private UIViewController selected;

        public UITabBarController()
        {
        }

        public UITabBarController(IntPtr handle)
            : base(handle)
        {
        }

        public UIViewController[] ViewControllers
        {
            get => ChildViewControllers;
            set => SetViewControllers(value, false);
        }

        public virtual void SetViewControllers(UIViewController[] controllers, bool animated)
        {
            foreach (var old in ChildViewControllers)
            {
                old.RemoveFromParentViewController();
            }

            selected = controllers?.FirstOrDefault();
            foreach (var controller in controllers ?? Array.Empty<UIViewController>())
            {
                AddChildViewController(controller);
            }
        }

        public UIViewController SelectedViewController
        {
            get => selected;
            set
            {
                if (ReferenceEquals(selected, value) || value == null || !ChildViewControllers.Contains(value))
                {
                    return;
                }

                selected?.HideController();
                selected = value;
                if (IsShown)
                {
                    selected.ShowController();
                }
            }
        }

        internal override bool IsChildVisible(UIViewController child)
        {
            return ReferenceEquals(child, selected);
        }
    }

    public enum UIAlertControllerStyle : long
    {
        ActionSheet,
        Alert,
    }

    public enum UIAlertActionStyle : long
    {
        Default,
        Cancel,
        Destructive,
    }

    public class UIAlertAction : NSObject
    {
        private UIAlertAction(string title, UIAlertActionStyle style, Action<UIAlertAction> handler)
        {
            Title = title;
            Style = style;
            Handler = handler;
        }

        public static UIAlertAction Create(string title, UIAlertActionStyle style, Action<UIAlertAction> handler)
        {
            return new UIAlertAction(title, style, handler);
        }

        public string Title { get; }

        public UIAlertActionStyle Style { get; }

        public bool Enabled { get; set; } = true;

        internal Action<UIAlertAction> Handler { get; }
    }

    /// <summary>
    /// An alert or action sheet. A host taps one of its actions with TapAction: the alert is
    /// dismissed, then the action's handler runs.
    /// </summary>
    public class UIAlertController : UIViewController
    {
        private readonly List<UIAlertAction> actions = new List<UIAlertAction>();

        private UIAlertController()
        {
        }

        public static UIAlertController Create(string title, string message, UIAlertControllerStyle preferredStyle)
        {
            return new UIAlertController { Title = title, Message = message, PreferredStyle = preferredStyle };
        }

        public string Message { get; set; }

        public UIAlertControllerStyle PreferredStyle { get; private set; }

        public UIAlertAction[] Actions
        {
            get
            {
                lock (actions)
                {
                    return actions.ToArray();
                }
            }
        }

        /// <summary>
        /// Adds the action; like UIKit, a second Cancel-style action is refused with an exception.
        /// </summary>
        public void AddAction(UIAlertAction action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            lock (actions)
            {
                if (action.Style == UIAlertActionStyle.Cancel && actions.Any(a => a.Style == UIAlertActionStyle.Cancel))
                {
                    throw new InvalidOperationException("UIAlertController can only have one action with a style of UIAlertActionStyleCancel");
                }

                actions.Add(action);
            }
        }

        public void TapAction(string title)
        {
            var action = Actions.FirstOrDefault(a => a.Title == title)
                ?? throw new ArgumentException($"The alert has no action titled '{title}'. It has: {string.Join(", ", Actions.Select(a => a.Title))}");
            TapAction(action);
        }

        public void TapAction(int index)
        {
            TapAction(Actions[index]);
        }

        public void TapAction(UIAlertAction action)
        {
            if (!action.Enabled)
            {
                return;
            }

            DismissViewController(false, null);
            action.Handler?.Invoke(action);
        }
    }

    /// <summary>
    /// A nib, known by name. Instantiate creates the class registered under that name (the nib
    /// files themselves are missing), connects its outlets and calls AwakeFromNib; a name no class
    /// is registered under gives no objects.
    /// </summary>
    public class UINib : NSObject
    {
        private UINib(string name)
        {
            Name = name;
        }

        public static UINib FromName(string name, NSBundle bundle)
        {
            return new UINib(name);
        }

        public string Name { get; }

        public NSObject[] Instantiate(NSObject ownerOrNil, NSDictionary optionsOrNil)
        {
            var type = Registrar.FindRegistered(Name, typeof(UIView));
            if (type == null)
            {
                // A name with no registered view class gives an empty array. UIKit throws when the
                // nib file cannot be found in the bundle.
                return Array.Empty<NSObject>();
            }

            // The owner and options are ignored, and outlets are connected on the created view
            // itself. UIKit connects the nib's File's Owner outlets to the owner passed in.
            var top = (UIView)Registrar.Create(type);
            Outlets.AwakeFromNib(top);
            return new NSObject[] { top };
        }
    }

    /// <summary>
    /// Connects [Outlet] members as a storyboard or nib would, by giving each one still null a new
    /// instance of its declared type; a host can read outlets by name.
    /// </summary>
    public static class Outlets
    {
        private sealed class Member
        {
            public string Name;
            public Type Type;
            public Func<object, object> Get;
            public Action<object, object> Set;
        }

        private static readonly Dictionary<Type, Member[]> Cache = new Dictionary<Type, Member[]>();

        /// <summary>
        /// For a host: the outlet of that name on the owner (a controller, cell or view).
        /// </summary>
        public static T Get<T>(NSObject owner, string name)
            where T : class
        {
            var member = MembersOf(owner.GetType()).FirstOrDefault(m => m.Name == name)
                ?? throw new ArgumentException($"{owner.GetType().Name} has no outlet named '{name}'.");
            return (T)member.Get(owner);
        }

        internal static void AwakeFromNib(UIView top)
        {
            var container = top is UITableViewCell cell ? cell.ContentView : top is UICollectionViewCell item ? item.ContentView : top;
            Connect(top, container);
            top.AwakeFromNib();
        }

        internal static void Connect(NSObject owner, UIView container)
        {
            foreach (var member in MembersOf(owner.GetType()))
            {
                if (member.Get(owner) != null || member.Type.IsAbstract || member.Type.IsInterface)
                {
                    continue;
                }

                object instance;
                try
                {
                    instance = Registrar.Create(member.Type);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine($"outlet {owner.GetType().Name}.{member.Name}: cannot create {member.Type.Name}: {e.Message}");
                    continue;
                }

                member.Set(owner, instance);
                if (instance is UIView outletView && container != null && outletView.Superview == null && !ReferenceEquals(outletView, container))
                {
                    container.AddSubview(outletView);
                }
            }
        }

        private static Member[] MembersOf(Type type)
        {
            lock (Cache)
            {
                if (Cache.TryGetValue(type, out var known))
                {
                    return known;
                }
            }

            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            var members = new List<Member>();
            var levels = new List<Type>();
            for (var t = type; t != null && t != typeof(NSObject); t = t.BaseType)
            {
                levels.Insert(0, t);
            }

            foreach (var level in levels)
            {
                foreach (var field in level.GetFields(flags).Where(f => f.IsDefined(typeof(OutletAttribute), false)).OrderBy(f => f.MetadataToken))
                {
                    members.Add(new Member { Name = field.Name, Type = field.FieldType, Get = field.GetValue, Set = field.SetValue });
                }

                foreach (var property in level.GetProperties(flags).Where(p => p.IsDefined(typeof(OutletAttribute), false)).OrderBy(p => p.MetadataToken))
                {
                    var getter = property.GetGetMethod(true);
                    var setter = property.GetSetMethod(true);
                    if (getter == null || setter == null || property.GetIndexParameters().Length > 0)
                    {
                        continue;
                    }

                    members.Add(new Member
                    {
                        Name = property.Name,
                        Type = property.PropertyType,
                        Get = o => getter.Invoke(o, null),
                        Set = (o, v) => setter.Invoke(o, new[] { v }),
                    });
                }
            }

            var result = members.ToArray();
            lock (Cache)
            {
                Cache[type] = result;
            }

            return result;
        }
    }

    [Flags]
    public enum UIControlEvent : ulong
    {
        TouchDown = 1 << 0,
        TouchDownRepeat = 1 << 1,
        TouchDragInside = 1 << 2,
        TouchDragOutside = 1 << 3,
        TouchDragEnter = 1 << 4,
        TouchDragExit = 1 << 5,
        TouchUpInside = 1 << 6,
        TouchUpOutside = 1 << 7,
        TouchCancel = 1 << 8,
        ValueChanged = 1 << 12,
        PrimaryActionTriggered = 1 << 13,
        EditingDidBegin = 1 << 16,
        EditingChanged = 1 << 17,
        EditingDidEnd = 1 << 18,
        EditingDidEndOnExit = 1 << 19,
        AllTouchEvents = 0x00000FFF,
        AllEditingEvents = 0x000F0000,
        AllEvents = 0xFFFFFFFF,
    }

    [Flags]
    public enum UIControlState : ulong
    {
        Normal = 0,
        Highlighted = 1 << 0,
        Disabled = 1 << 1,
        Selected = 1 << 2,
        Focused = 1 << 3,
    }

    /// <summary>
    /// A control raises its events when the host acts on it: SendActionForControlEvents raises
    /// the given events, Tap touches it as a finger would.
    /// </summary>
    public class UIControl : UIView
    {
        public UIControl()
        {
        }

        public UIControl(CGRect frame)
            : base(frame)
        {
        }

        public UIControl(IntPtr handle)
            : base(handle)
        {
        }

        public virtual bool Enabled { get; set; } = true;

        public virtual bool Selected { get; set; }

        public virtual bool Highlighted { get; set; }

        public UIControlState State =>
            (Enabled ? UIControlState.Normal : UIControlState.Disabled)
            | (Selected ? UIControlState.Selected : UIControlState.Normal)
            | (Highlighted ? UIControlState.Highlighted : UIControlState.Normal);

        public event EventHandler TouchDown;

        public event EventHandler TouchUpInside;

        public event EventHandler TouchUpOutside;

        public event EventHandler TouchCancel;

        public event EventHandler ValueChanged;

        public event EventHandler PrimaryActionTriggered;

        public event EventHandler EditingDidBegin;

        public event EventHandler EditingChanged;

        public event EventHandler EditingDidEnd;

        public event EventHandler EditingDidEndOnExit;

        /// <summary>
        /// Raises each of the given events, as UIKit sends a control's actions.
        /// </summary>
        public virtual void SendActionForControlEvents(UIControlEvent events)
        {
            Raise(events, UIControlEvent.TouchDown, TouchDown);
            Raise(events, UIControlEvent.TouchUpInside, TouchUpInside);
            Raise(events, UIControlEvent.TouchUpOutside, TouchUpOutside);
            Raise(events, UIControlEvent.TouchCancel, TouchCancel);
            Raise(events, UIControlEvent.ValueChanged, ValueChanged);
            Raise(events, UIControlEvent.PrimaryActionTriggered, PrimaryActionTriggered);
            Raise(events, UIControlEvent.EditingDidBegin, EditingDidBegin);
            Raise(events, UIControlEvent.EditingChanged, EditingChanged);
            Raise(events, UIControlEvent.EditingDidEnd, EditingDidEnd);
            Raise(events, UIControlEvent.EditingDidEndOnExit, EditingDidEndOnExit);
        }

        private void Raise(UIControlEvent events, UIControlEvent one, EventHandler handler)
        {
            if ((events & one) != 0)
            {
                handler?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// For a host: a finger touches the control (TouchDown, then TouchUpInside). Nothing happens
        /// and false is returned when the control is disabled or cannot be reached (it or a view
        /// above it is hidden, transparent or ignores touches).
        /// </summary>
        public virtual bool Tap()
        {
            if (!Enabled || !IsReachable)
            {
                return false;
            }

            SendActionForControlEvents(UIControlEvent.TouchDown);
            SendActionForControlEvents(UIControlEvent.TouchUpInside);
            return true;
        }
    }

    public enum UIButtonType : long
    {
        Custom,
        System,
        DetailDisclosure,
        InfoLight,
        InfoDark,
        ContactAdd,
        RoundedRect = System,
    }

    public class UIButton : UIControl
    {
        private readonly Dictionary<UIControlState, string> titles = new Dictionary<UIControlState, string>();
        private readonly Dictionary<UIControlState, UIColor> titleColors = new Dictionary<UIControlState, UIColor>();
        private readonly Dictionary<UIControlState, UIImage> images = new Dictionary<UIControlState, UIImage>();
        /// <summary>
        /// The label is never added as a subview, so it is not among the button's Subviews or
        /// descendants. In UIKit the title label sits inside the button.
        /// </summary>
        private readonly UILabel titleLabel = new UILabel();

        public UIButton()
        {
        }

        public UIButton(CGRect frame)
            : base(frame)
        {
        }

        public UIButton(UIButtonType type)
        {
            ButtonType = type;
        }

        public UIButton(IntPtr handle)
            : base(handle)
        {
        }

        public UIButtonType ButtonType { get; }

        public UILabel TitleLabel => titleLabel;

        public virtual void SetTitle(string title, UIControlState forState)
        {
            titles[forState] = title;
            // The label follows the current state only when a title, or a title colour below, is
            // set. Changing Enabled, Selected or Highlighted later leaves it as it was, while
            // UIKit updates it with the state.
            titleLabel.Text = CurrentTitle;
        }

        /// <summary>
        /// The title for the state, falling back to the Normal state's one.
        /// </summary>
        public virtual string Title(UIControlState state)
        {
            return titles.TryGetValue(state, out var title) ? title : titles.TryGetValue(UIControlState.Normal, out var normal) ? normal : null;
        }

        public string CurrentTitle => Title(State);

        public virtual void SetTitleColor(UIColor color, UIControlState forState)
        {
            titleColors[forState] = color;
            titleLabel.TextColor = CurrentTitleColor;
        }

        public virtual UIColor TitleColor(UIControlState state)
        {
            return titleColors.TryGetValue(state, out var color) ? color : titleColors.TryGetValue(UIControlState.Normal, out var normal) ? normal : null;
        }

        public UIColor CurrentTitleColor => TitleColor(State);

        public virtual void SetImage(UIImage image, UIControlState forState)
        {
            images[forState] = image;
        }

        public virtual UIImage ImageForState(UIControlState state)
        {
            return images.TryGetValue(state, out var image) ? image : images.TryGetValue(UIControlState.Normal, out var normal) ? normal : null;
        }

        public UIImage CurrentImage => ImageForState(State);
    }

    public enum UITextAlignment : long
    {
        Center = 1,
        Natural = 4,
    }

    public class UILabel : UIView
    {
        public UILabel()
        {
        }

        public UILabel(CGRect frame)
            : base(frame)
        {
        }

        public UILabel(IntPtr handle)
            : base(handle)
        {
        }

        public virtual string Text { get; set; }

        public virtual UIColor TextColor { get; set; } = UIColor.Black;

        public virtual UITextAlignment TextAlignment { get; set; } = UITextAlignment.Natural;
    }

    public class UITextPosition : NSObject
    {
    }

    public class UITextRange : NSObject
    {
    }

    public interface IUITextFieldDelegate
    {
    }

    /// <summary>
    /// A one-line text field. A host types into it with TypeText and presses return with
    /// PressReturn. Setting Text from code raises no event, as on iOS.
    /// </summary>
    public class UITextField : UIControl
    {
        private string text = string.Empty;

        public UITextField()
        {
        }

        public UITextField(CGRect frame)
            : base(frame)
        {
        }

        public UITextField(IntPtr handle)
            : base(handle)
        {
        }

        public virtual string Text
        {
            get => text;
            set => text = value ?? string.Empty;
        }

        public virtual string Placeholder { get; set; }

        public virtual bool SecureTextEntry { get; set; }

        /// <summary>
        /// Asked when return is pressed.
        /// </summary>
        public Func<UITextField, bool> ShouldReturn { get; set; }

        public UITextRange SelectedTextRange { get; set; }

        /// <summary>
        /// Positions and ranges carry no offsets. Each access gives a new position and GetTextRange
        /// ignores its arguments, so SelectedTextRange does not tell where the cursor is, unlike
        /// UIKit.
        /// </summary>
        public UITextPosition EndOfDocument => new UITextPosition();

        public UITextRange GetTextRange(UITextPosition fromPosition, UITextPosition toPosition)
        {
            return new UITextRange();
        }

        public override bool CanBecomeFirstResponder => Enabled;

        internal override void OnBecameFirstResponder()
        {
            UIKeyboard.Show();
            SendActionForControlEvents(UIControlEvent.EditingDidBegin);
        }

        internal override void OnResignedFirstResponder()
        {
            SendActionForControlEvents(UIControlEvent.EditingDidEnd);
            UIKeyboard.Hide();
        }

        /// <summary>
        /// For a host: tapping a text field starts editing it.
        /// </summary>
        public override bool Tap()
        {
            return Enabled && IsReachable && BecomeFirstResponder();
        }

        /// <summary>
        /// For a host: the user focuses the field (EditingDidBegin, once) and types so that its
        /// text becomes <paramref name="newText"/> (EditingChanged). False when the field cannot be
        /// reached or edited.
        /// </summary>
        public bool TypeText(string newText)
        {
            if (!IsFirstResponder && !Tap())
            {
                return false;
            }

            Text = newText;
            SelectedTextRange = GetTextRange(EndOfDocument, EndOfDocument);
            SendActionForControlEvents(UIControlEvent.EditingChanged);
            return true;
        }

        /// <summary>
        /// For a host: the return key. ShouldReturn is asked; when it agrees, EditingDidEndOnExit
        /// is raised and editing ends (EditingDidEnd).
        /// </summary>
        public bool PressReturn()
        {
            var agreed = ShouldReturn == null || ShouldReturn(this);
            if (agreed)
            {
                SendActionForControlEvents(UIControlEvent.EditingDidEndOnExit);
                ResignFirstResponder();
            }

            return agreed;
        }
    }

    public class UIScrollView : UIView
    {
        private CGPoint contentOffset;

        public UIScrollView()
        {
        }

        public UIScrollView(CGRect frame)
            : base(frame)
        {
        }

        public UIScrollView(IntPtr handle)
            : base(handle)
        {
        }

        public virtual CGSize ContentSize { get; set; }

        public virtual UIEdgeInsets ContentInset { get; set; }

        public virtual CGPoint ContentOffset
        {
            get => contentOffset;
            set
            {
                // The offset is only stored: Bounds keeps origin 0 and no subview moves. In UIKit
                // the content offset is the bounds origin.
                contentOffset = value;
            }
        }
    }

    public class NSTextStorage : NSObject
    {
        public event EventHandler DidProcessEditing;

        internal void RaiseDidProcessEditing()
        {
            DidProcessEditing?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A multi-line text view. A host types into it with TypeText, which raises Changed.
    /// </summary>
    public class UITextView : UIScrollView
    {
        private readonly NSTextStorage textStorage = new NSTextStorage();
        private string text = string.Empty;

        public UITextView()
        {
        }

        public UITextView(CGRect frame)
            : base(frame)
        {
        }

        public UITextView(IntPtr handle)
            : base(handle)
        {
        }

        public virtual string Text
        {
            get => text;
            set => text = value ?? string.Empty;
        }

        public virtual UIColor TextColor { get; set; } = UIColor.Black;

        public virtual bool Editable { get; set; } = true;

        /// <summary>
        /// The storage holds no text and does not change with Text, while in UIKit it holds the
        /// text view's contents. Only TypeText raises its DidProcessEditing.
        /// </summary>
        public NSTextStorage TextStorage => textStorage;

        public event EventHandler Changed;

        public UITextRange SelectedTextRange { get; set; }

        public UITextPosition BeginningOfDocument => new UITextPosition();

        public UITextPosition EndOfDocument => new UITextPosition();

        public UITextRange GetTextRange(UITextPosition fromPosition, UITextPosition toPosition)
        {
            return new UITextRange();
        }

        public override bool CanBecomeFirstResponder => Editable;

        internal override void OnBecameFirstResponder()
        {
            UIKeyboard.Show();
        }

        internal override void OnResignedFirstResponder()
        {
            UIKeyboard.Hide();
        }

        /// <summary>
        /// For a host: the user focuses the view and types so that its text becomes
        /// <paramref name="newText"/> (DidProcessEditing, then Changed).
        /// </summary>
        public bool TypeText(string newText)
        {
            if (!Editable || !IsReachable || (!IsFirstResponder && !BecomeFirstResponder()))
            {
                return false;
            }

            Text = newText;
            SelectedTextRange = GetTextRange(EndOfDocument, EndOfDocument);
            textStorage.RaiseDidProcessEditing();
            Changed?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }

    /// <summary>
    /// The on-screen keyboard. It shows when a text field or view becomes first responder and
    /// hides when it resigns, posting the usual notifications with a 291-point-high frame.
    /// </summary>
    public static class UIKeyboard
    {
        private static bool visible;

        public static NSString WillShowNotification { get; } = new NSString("UIKeyboardWillShowNotification");

        public static NSString DidShowNotification { get; } = new NSString("UIKeyboardDidShowNotification");

        public static NSString WillHideNotification { get; } = new NSString("UIKeyboardWillHideNotification");

        public static NSString DidHideNotification { get; } = new NSString("UIKeyboardDidHideNotification");

        public static NSString FrameBeginUserInfoKey { get; } = new NSString("UIKeyboardFrameBeginUserInfoKey");

        public static NSString FrameEndUserInfoKey { get; } = new NSString("UIKeyboardFrameEndUserInfoKey");

        public static NSString AnimationDurationUserInfoKey { get; } = new NSString("UIKeyboardAnimationDurationUserInfoKey");

        public static NSString AnimationCurveUserInfoKey { get; } = new NSString("UIKeyboardAnimationCurveUserInfoKey");

        public static double AnimationDurationFromNotification(NSNotification n)
        {
            return n?.UserInfo?[AnimationDurationUserInfoKey] is double d ? d : 0.25;
        }

        public static nint AnimationCurveFromNotification(NSNotification n)
        {
            return n?.UserInfo?[AnimationCurveUserInfoKey] is long curve ? (nint)curve : (nint)(long)UIViewAnimationCurve.EaseInOut;
        }

        public static CGRect FrameBeginFromNotification(NSNotification n)
        {
            return n?.UserInfo?[FrameBeginUserInfoKey] is CGRect frame ? frame : CGRect.Empty;
        }

        public static CGRect FrameEndFromNotification(NSNotification n)
        {
            return n?.UserInfo?[FrameEndUserInfoKey] is CGRect frame ? frame : CGRect.Empty;
        }

        private static CGRect OnScreen
        {
            get
            {
                var screen = UIScreen.MainScreen.Bounds;
                return new CGRect(0, screen.Height - 291, screen.Width, 291);
            }
        }

        private static CGRect OffScreen
        {
            get
            {
                var screen = UIScreen.MainScreen.Bounds;
                return new CGRect(0, screen.Height, screen.Width, 291);
            }
        }

        internal static void Show()
        {
            if (visible)
            {
                return;
            }

            visible = true;
            Post(WillShowNotification, OffScreen, OnScreen);
            // Both notifications go out at once and synchronously, on the calling thread. On iOS
            // the Did notification follows the keyboard's animation.
            Post(DidShowNotification, OffScreen, OnScreen);
        }

        internal static void Hide()
        {
            if (!visible)
            {
                return;
            }

            visible = false;
            Post(WillHideNotification, OnScreen, OffScreen);
            Post(DidHideNotification, OnScreen, OffScreen);
        }

        private static void Post(NSString name, CGRect begin, CGRect end)
        {
            // The helpers above read these as plain CGRect, double and long. On iOS the dictionary
            // holds NSValue and NSNumber objects, so code that reads it other than through those
            // helpers sees other types here.
            var info = NSDictionary.FromObjectsAndKeys(
                new object[] { begin, end, 0.25, (long)UIViewAnimationCurve.EaseInOut },
                new object[] { FrameBeginUserInfoKey, FrameEndUserInfoKey, AnimationDurationUserInfoKey, AnimationCurveUserInfoKey });
            NSNotificationCenter.DefaultCenter.PostNotificationName(name, null, info);
        }
    }

    public class UIImageView : UIView
    {
        public UIImageView()
        {
        }

        public UIImageView(CGRect frame)
            : base(frame)
        {
        }

        public UIImageView(IntPtr handle)
            : base(handle)
        {
        }

        public virtual UIImage Image { get; set; }
    }

    /// <summary>
    /// An on/off switch. A host's Tap flips it and raises ValueChanged.
    /// </summary>
    public class UISwitch : UIControl
    {
        public UISwitch()
        {
        }

        public UISwitch(CGRect frame)
            : base(frame)
        {
        }

        public UISwitch(IntPtr handle)
            : base(handle)
        {
        }

        public virtual bool On { get; set; }

        public override bool Tap()
        {
            if (!Enabled || !IsReachable)
            {
                return false;
            }

            On = !On;
            SendActionForControlEvents(UIControlEvent.ValueChanged);
            return true;
        }
    }

    public class UISlider : UIControl
    {
        public UISlider()
        {
        }

        public UISlider(CGRect frame)
            : base(frame)
        {
        }

        /// <summary>
        /// Not clamped here: any value is kept. UIKit keeps a slider's value between its minimum
        /// and maximum, which are 0 and 1 by default.
        /// </summary>
        public virtual float Value { get; set; }
    }

    public class UIStepper : UIControl
    {
        public UIStepper()
        {
        }

        public UIStepper(CGRect frame)
            : base(frame)
        {
        }

        /// <summary>
        /// Not clamped here. UIKit keeps a stepper's value between its minimum and maximum, which
        /// are 0 and 100 by default.
        /// </summary>
        public virtual double Value { get; set; }
    }

    public class UIPageControl : UIControl
    {
        public UIPageControl()
        {
        }

        public UIPageControl(CGRect frame)
            : base(frame)
        {
        }

        public virtual nint Pages { get; set; }
    }

    public class UIProgressView : UIView
    {
        public UIProgressView()
        {
        }

        public UIProgressView(CGRect frame)
            : base(frame)
        {
        }

        /// <summary>
        /// Any value is kept. UIKit pins progress to the range 0 to 1.
        /// </summary>
        public virtual float Progress { get; set; }
    }

    public enum UIDatePickerMode : long
    {
        Time,
        Date,
        DateAndTime,
    }

    /// <summary>
    /// A date picker. A host picks a date with SelectDate, which raises ValueChanged.
    /// </summary>
    public class UIDatePicker : UIControl
    {
        public UIDatePicker()
        {
        }

        public UIDatePicker(CGRect frame)
            : base(frame)
        {
        }

        public UIDatePicker(IntPtr handle)
            : base(handle)
        {
        }

        public virtual NSDate Date { get; set; } = NSDate.Now;

        public virtual UIDatePickerMode Mode { get; set; } = UIDatePickerMode.DateAndTime;

        public virtual NSTimeZone TimeZone { get; set; }

        public virtual NSDate MinimumDate { get; set; }

        public virtual NSDate MaximumDate { get; set; }

        public virtual void SetDate(NSDate date, bool animated)
        {
            Date = date;
        }

        /// <summary>
        /// For a host: the user turns the wheels to the date (kept within MinimumDate and
        /// MaximumDate), then ValueChanged is raised.
        /// </summary>
        public void SelectDate(NSDate date)
        {
            if (MinimumDate != null && date.SecondsSinceReferenceDate < MinimumDate.SecondsSinceReferenceDate)
            {
                date = MinimumDate;
            }

            if (MaximumDate != null && date.SecondsSinceReferenceDate > MaximumDate.SecondsSinceReferenceDate)
            {
                date = MaximumDate;
            }

            Date = date;
            SendActionForControlEvents(UIControlEvent.ValueChanged);
        }
    }

    public enum UIActivityIndicatorViewStyle : long
    {
        WhiteLarge,
    }

    public class UIActivityIndicatorView : UIView
    {
        public UIActivityIndicatorView()
        {
        }

        public UIActivityIndicatorView(CGRect frame)
            : base(frame)
        {
        }

        /// <summary>
        /// The style is ignored. UIKit sets the indicator's look and size from it.
        /// </summary>
        public UIActivityIndicatorView(UIActivityIndicatorViewStyle style)
        {
        }

        public bool HidesWhenStopped { get; set; } = true;

        public bool IsAnimating { get; private set; }

        public void StartAnimating()
        {
            IsAnimating = true;
            if (HidesWhenStopped)
            {
                Hidden = false;
            }
        }
    }

    public class UIBarButtonItem : NSObject
    {
        public UIBarButtonItem()
        {
        }

        public UIBarButtonItem(UIView customView)
        {
            CustomView = customView;
        }

        public string Title { get; set; }

        public UIView CustomView { get; set; }

        /// <summary>
        /// Nothing taps a bar button item here, so it is never raised.
        /// </summary>
        public event EventHandler Clicked
        {
            add { }
            remove { }
        }
    }

    public class UIImagePickerMediaPickedEventArgs : EventArgs
    {
    }

    public class UIImagePickerImagePickedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Nothing is picked here: its events are never raised.
    /// </summary>
    public class UIImagePickerController : UINavigationController
    {
        public UIImagePickerController()
        {
        }

        public event EventHandler<UIImagePickerMediaPickedEventArgs> FinishedPickingMedia
        {
            add { }
            remove { }
        }

        public event EventHandler<UIImagePickerImagePickedEventArgs> FinishedPickingImage
        {
            add { }
            remove { }
        }

        public event EventHandler Canceled
        {
            add { }
            remove { }
        }
    }

    /// <summary>
    /// The old web view: pages are not loaded here; each request asked for is kept.
    /// </summary>
    public class UIWebView : UIView
    {
        private readonly List<NSUrlRequest> loadedRequests = new List<NSUrlRequest>();

        public UIWebView()
        {
        }

        public UIWebView(CGRect frame)
            : base(frame)
        {
        }

        public UIWebView(IntPtr handle)
            : base(handle)
        {
        }

        public bool ScalesPageToFit { get; set; }

        public NSUrlRequest Request { get; private set; }

        /// <summary>
        /// For a host: every request loaded (a reload adds the current one again), oldest first.
        /// </summary>
        public IReadOnlyList<NSUrlRequest> LoadedRequests
        {
            get
            {
                lock (loadedRequests)
                {
                    return loadedRequests.ToArray();
                }
            }
        }

        public void LoadRequest(NSUrlRequest r)
        {
            Request = r;
            lock (loadedRequests)
            {
                loadedRequests.Add(r);
            }
        }

        public void Reload()
        {
            if (Request != null)
            {
                LoadRequest(Request);
            }
        }
    }

    public enum UITableViewCellStyle : long
    {
        Default,
    }

    public enum UITableViewCellSelectionStyle : long
    {
        None,
        Default = 3,
    }

    /// <summary>
    /// The table's data source and delegate in one. The table asks it for sections, rows and
    /// cells on ReloadData and tells it about selections.
    /// </summary>
    public class UITableViewSource : NSObject
    {
        public UITableViewSource()
        {
        }

        public UITableViewSource(IntPtr handle)
            : base(handle)
        {
        }

        public virtual nint NumberOfSections(UITableView tableView)
        {
            return 1;
        }

        public virtual nint RowsInSection(UITableView tableview, nint section)
        {
            return 0;
        }

        public virtual UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            throw new InvalidOperationException($"{GetType().Name} has rows but does not override GetCell.");
        }

        public virtual void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
        }

        public virtual void WillDisplay(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath)
        {
        }

        public virtual nfloat GetHeightForRow(UITableView tableView, NSIndexPath indexPath)
        {
            return tableView.RowHeight;
        }
    }

    public class UITableViewCell : UIView
    {
        private UILabel textLabel;
        private UILabel detailTextLabel;

        public UITableViewCell()
            : this(new CGRect(0, 0, UIScreen.MainScreen.Bounds.Width, 44))
        {
        }

        public UITableViewCell(CGRect frame)
            : base(frame)
        {
            ContentView = MakeContentView();
        }

        public UITableViewCell(UITableViewCellStyle style, string reuseIdentifier)
            : this()
        {
            ReuseIdentifier = reuseIdentifier == null ? null : new NSString(reuseIdentifier);
        }

        public UITableViewCell(UITableViewCellStyle style, NSString reuseIdentifier)
            : this()
        {
            ReuseIdentifier = reuseIdentifier;
        }

        public UITableViewCell(IntPtr handle)
            : base(handle)
        {
            Frame = new CGRect(0, 0, UIScreen.MainScreen.Bounds.Width, 44);
            ContentView = MakeContentView();
        }

        private UIView MakeContentView()
        {
            var content = new UIView(Bounds);
            AddSubview(content);
            return content;
        }

        public NSString ReuseIdentifier { get; internal set; }

        public UIView ContentView { get; }

        public UILabel TextLabel => textLabel ??= AddToContent(new UILabel());

        public UILabel DetailTextLabel => detailTextLabel ??= AddToContent(new UILabel());

        private T AddToContent<T>(T view)
            where T : UIView
        {
            ContentView.AddSubview(view);
            return view;
        }

        public UITableViewCellSelectionStyle SelectionStyle { get; set; } = UITableViewCellSelectionStyle.Default;

        public UIEdgeInsets SeparatorInset { get; set; }

        public bool Selected { get; set; }

        /// <summary>
        /// Stand-in addition: the table the cell was made for (set when the table dequeues or
        /// displays it).
        /// </summary>
        public UITableView TableView { get; internal set; }

        public virtual void SetSelected(bool selected, bool animated)
        {
            Selected = selected;
        }
    }

    /// <summary>
    /// A table. ReloadData asks the source for every section, row and cell (all rows count as
    /// visible) and keeps the cells, in order, in Cells. Cells come from registered classes and
    /// nibs; an identifier nothing is registered for finds the cell class registered under that
    /// name, as a storyboard's prototype cell would. A host taps a row with SelectRow.
    /// </summary>
    public class UITableView : UIScrollView
    {
        private readonly Dictionary<string, UINib> cellNibs = new Dictionary<string, UINib>();
        private readonly Dictionary<string, Type> cellClasses = new Dictionary<string, Type>();
        private readonly Dictionary<string, Stack<UITableViewCell>> reusable = new Dictionary<string, Stack<UITableViewCell>>();
        private readonly object cellsGate = new object();
        private List<KeyValuePair<NSIndexPath, UITableViewCell>> cells = new List<KeyValuePair<NSIndexPath, UITableViewCell>>();
        private int[] rowsPerSection = Array.Empty<int>();
        private NSIndexPath selectedRow;

        public UITableView()
            : this(CGRect.Empty)
        {
        }

        public UITableView(CGRect frame)
            : base(frame)
        {
        }

        public UITableView(IntPtr handle)
            : base(handle)
        {
        }

        public static nfloat AutomaticDimension => -1;

        public virtual UITableViewSource Source { get; set; }

        public nfloat RowHeight { get; set; } = 44;

        public nfloat EstimatedRowHeight { get; set; }

        public UIView TableHeaderView { get; set; }

        public UIView TableFooterView { get; set; }

        public bool AllowsSelection { get; set; } = true;

        /// <summary>
        /// Whether ReloadData has run since the table was made.
        /// </summary>
        public bool HasLoadedData { get; private set; }

        public void RegisterClassForCellReuse(Type cellType, string reuseIdentifier)
        {
            lock (reusable)
            {
                cellNibs.Remove(reuseIdentifier);
                cellClasses[reuseIdentifier] = cellType;
            }
        }

        public void RegisterClassForCellReuse(Type cellType, NSString reuseIdentifier)
        {
            RegisterClassForCellReuse(cellType, (string)reuseIdentifier);
        }

        public void RegisterNibForCellReuse(UINib nib, string reuseIdentifier)
        {
            lock (reusable)
            {
                cellClasses.Remove(reuseIdentifier);
                cellNibs[reuseIdentifier] = nib;
            }
        }

        public void RegisterNibForCellReuse(UINib nib, NSString reuseIdentifier)
        {
            RegisterNibForCellReuse(nib, (string)reuseIdentifier);
        }

        /// <summary>
        /// A reusable cell, or a new one from the registered class or nib (or the cell class
        /// registered under the identifier); null when there is none.
        /// </summary>
        public UITableViewCell DequeueReusableCell(string identifier)
        {
            if (identifier == null)
            {
                throw new ArgumentNullException(nameof(identifier));
            }

            UITableViewCell cell = null;
            UINib nib;
            Type cellClass;
            lock (reusable)
            {
                if (reusable.TryGetValue(identifier, out var pool) && pool.Count > 0)
                {
                    cell = pool.Pop();
                }

                cellNibs.TryGetValue(identifier, out nib);
                cellClasses.TryGetValue(identifier, out cellClass);
            }

            if (cell == null && nib != null)
            {
                cell = nib.Instantiate(null, null).OfType<UITableViewCell>().FirstOrDefault();
            }
            else if (cell == null && cellClass != null)
            {
                cell = (UITableViewCell)Registrar.Create(cellClass);
                Outlets.Connect(cell, cell.ContentView);
            }
            else if (cell == null)
            {
                var prototype = Registrar.FindRegistered(identifier, typeof(UITableViewCell));
                if (prototype != null)
                {
                    cell = (UITableViewCell)Registrar.Create(prototype);
                    Outlets.AwakeFromNib(cell);
                }
            }

            if (cell != null)
            {
                cell.ReuseIdentifier = new NSString(identifier);
                cell.TableView = this;
            }

            return cell;
        }

        /// <summary>
        /// As DequeueReusableCell(identifier), but like UIKit throws when nothing is registered for
        /// the identifier.
        /// </summary>
        public UITableViewCell DequeueReusableCell(string identifier, NSIndexPath indexPath)
        {
            return DequeueReusableCell(identifier)
                ?? throw new InvalidOperationException($"unable to dequeue a cell with identifier {identifier} - must register a nib or a class for the identifier or connect a prototype cell in a storyboard");
        }

        public UITableViewCell DequeueReusableCell(NSString identifier, NSIndexPath indexPath)
        {
            return DequeueReusableCell((string)identifier, indexPath);
        }

        public virtual void ReloadData()
        {
            var source = Source;
            KeyValuePair<NSIndexPath, UITableViewCell>[] previous;
            lock (cellsGate)
            {
                previous = cells.ToArray();
                cells = new List<KeyValuePair<NSIndexPath, UITableViewCell>>();
                rowsPerSection = Array.Empty<int>();
            }

            HasLoadedData = true;
            foreach (var old in previous)
            {
                old.Value.RemoveFromSuperview();
                old.Value.Selected = false;
                if (old.Value.ReuseIdentifier != null)
                {
                    lock (reusable)
                    {
                        if (!reusable.TryGetValue(old.Value.ReuseIdentifier, out var pool))
                        {
                            pool = new Stack<UITableViewCell>();
                            reusable[old.Value.ReuseIdentifier] = pool;
                        }

                        pool.Push(old.Value);
                    }
                }
            }

            if (source == null)
            {
                return;
            }

            // Every row's cell is requested during this call. UIKit asks only for the rows on
            // screen, during its next layout pass.
            var sections = Math.Max(0, (int)source.NumberOfSections(this));
            var counts = new int[sections];
            for (var section = 0; section < sections; section++)
            {
                counts[section] = Math.Max(0, (int)source.RowsInSection(this, section));
            }

            lock (cellsGate)
            {
                rowsPerSection = counts;
            }

            nfloat y = 0;
            for (var section = 0; section < sections; section++)
            {
                for (var row = 0; row < counts[section]; row++)
                {
                    var indexPath = NSIndexPath.FromRowSection(row, section);
                    var cell = source.GetCell(this, indexPath)
                        ?? throw new InvalidOperationException($"UITableView ({source.GetType().Name}) failed to obtain a cell from its dataSource for {indexPath}");
                    cell.TableView = this;
                    var height = source.GetHeightForRow(this, indexPath);
                    if (height < 0)
                    {
                        // Self-sizing rows are not measured. A negative height, such as
                        // AutomaticDimension, becomes EstimatedRowHeight, or 44 when none is set,
                        // while UIKit sizes such rows from their content. For example, with
                        // EstimatedRowHeight 60 every automatic row is 60 points high.
                        height = EstimatedRowHeight > 0 ? EstimatedRowHeight : 44;
                    }

                    cell.Frame = new CGRect(0, y, Frame.Width, height);
                    y += height;
                    AddSubview(cell);
                    lock (cellsGate)
                    {
                        cells.Add(new KeyValuePair<NSIndexPath, UITableViewCell>(indexPath, cell));
                    }

                    source.WillDisplay(this, cell, indexPath);
                }
            }

            ContentSize = new CGSize(Frame.Width, y);
        }

        public nint NumberOfSections()
        {
            lock (cellsGate)
            {
                return rowsPerSection.Length;
            }
        }

        public nint NumberOfRowsInSection(nint section)
        {
            lock (cellsGate)
            {
                return section >= 0 && section < rowsPerSection.Length ? rowsPerSection[(int)section] : 0;
            }
        }

        /// <summary>
        /// The cells made by the last ReloadData, in section and row order (all rows are visible
        /// here).
        /// </summary>
        public UITableViewCell[] VisibleCells
        {
            get
            {
                lock (cellsGate)
                {
                    return cells.Select(c => c.Value).ToArray();
                }
            }
        }

        /// <summary>
        /// For a host: the same as VisibleCells.
        /// </summary>
        public IReadOnlyList<UITableViewCell> Cells => VisibleCells;

        public UITableViewCell CellAt(NSIndexPath indexPath)
        {
            lock (cellsGate)
            {
                return cells.FirstOrDefault(c => c.Key.Equals(indexPath)).Value;
            }
        }

        public NSIndexPath IndexPathForCell(UITableViewCell cell)
        {
            lock (cellsGate)
            {
                return cells.FirstOrDefault(c => ReferenceEquals(c.Value, cell)).Key;
            }
        }

        /// <summary>
        /// For a host: the user taps the row. The table loads its rows first if it never did; the
        /// row must exist. The source's RowSelected is called (a row selected before is deselected
        /// first). False, and nothing happens, when selection is off or the table cannot be
        /// reached (it or a view above it is hidden).
        /// </summary>
        public bool SelectRow(NSIndexPath indexPath)
        {
            if (indexPath == null)
            {
                throw new ArgumentNullException(nameof(indexPath));
            }

            if (!HasLoadedData)
            {
                ReloadData();
            }

            if (indexPath.Row < 0 || indexPath.Row >= NumberOfRowsInSection(indexPath.Section))
            {
                throw new ArgumentOutOfRangeException(nameof(indexPath), $"The table has no row {indexPath} (it has {NumberOfSections()} section(s)).");
            }

            if (!AllowsSelection || !IsReachable)
            {
                return false;
            }

            var previous = selectedRow;
            if (previous != null && !previous.Equals(indexPath))
            {
                DeselectRow(previous, false);
            }

            selectedRow = indexPath;
            CellAt(indexPath)?.SetSelected(true, false);
            Source?.RowSelected(this, indexPath);
            return true;
        }

        public void DeselectRow(NSIndexPath indexPath, bool animated)
        {
            CellAt(indexPath)?.SetSelected(false, animated);
            if (selectedRow != null && selectedRow.Equals(indexPath))
            {
                selectedRow = null;
            }
        }
    }

    /// <summary>
    /// A table screen: its view is its TableView.
    /// </summary>
    public class UITableViewController : UIViewController
    {
        private UITableView tableView;

        public UITableViewController()
        {
        }

        public UITableViewController(IntPtr handle)
            : base(handle)
        {
        }

        public virtual UITableView TableView
        {
            get => tableView ??= new UITableView(UIScreen.MainScreen.Bounds);
            set => tableView = value;
        }

        public override void LoadView()
        {
            View = TableView;
        }
    }

    public enum UICollectionViewScrollDirection : long
    {
        Vertical,
    }

    [Flags]
    public enum UICollectionViewScrollPosition : ulong
    {
        Left = 1 << 3,
    }

    public class UICollectionViewLayout : NSObject
    {
    }

    public class UICollectionViewFlowLayout : UICollectionViewLayout
    {
        public UICollectionViewScrollDirection ScrollDirection { get; set; }

        public nfloat MinimumInteritemSpacing { get; set; } = 10;

        public nfloat MinimumLineSpacing { get; set; } = 10;
    }

    public class UICollectionViewSource : NSObject
    {
        public UICollectionViewSource()
        {
        }

        public UICollectionViewSource(IntPtr handle)
            : base(handle)
        {
        }

        public virtual nint NumberOfSections(UICollectionView collectionView)
        {
            return 1;
        }

        public virtual nint GetItemsCount(UICollectionView collectionView, nint section)
        {
            return 0;
        }

        public virtual UICollectionViewCell GetCell(UICollectionView collectionView, NSIndexPath indexPath)
        {
            throw new InvalidOperationException($"{GetType().Name} has items but does not override GetCell.");
        }

        public virtual void ItemSelected(UICollectionView collectionView, NSIndexPath indexPath)
        {
        }
    }

    public class UICollectionViewCell : UIView
    {
        public UICollectionViewCell()
            : this(new CGRect(0, 0, 50, 50))
        {
        }

        public UICollectionViewCell(CGRect frame)
            : base(frame)
        {
            ContentView = new UIView(Bounds);
            AddSubview(ContentView);
        }

        public UICollectionViewCell(IntPtr handle)
            : base(handle)
        {
            Frame = new CGRect(0, 0, 50, 50);
            ContentView = new UIView(Bounds);
            AddSubview(ContentView);
        }

        public UIView ContentView { get; }

        public NSString ReuseIdentifier { get; internal set; }
    }

    /// <summary>
    /// A collection: ReloadData asks the source for every section, item and cell and keeps the
    /// cells in Cells, as the table does. A host taps an item with SelectItem.
    /// </summary>
    public class UICollectionView : UIScrollView
    {
        private readonly Dictionary<string, Type> cellClasses = new Dictionary<string, Type>();
        private readonly Dictionary<string, Stack<UICollectionViewCell>> reusable = new Dictionary<string, Stack<UICollectionViewCell>>();
        private readonly object cellsGate = new object();
        private List<KeyValuePair<NSIndexPath, UICollectionViewCell>> cells = new List<KeyValuePair<NSIndexPath, UICollectionViewCell>>();
        private int[] itemsPerSection = Array.Empty<int>();

        public UICollectionView()
            : this(CGRect.Empty, null)
        {
        }

        /// <summary>
        /// The layout is dropped and may be null, and the parameterless constructor passes null.
        /// UIKit throws for a null layout.
        /// </summary>
        public UICollectionView(CGRect frame, UICollectionViewLayout layout)
            : base(frame)
        {
        }

        public UICollectionView(IntPtr handle)
            : base(handle)
        {
        }

        public virtual UICollectionViewSource Source { get; set; }

        public bool HasLoadedData { get; private set; }

        public void RegisterClassForCell(Type cellType, string reuseIdentifier)
        {
            lock (reusable)
            {
                cellClasses[reuseIdentifier] = cellType;
            }
        }

        public void RegisterClassForCell(Type cellType, NSString reuseIdentifier)
        {
            RegisterClassForCell(cellType, (string)reuseIdentifier);
        }

        public UICollectionViewCell DequeueReusableCell(string reuseIdentifier, NSIndexPath indexPath)
        {
            UICollectionViewCell cell = null;
            Type cellClass;
            lock (reusable)
            {
                if (reusable.TryGetValue(reuseIdentifier, out var pool) && pool.Count > 0)
                {
                    cell = pool.Pop();
                }

                cellClasses.TryGetValue(reuseIdentifier, out cellClass);
            }

            if (cell == null && cellClass != null)
            {
                cell = (UICollectionViewCell)Registrar.Create(cellClass);
                Outlets.Connect(cell, cell.ContentView);
            }
            else if (cell == null)
            {
                var prototype = Registrar.FindRegistered(reuseIdentifier, typeof(UICollectionViewCell));
                if (prototype != null)
                {
                    cell = (UICollectionViewCell)Registrar.Create(prototype);
                    Outlets.AwakeFromNib(cell);
                }
            }

            if (cell == null)
            {
                throw new InvalidOperationException($"could not dequeue a view of kind: UICollectionElementKindCell with identifier {reuseIdentifier} - must register a nib or a class for the identifier or connect a prototype cell in a storyboard");
            }

            cell.ReuseIdentifier = new NSString(reuseIdentifier);
            return cell;
        }

        public UICollectionViewCell DequeueReusableCell(NSString reuseIdentifier, NSIndexPath indexPath)
        {
            return DequeueReusableCell((string)reuseIdentifier, indexPath);
        }

        public virtual void ReloadData()
        {
            var source = Source;
            KeyValuePair<NSIndexPath, UICollectionViewCell>[] previous;
            lock (cellsGate)
            {
                previous = cells.ToArray();
                cells = new List<KeyValuePair<NSIndexPath, UICollectionViewCell>>();
                itemsPerSection = Array.Empty<int>();
            }

            HasLoadedData = true;
            foreach (var old in previous)
            {
                old.Value.RemoveFromSuperview();
                if (old.Value.ReuseIdentifier != null)
                {
                    lock (reusable)
                    {
                        if (!reusable.TryGetValue(old.Value.ReuseIdentifier, out var pool))
                        {
                            pool = new Stack<UICollectionViewCell>();
                            reusable[old.Value.ReuseIdentifier] = pool;
                        }

                        pool.Push(old.Value);
                    }
                }
            }

            if (source == null)
            {
                return;
            }

            var sections = Math.Max(0, (int)source.NumberOfSections(this));
            var counts = new int[sections];
            for (var section = 0; section < sections; section++)
            {
                counts[section] = Math.Max(0, (int)source.GetItemsCount(this, section));
            }

            lock (cellsGate)
            {
                itemsPerSection = counts;
            }

            for (var section = 0; section < sections; section++)
            {
                for (var item = 0; item < counts[section]; item++)
                {
                    var indexPath = NSIndexPath.FromItemSection(item, section);
                    var cell = source.GetCell(this, indexPath)
                        ?? throw new InvalidOperationException($"the collection view's data source did not return a valid cell for {indexPath}");
                    // Cells are added without frames from a layout, so each keeps the frame it was
                    // made with (50 by 50 for a default cell). UIKit places them by the
                    // collection's layout.
                    AddSubview(cell);
                    lock (cellsGate)
                    {
                        cells.Add(new KeyValuePair<NSIndexPath, UICollectionViewCell>(indexPath, cell));
                    }
                }
            }
        }

        public nint NumberOfSections()
        {
            lock (cellsGate)
            {
                return itemsPerSection.Length;
            }
        }

        public nint NumberOfItemsInSection(nint section)
        {
            lock (cellsGate)
            {
                return section >= 0 && section < itemsPerSection.Length ? itemsPerSection[(int)section] : 0;
            }
        }

        public UICollectionViewCell[] VisibleCells
        {
            get
            {
                lock (cellsGate)
                {
                    return cells.Select(c => c.Value).ToArray();
                }
            }
        }

        /// <summary>
        /// For a host: the same as VisibleCells.
        /// </summary>
        public IReadOnlyList<UICollectionViewCell> Cells => VisibleCells;

        /// <summary>
        /// Scrolls to the item, which must exist (as in UIKit, an invalid index path throws).
        /// </summary>
        public void ScrollToItem(NSIndexPath indexPath, UICollectionViewScrollPosition scrollPosition, bool animated)
        {
            if (!HasLoadedData)
            {
                ReloadData();
            }

            // Only the index path is checked, and ContentOffset is left as it was. UIKit scrolls
            // the item into view.
            if (indexPath.Section >= NumberOfSections() || indexPath.Item >= NumberOfItemsInSection(indexPath.Section))
            {
                throw new ArgumentOutOfRangeException(nameof(indexPath), $"attempt to scroll to invalid index path: {indexPath}");
            }
        }

        /// <summary>
        /// For a host: the user taps the item; the source's ItemSelected is called. False when the
        /// collection cannot be reached.
        /// </summary>
        public bool SelectItem(NSIndexPath indexPath)
        {
            if (!HasLoadedData)
            {
                ReloadData();
            }

            if (indexPath.Section >= NumberOfSections() || indexPath.Item >= NumberOfItemsInSection(indexPath.Section))
            {
                throw new ArgumentOutOfRangeException(nameof(indexPath), $"The collection has no item {indexPath}.");
            }

            if (!IsReachable)
            {
                return false;
            }

            Source?.ItemSelected(this, indexPath);
            return true;
        }
    }
}

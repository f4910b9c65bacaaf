// Stand-in for Xamarin.iOS Foundation: only the members Renbevio's iOS code uses; the device and its screen are simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ObjCRuntime;
using UIKit;

namespace Foundation
{
    /// <summary>
    /// Exposes a class to the runtime under a name; UIApplication.Main, nibs and table cell
    /// identifiers find classes by it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute()
        {
        }

        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    /// <summary>
    /// Marks a field or property that a storyboard or nib connects. When the owner loads, each
    /// outlet still null gets a new instance of its declared type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class OutletAttribute : Attribute
    {
        public OutletAttribute()
        {
        }
    }

    /// <summary>
    /// Makes a method known to the Objective-C side under a selector. Nothing calls selectors
    /// here, so it has no effect.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string selector)
        {
        }
    }

    /// <summary>
    /// Tells the linker to keep a member. Nothing is linked here, so it has no effect.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class PreserveAttribute : Attribute
    {
        public PreserveAttribute()
        {
        }

        public bool AllMembers;
    }

    /// <summary>
    /// Base of every framework object. Each instance gets a unique non-zero handle, cleared by
    /// Dispose.
    /// </summary>
    public class NSObject : IDisposable
    {
        private static long lastHandle = 0x1000;
        private IntPtr handle;

        public NSObject()
        {
            handle = NewHandle();
        }

        public NSObject(IntPtr handle)
        {
            this.handle = handle == IntPtr.Zero ? NewHandle() : handle;
        }

        internal static IntPtr NewHandle()
        {
            return new IntPtr(Interlocked.Add(ref lastHandle, 16));
        }

        public IntPtr Handle => handle;

        public Class Class => new Class(GetType());

        /// <summary>
        /// Called after the object was created from a nib and its outlets were connected.
        /// </summary>
        public virtual void AwakeFromNib()
        {
        }

        /// <summary>
        /// Queues the action on the main loop when it runs; otherwise runs it at once.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action)
        {
            MainLoop.Post(action);
        }

        /// <summary>
        /// Runs the action on the main loop and waits for it; inline on the main loop's own
        /// thread or when no main loop runs.
        /// </summary>
        public void InvokeOnMainThread(Action action)
        {
            MainLoop.Invoke(action);
        }

        /// <summary>
        /// Runs the function on the main loop, waits for it and hands back its result as a
        /// completed task.
        /// </summary>
        public Task<T> InvokeOnMainThread<T>(Func<T> func)
        {
            return Task.FromResult(MainLoop.Invoke(func));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            handle = IntPtr.Zero;
        }
    }

    public class NSString : NSObject, IEquatable<NSString>, IComparable<NSString>
    {
        private readonly string value;

        public NSString(string str)
        {
            value = str ?? string.Empty;
        }

        public static explicit operator NSString(string str) => str == null ? null : new NSString(str);

        public static implicit operator string(NSString str) => str?.value;

        public static bool operator ==(NSString l, NSString r) => ReferenceEquals(l, r) || (l is not null && l.Equals(r));

        public static bool operator !=(NSString l, NSString r) => !(l == r);

        public bool Equals(NSString other) => other is not null && string.Equals(value, other.value, StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is NSString other ? Equals(other) : obj is string s && s == value;

        public override int GetHashCode() => value.GetHashCode();

        public int CompareTo(NSString other) => string.CompareOrdinal(value, other?.value);

        public override string ToString() => value;
    }

    /// <summary>
    /// A section and row (or item). Row, Item and Section are ints so they index lists directly.
    /// </summary>
    public class NSIndexPath : NSObject, IEquatable<NSIndexPath>
    {
        private readonly int[] indexes;

        private NSIndexPath(int[] indexes)
        {
            this.indexes = indexes;
        }

        public static NSIndexPath FromRowSection(nint row, nint section)
        {
            return new NSIndexPath(new[] { (int)section, (int)row });
        }

        public static NSIndexPath FromItemSection(nint item, nint section)
        {
            return new NSIndexPath(new[] { (int)section, (int)item });
        }

        public static NSIndexPath Create(params int[] indexes)
        {
            return new NSIndexPath((int[])(indexes ?? Array.Empty<int>()).Clone());
        }

        public int Section => indexes.Length > 0 ? indexes[0] : 0;

        public int Row => indexes.Length > 1 ? indexes[1] : 0;

        public int Item => Row;

        public bool Equals(NSIndexPath other) => other != null && indexes.SequenceEqual(other.indexes);

        public override bool Equals(object obj) => Equals(obj as NSIndexPath);

        public override int GetHashCode()
        {
            var hash = 17;
            foreach (var index in indexes)
            {
                hash = (hash * 31) + index;
            }

            return hash;
        }

        public override string ToString() => "{" + string.Join(", ", indexes) + "}";
    }

    /// <summary>
    /// A plain dictionary of string keys. Notifications carry their user info in it.
    /// </summary>
    public class NSDictionary : NSObject, IEnumerable<KeyValuePair<string, object>>
    {
        private readonly Dictionary<string, object> items = new Dictionary<string, object>();

        public NSDictionary()
        {
        }

        public static NSDictionary FromObjectsAndKeys(object[] objects, object[] keys)
        {
            if (objects == null || keys == null || objects.Length != keys.Length)
            {
                throw new ArgumentException("objects and keys must have the same length");
            }

            var dictionary = new NSDictionary();
            for (var i = 0; i < keys.Length; i++)
            {
                dictionary.items[keys[i]?.ToString() ?? string.Empty] = objects[i];
            }

            return dictionary;
        }

        public object this[string key] => key != null && items.TryGetValue(key, out var value) ? value : null;

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class NSBundle : NSObject
    {
        private static readonly NSBundle Main = new NSBundle(AppContext.BaseDirectory);

        private NSBundle(string path)
        {
            BundlePath = path;
        }

        public static NSBundle MainBundle => Main;

        public string BundlePath { get; }

        /// <summary>
        /// Loads the nib of that name: creates the class registered under it, connects its
        /// outlets and calls AwakeFromNib. A failure is reported on standard error and gives no
        /// objects, since this is called from static constructors.
        /// </summary>
        public NSObject[] LoadNib(string nibName, NSObject owner, NSDictionary options)
        {
            try
            {
                return UINib.FromName(nibName, this).Instantiate(owner, options);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"nib {nibName}: {e.GetType().Name}: {e.Message}");
                return Array.Empty<NSObject>();
            }
        }

        public string PathForResource(string name, string ofType)
        {
            var file = string.IsNullOrEmpty(ofType) ? name : name + "." + ofType;
            var path = Path.Combine(BundlePath, file);
            return File.Exists(path) ? path : null;
        }

        public NSDictionary InfoDictionary
        {
            get
            {
                var entry = Assembly.GetEntryAssembly()?.GetName();
                var name = entry?.Name ?? "App";
                var version = entry?.Version ?? new Version(1, 0);
                return NSDictionary.FromObjectsAndKeys(
                    new object[] { new NSString(name), new NSString(name), new NSString(name), new NSString($"{version.Major}.{version.Minor}.{Math.Max(0, version.Build)}"), new NSString(version.ToString()) },
                    new object[] { "CFBundleName", "CFBundleDisplayName", "CFBundleIdentifier", "CFBundleShortVersionString", "CFBundleVersion" });
            }
        }

        public NSObject ObjectForInfoDictionary(string key)
        {
            return InfoDictionary[key] as NSObject;
        }

        /// <summary>
        /// The bundle holds no strings files, so each key gets the value given for a missing one.
        /// </summary>
        public string LocalizedString(string key, string value)
        {
            return value ?? key;
        }
    }

    public class NSNotification : NSObject
    {
        private NSNotification(string name, NSObject obj, NSDictionary userInfo)
        {
            Name = name;
            Object = obj;
            UserInfo = userInfo;
        }

        public static NSNotification FromName(string name, NSObject obj = null, NSDictionary userInfo = null)
        {
            return new NSNotification(name, obj, userInfo);
        }

        public string Name { get; }

        public NSObject Object { get; }

        public NSDictionary UserInfo { get; }
    }

    /// <summary>
    /// Delivers each posted notification at once, on the posting thread, to every observer of
    /// its name (or of all names), as iOS does.
    /// </summary>
    public class NSNotificationCenter : NSObject
    {
        private static readonly NSNotificationCenter Default = new NSNotificationCenter();

        private readonly object gate = new object();
        private readonly List<Observer> observers = new List<Observer>();

        private sealed class Observer : NSObject
        {
            public string Name;
            public NSObject From;
            public Action<NSNotification> Notify;
        }

        public static NSNotificationCenter DefaultCenter => Default;

        public NSObject AddObserver(NSString aName, Action<NSNotification> notify, NSObject fromObject)
        {
            if (notify == null)
            {
                throw new ArgumentNullException(nameof(notify));
            }

            var observer = new Observer { Name = aName, From = fromObject, Notify = notify };
            lock (gate)
            {
                observers.Add(observer);
            }

            return observer;
        }

        public NSObject AddObserver(NSString aName, Action<NSNotification> notify)
        {
            return AddObserver(aName, notify, null);
        }

        public void RemoveObserver(NSObject observer)
        {
            lock (gate)
            {
                observers.Remove(observer as Observer);
            }
        }

        public void PostNotificationName(string aName, NSObject anObject)
        {
            PostNotification(NSNotification.FromName(aName, anObject, null));
        }

        public void PostNotificationName(string aName, NSObject anObject, NSDictionary aUserInfo)
        {
            PostNotification(NSNotification.FromName(aName, anObject, aUserInfo));
        }

        public void PostNotification(NSNotification notification)
        {
            Observer[] targets;
            lock (gate)
            {
                targets = observers
                    .Where(o => (o.Name == null || o.Name == notification.Name) && (o.From == null || ReferenceEquals(o.From, notification.Object)))
                    .ToArray();
            }

            foreach (var target in targets)
            {
                target.Notify(notification);
            }
        }
    }

    public class NSUrl : NSObject
    {
        public NSUrl(string urlString)
        {
            AbsoluteString = urlString;
        }

        public string AbsoluteString { get; }

        public string Scheme => Uri.TryCreate(AbsoluteString, UriKind.Absolute, out var uri) ? uri.Scheme : null;

        public override string ToString() => AbsoluteString;
    }

    public class NSUrlRequest : NSObject
    {
        public NSUrlRequest(NSUrl url)
        {
            Url = url;
        }

        public static NSUrlRequest FromUrl(NSUrl url)
        {
            return new NSUrlRequest(url);
        }

        public NSUrl Url { get; protected set; }

        public string HttpMethod { get; protected set; } = "GET";

        public override string ToString() => Url?.ToString();
    }

    public class NSMutableUrlRequest : NSUrlRequest
    {
        public NSMutableUrlRequest(NSUrl url)
            : base(url)
        {
        }
    }

    /// <summary>
    /// A moment, as seconds since 1 January 2001 UTC.
    /// </summary>
    public class NSDate : NSObject, IEquatable<NSDate>
    {
        private static readonly DateTime ReferenceDate = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public NSDate()
            : this((DateTime.UtcNow - ReferenceDate).TotalSeconds)
        {
        }

        private NSDate(double secondsSinceReferenceDate)
        {
            SecondsSinceReferenceDate = secondsSinceReferenceDate;
        }

        public double SecondsSinceReferenceDate { get; }

        public static NSDate Now => new NSDate();

        public static NSDate DistantFuture => new NSDate(63113904000.0);

        public static NSDate FromTimeIntervalSinceNow(double secs) => new NSDate(Now.SecondsSinceReferenceDate + secs);

        public NSDate AddSeconds(double seconds) => new NSDate(SecondsSinceReferenceDate + seconds);

        /// <summary>
        /// The UTC moment, clamped to DateTime's range.
        /// </summary>
        public static explicit operator DateTime(NSDate date)
        {
            var max = (DateTime.MaxValue - ReferenceDate).TotalSeconds;
            var min = (DateTime.MinValue - ReferenceDate).TotalSeconds;
            if (date.SecondsSinceReferenceDate >= max)
            {
                return new DateTime(DateTime.MaxValue.Ticks, DateTimeKind.Utc);
            }

            if (date.SecondsSinceReferenceDate <= min)
            {
                return new DateTime(DateTime.MinValue.Ticks, DateTimeKind.Utc);
            }

            return ReferenceDate.AddSeconds(date.SecondsSinceReferenceDate);
        }

        /// <summary>
        /// Local times are converted to UTC; unspecified ones are taken as UTC.
        /// </summary>
        public static explicit operator NSDate(DateTime dateTime)
        {
            var utc = dateTime.Kind == DateTimeKind.Local ? dateTime.ToUniversalTime() : DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
            return new NSDate((utc - ReferenceDate).TotalSeconds);
        }

        public bool Equals(NSDate other) => other != null && SecondsSinceReferenceDate == other.SecondsSinceReferenceDate;

        public override bool Equals(object obj) => Equals(obj as NSDate);

        public override int GetHashCode() => SecondsSinceReferenceDate.GetHashCode();

        public override string ToString() => ((DateTime)this).ToString("yyyy-MM-dd HH:mm:ss +0000", CultureInfo.InvariantCulture);
    }

    public class NSTimeZone : NSObject
    {
        private NSTimeZone(TimeZoneInfo zone)
        {
            TimeZoneInfo = zone;
        }

        public static NSTimeZone SystemTimeZone => new NSTimeZone(TimeZoneInfo.Local);

        public TimeZoneInfo TimeZoneInfo { get; }

        public string Name => TimeZoneInfo.Id;

        public override string ToString() => Name;
    }

    /// <summary>
    /// A timer backed by a real timer; each tick is run on the main loop (inline on the timer
    /// thread when no main loop runs). A scheduled timer stays alive until it is invalidated.
    /// </summary>
    public class NSTimer : NSObject
    {
        private static readonly HashSet<NSTimer> Scheduled = new HashSet<NSTimer>();

        private readonly Action<NSTimer> action;
        private readonly bool repeats;
        private Timer timer;
        private volatile bool valid = true;

        private NSTimer(double seconds, bool repeats, Action<NSTimer> action)
        {
            this.repeats = repeats;
            this.action = action ?? throw new ArgumentNullException(nameof(action));
        }

        public static NSTimer CreateRepeatingScheduledTimer(double seconds, Action<NSTimer> action) => Schedule(seconds, true, action);

        private static NSTimer Schedule(double seconds, bool repeats, Action<NSTimer> action)
        {
            var nsTimer = new NSTimer(seconds, repeats, action);
            var period = TimeSpan.FromSeconds(Math.Max(seconds, 0.0001));
            lock (Scheduled)
            {
                Scheduled.Add(nsTimer);
            }

            nsTimer.timer = new Timer(_ => nsTimer.Tick(), null, period, repeats ? period : Timeout.InfiniteTimeSpan);
            return nsTimer;
        }

        private void Tick()
        {
            if (!valid)
            {
                return;
            }

            MainLoop.Post(Fire);
        }

        /// <summary>
        /// Runs the timer's action now; a one-shot timer is then invalidated.
        /// </summary>
        public void Fire()
        {
            if (!valid)
            {
                return;
            }

            if (!repeats)
            {
                Invalidate();
            }

            action(this);
        }

        public void Invalidate()
        {
            valid = false;
            timer?.Dispose();
            lock (Scheduled)
            {
                Scheduled.Remove(this);
            }
        }
    }

    public class NSData : NSObject
    {
        private readonly byte[] bytes;

        private NSData(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public static NSData FromArray(byte[] buffer)
        {
            return new NSData((byte[])(buffer ?? throw new ArgumentNullException(nameof(buffer))).Clone());
        }

        public nuint Length => (nuint)bytes.Length;

        public byte[] ToArray() => (byte[])bytes.Clone();
    }

    public class NSUuid : NSObject
    {
        private readonly Guid guid;

        public NSUuid()
            : this(Guid.NewGuid())
        {
        }

        internal NSUuid(Guid guid)
        {
            this.guid = guid;
        }

        public string AsString() => guid.ToString().ToUpperInvariant();

        public override string ToString() => AsString();
    }
}

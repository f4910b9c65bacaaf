using System;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using MvvmCross.Base;
using Renbevio.Common;

namespace Renbevio.Presentation.Reactions
{
    /// <summary>
    /// One kind of news the screens tell each other. Handlers run on the main thread: at once when
    /// the news is published there, queued otherwise.
    /// </summary>
    public class Reaction<T> : MvxMainThreadDispatchingObject where T : EventArgs
    {
        event EventHandler<T> _handlers;

        /// <summary>
        /// The handler hears the news until the returned subscription is disposed.
        /// </summary>
        public IDisposable SubscribeAsync(EventHandler<T> handler)
        {
            _handlers += handler;
            return Disposable.Create(() => UnsubscribeAsync(handler));
        }

        public void UnsubscribeAsync(EventHandler<T> handler)
        {
            _handlers -= handler;
        }

        public void Publish(object sender, T e)
        {
            InvokeOnMainThread(() => _handlers?.Invoke(sender, e));
        }
    }

    /// <summary>
    /// Whether the user client is up: true once the server has answered the map home.
    /// </summary>
    public static class UserClientState
    {
        public static Reaction<BoolEventArgs> Async { get; } = new Reaction<BoolEventArgs>();
    }

    /// <summary>
    /// A stop around changed among the favourites; the filter is the stop's id.
    /// </summary>
    public static class AroundLocations
    {
        public static Reaction<FilterEventArgs> Async { get; } = new Reaction<FilterEventArgs>();
    }

    /// <summary>
    /// A line around changed among the favourites; the filter is the line's id.
    /// </summary>
    public static class AroundLines
    {
        public static Reaction<FilterEventArgs> Async { get; } = new Reaction<FilterEventArgs>();
    }

    /// <summary>
    /// The queries the screens run on behalf of the rider, one after the other.
    /// </summary>
    public static class UIQueries
    {
        static readonly object _gate = new object();
        static Task _last = Task.CompletedTask;

        /// <summary>
        /// Runs the query once those asked for before it have run, failed or not.
        /// </summary>
        public static Task Await(Func<Task> query)
        {
            lock (_gate)
            {
                return _last = _last.ContinueWith(t => query()).Unwrap();
            }
        }
    }
}

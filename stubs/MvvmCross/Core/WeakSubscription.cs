// Stand-in for MvvmCross: MvvmCross.WeakSubscription (WeakSubscribe extension methods).
// Only the members Renbevio calls; not the real library. The handler is held strongly until the
// subscription is disposed: callers pass lambdas that nothing else keeps alive.

using System;
using System.Reflection;

namespace MvvmCross.WeakSubscription
{
    /// <summary>
    /// Detaches the handler from the event when disposed.
    /// </summary>
    public sealed class MvxEventSubscription : IDisposable
    {
        private Action _unsubscribe;

        public MvxEventSubscription(Action unsubscribe)
        {
            _unsubscribe = unsubscribe;
        }

        public void Dispose()
        {
            System.Threading.Interlocked.Exchange(ref _unsubscribe, null)?.Invoke();
        }
    }

    public static class MvxWeakSubscriptionExtensions
    {
        /// <summary>
        /// Subscribes to the public instance event called eventName (e.g. nameof(UIButton.TouchUpInside)).
        /// The event's handler type must take (object, TEventArgs or a subclass of it).
        /// </summary>
        public static MvxEventSubscription WeakSubscribe<TSource, TEventArgs>(this TSource source, string eventName, EventHandler<TEventArgs> eventHandler)
            where TSource : class
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            var eventInfo = source.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance)
                ?? throw new ArgumentException($"{source.GetType().Name} has no public event {eventName}", nameof(eventName));

            // A delegate of the event's own handler type that calls eventHandler.Invoke.
            var invoke = typeof(EventHandler<TEventArgs>).GetMethod(nameof(EventHandler<TEventArgs>.Invoke));
            var bridge = Delegate.CreateDelegate(eventInfo.EventHandlerType, eventHandler, invoke);
            eventInfo.AddEventHandler(source, bridge);
            return new MvxEventSubscription(() => eventInfo.RemoveEventHandler(source, bridge));
        }
    }
}

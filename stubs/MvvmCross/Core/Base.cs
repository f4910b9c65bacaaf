// Stand-in for MvvmCross: MvvmCross.Base (main-thread dispatching, value event args, JSON and text
// serializers). Only the members Renbevio calls; not the real library.

using System;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace MvvmCross.Base
{
    /// <summary>
    /// Runs actions on the UI thread. The platform registers one in the IoC container; without
    /// one, MvxMainThreadDispatchingObject runs actions inline on the calling thread.
    /// </summary>
    public interface IMvxMainThreadAsyncDispatcher
    {
        bool IsOnMainThread { get; }

        /// <summary>
        /// Queues the action for the main thread (or runs it at once when already there); the
        /// task completes when the action has run, and faults if it threw.
        /// </summary>
        Task ExecuteOnMainThreadAsync(Action action);
    }

    public abstract class MvxMainThreadDispatchingObject
    {
        protected IMvxMainThreadAsyncDispatcher Dispatcher
        {
            get
            {
                return Mvx.IoCProvider.TryResolve<IMvxMainThreadAsyncDispatcher>(out var dispatcher) ? dispatcher : null;
            }
        }

        /// <summary>
        /// Runs the action inline when on the main thread (or when no dispatcher is registered);
        /// otherwise queues it and returns without waiting.
        /// </summary>
        protected void InvokeOnMainThread(Action action)
        {
            var dispatcher = Dispatcher;
            if (dispatcher == null || dispatcher.IsOnMainThread)
            {
                action();
                return;
            }

            dispatcher.ExecuteOnMainThreadAsync(action).ContinueWith(
                t => Console.Error.WriteLine($"[MvvmCross] main-thread action failed: {t.Exception?.GetBaseException()}"),
                TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Like InvokeOnMainThread, but the returned task completes once the action has run.
        /// </summary>
        protected Task InvokeOnMainThreadAsync(Action action)
        {
            var dispatcher = Dispatcher;
            if (dispatcher == null || dispatcher.IsOnMainThread)
            {
                action();
                return Task.CompletedTask;
            }

            return dispatcher.ExecuteOnMainThreadAsync(action);
        }
    }

    public class MvxValueEventArgs<T> : EventArgs
    {
        public MvxValueEventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }

    public interface IMvxTextSerializer
    {
        string SerializeObject(object toSerialise);

        T DeserializeObject<T>(string inputText);
    }

    public interface IMvxJsonConverter : IMvxTextSerializer
    {
    }

    /// <summary>
    /// IMvxJsonConverter over Newtonsoft.Json with its default settings.
    /// </summary>
    public class MvxJsonConverter : IMvxJsonConverter
    {
        public string SerializeObject(object toSerialise)
        {
            return JsonConvert.SerializeObject(toSerialise);
        }

        public T DeserializeObject<T>(string inputText)
        {
            return JsonConvert.DeserializeObject<T>(inputText);
        }
    }
}

using System;
using System.Reactive.Subjects;

namespace Renbevio.Presentation.Events
{
    /// <summary>
    /// The game page's web view, handed to whoever reloads it.
    /// </summary>
    public class WebGameEvent
    {
        public WebGameEvent(object webView)
        {
            WebView = webView;
        }

        public object WebView { get; private set; }
    }

    /// <summary>
    /// Events of one kind that a view model publishes to its subscribers.
    /// </summary>
    public class EventStream<T> : IObservable<T>
    {
        readonly Subject<T> _events = new Subject<T>();

        public void Publish(T e)
        {
            _events.OnNext(e);
        }

        public IDisposable Subscribe(IObserver<T> observer)
        {
            return _events.Subscribe(observer);
        }
    }
}

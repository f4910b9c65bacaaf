// Stand-in for Xamarin.iOS WebKit: only the members Renbevio's iOS code uses; the device and its screen are simulated.
using System.Collections.Generic;
using CoreGraphics;
using Foundation;
using UIKit;

namespace WebKit
{
    /// <summary>
    /// A web view: pages are not loaded here; each request asked for is kept.
    /// </summary>
    public class WKWebView : UIView
    {
        private readonly List<NSUrlRequest> loadedRequests = new List<NSUrlRequest>();

        public WKWebView()
        {
        }

        public WKWebView(CGRect frame)
            : base(frame)
        {
        }

        public NSUrl Url { get; private set; }

        public bool IsLoading => false;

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

        public void LoadRequest(NSUrlRequest request)
        {
            Url = request?.Url;
            lock (loadedRequests)
            {
                loadedRequests.Add(request);
            }
        }

        public void Reload()
        {
            NSUrlRequest last = null;
            lock (loadedRequests)
            {
                if (loadedRequests.Count > 0)
                {
                    last = loadedRequests[loadedRequests.Count - 1];
                }
            }

            if (last != null)
            {
                LoadRequest(last);
            }
        }
    }
}

/*
 * A screen that shows a web page in a UIWebView outlet. After the view loads, it loads the address
 * that the GamingViewModel builds from URLConsts.urlGames. This class does not reload the page
 * itself: reLoadWebObject publishes a WebGameEvent carrying the web view to whatever subscribes to
 * that event through the view model.
 */
using System;
using System.Runtime.CompilerServices;
using Renbevio.Common.Constants;
using Renbevio.Presentation.Events;
using Renbevio.Presentation.ViewModels;
using Foundation;
using MvvmCross.Platforms.Ios.Views;
using UIKit;


namespace Renbevio.IOS.Views
{
    [Register ("HomeGameViewController")]
    public class HomeGameViewController : MvxViewController<GamingViewModel>
    {
        #region -- Constructors --
        public override void ViewDidLoad()
        {
            // Any exception from the base call, the navigation bar or the page load is caught and
            // only written to the console.
            try
            {
                base.ViewDidLoad();

                // hidden back button
                this.NavigationItem.BackBarButtonItem = null;
                this.NavigationController.NavigationBar.Hidden = false;
                
                // load web object
                this.loadWebObject();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Loads the web object.
        /// </summary>
        private void loadWebObject()
        {
            // The view is opaque, and ScalesPageToFit lets the loaded page be scaled to the web
            // view's size.
            this.gameWebView.Opaque = true;
            this.gameWebView.ScalesPageToFit = true;
            var requestWWW = new NSMutableUrlRequest(new NSUrl(ViewModel.GetURLRequest(URLConsts.urlGames)));
            this.gameWebView.LoadRequest(requestWWW);
        }

        public void reLoadWebObject()
        {
            // The web view itself travels in the event, so the subscriber decides how to reload
            // it.
            this.ViewModel.Events<WebGameEvent>().Publish(new WebGameEvent(this.gameWebView));
        }

        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();
        }

        #endregion

        #region -- Properties --

        [Outlet]
        UIKit.UIWebView gameWebView { get; set; }

        #endregion

        #region IMPLEMENT RELEASE CACHE MEMORY
        void ReleaseDesignerOutlets()
        {
          
        }

        #endregion
    }
}

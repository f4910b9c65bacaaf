/*
 * Bare view controller registered as HomeView with a ticker collection outlet. Loading and memory
 * warnings only call the base, the two appear overrides have empty bodies, and
 * ReleaseDesignerOutlets disposes and clears the outlet.
 */
using Foundation;
using System.CodeDom.Compiler;
using UIKit;

namespace Renbevio.IOS.Views
{
    [Register("HomeView")]
    public class HomeView : UIViewController
    {
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
        }

        public override void ViewDidAppear(bool animated)
        {

        }

        public override void ViewWillAppear(bool animated)
        {

        }

        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();
        }

        [Outlet]
        UICollectionView TickerCollection { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (TickerCollection != null)
            {
                TickerCollection.Dispose();
                TickerCollection = null;
            }
        }
    }
}

using System.Reactive;
using Renbevio.Presentation.Services;
using Renbevio.Presentation.ViewModels;
using Renbevio.IOS.Views;
using Renbevio.Presentation.Framework;
using Renbevio.Common;

using Foundation;
using UIKit;
using MvvmCross.Platforms.Ios.Views;
using MvvmCross;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.IoC;
using Renbevio.IOS.Controls;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// Table controller bound to AroundViewModel. Its lifecycle overrides only forward to the base
    /// class.
    /// </summary>
    [Register("HomeRouteViewController")]
    public class HomeRouteViewController : MvxTableViewController<AroundViewModel>
    {
        #region " Overrides "

        /// <summary>
        /// Views the did load.
        /// </summary>
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
        }

        /// <summary>
        /// Views the did appear.
        /// </summary>
        /// <param name="animated">If set to <c>true</c> animated.</param>
        public override void ViewDidAppear(bool animated)
        {


            // Keep the base call last, after any work added above it in this method.
            base.ViewDidAppear(animated);
        }
        #endregion

        #region " Methods "       

        /// <summary>
        /// Did the receive memory warning.
        /// </summary>
        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();
        }

        /// <summary>
        /// Releases the designer outlets.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
        }
        #endregion
    }
}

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
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using Renbevio.Business.Services;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// Table controller bound to AroundViewModel: the routes around, filtered as the view model
    /// filters them.
    /// </summary>
    [Register("HomeRouteViewController")]
    public class HomeRouteViewController : MvxTableViewController<AroundViewModel>
    {
        private bool _appeared;

        #region " Overrides "

        /// <summary>
        /// Views the did load.
        /// </summary>
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = "Around me";
            var source = new HomeRouteTableSource(TableView)
            {
                // A tapped route opens its details.
                SelectItem = new MvxCommand<RouteItemViewModel>(route => route.ToDetails.Execute(null))
            };
            TableView.Source = source;

            var set = this.CreateBindingSet<HomeRouteViewController, AroundViewModel>();
            set.Bind(source).To(vm => vm.FilteredItems);
            set.Apply();
        }

        /// <summary>
        /// Views the did appear.
        /// </summary>
        /// <param name="animated">If set to <c>true</c> animated.</param>
        public override void ViewDidAppear(bool animated)
        {
            // Back on screen, the list asks again for the routes around, which it does not hear of
            // while hidden.
            if (_appeared)
            {
                Mvx.IoCProvider.Resolve<IRoutesService>().RequestAround();
            }
            _appeared = true;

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

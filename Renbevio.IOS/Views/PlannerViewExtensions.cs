using System;
using MvvmCross.Binding.BindingContext;
using Renbevio.IOS.Views.Custom;
using UIKit;

namespace Renbevio.IOS.Views
{
    public static class PlannerViewExtensions
    {
        /// <summary>
        /// The binding context of the nearest view, the view itself or one it lies in, that has
        /// one (a cell for its controls); null when none has.
        /// </summary>
        public static IMvxBindingContext GetBindingContext(this UIView view)
        {
            for (var v = view; v != null; v = v.Superview)
            {
                if (v is IMvxBindingContextOwner owner)
                    return owner.BindingContext;
            }
            return null;
        }

        public static void SetViewDelegate(this SlidingUpView view, PullableViewDelegate viewDelegate)
        {
            view.TheDelegate = viewDelegate;
        }

        extension(SlidingUpView view)
        {
            public bool IsOpened => view.Opened;

            /// <summary>
            /// How much more of the panel shows when it is open than when it is closed.
            /// </summary>
            public nfloat OpenedMargin => view.Frame.Height - view.RevealedValue;
        }
    }
}

// Stand-in for MvvmCross (iOS platform): MvvmCross.Platforms.Ios.Views.Base, the lifecycle events of the
// view controllers and the adapter base class that listens to them.
// Our own small replacement, not the real library: only the members Renbevio calls.

using System;
using MvvmCross.Base;

namespace MvvmCross.Platforms.Ios.Views.Base
{
    /// <summary>
    /// Raised by MvxViewController and MvxTableViewController after the UIKit method of the same
    /// name ran; the sender is the controller, the value the animated flag.
    /// </summary>
    public interface IMvxEventSourceViewController
    {
        event EventHandler ViewDidLoadCalled;

        event EventHandler<MvxValueEventArgs<bool>> ViewWillAppearCalled;

        event EventHandler<MvxValueEventArgs<bool>> ViewDidAppearCalled;

        event EventHandler<MvxValueEventArgs<bool>> ViewWillDisappearCalled;

        event EventHandler<MvxValueEventArgs<bool>> ViewDidDisappearCalled;
    }

    /// <summary>
    /// Listens to a controller's lifecycle events from its construction on; subclasses override
    /// the handlers they need.
    /// </summary>
    public class MvxBaseViewControllerAdapter
    {
        public MvxBaseViewControllerAdapter(IMvxEventSourceViewController eventSource)
        {
            EventSource = eventSource ?? throw new ArgumentNullException(nameof(eventSource));
            eventSource.ViewDidLoadCalled += HandleViewDidLoadCalled;
            eventSource.ViewWillAppearCalled += HandleViewWillAppearCalled;
            eventSource.ViewDidAppearCalled += HandleViewDidAppearCalled;
            eventSource.ViewWillDisappearCalled += HandleViewWillDisappearCalled;
            eventSource.ViewDidDisappearCalled += HandleViewDidDisappearCalled;
        }

        protected IMvxEventSourceViewController EventSource { get; }

        public virtual void HandleViewDidLoadCalled(object sender, EventArgs e)
        {
        }

        public virtual void HandleViewWillAppearCalled(object sender, MvxValueEventArgs<bool> e)
        {
        }

        public virtual void HandleViewDidAppearCalled(object sender, MvxValueEventArgs<bool> e)
        {
        }

        public virtual void HandleViewWillDisappearCalled(object sender, MvxValueEventArgs<bool> e)
        {
        }

        public virtual void HandleViewDidDisappearCalled(object sender, MvxValueEventArgs<bool> e)
        {
        }
    }
}

using System;
using System.Reactive;
using System.Windows.Input;
using CoreAnimation;
using Foundation;
using MvvmCross.Platforms.Ios.Views.Base;
using UIKit;
using MvvmCross.Core;
using MvvmCross.Commands;
using Renbevio.Presentation;
using Renbevio.Presentation.Framework;

namespace Renbevio.IOS
{
    /// <summary>
    /// Connects MvvmCross view lifecycle events so that keyboard observers are registered only
    /// while a view is on screen.
    /// </summary>
    public class RenbevioViewControllerAdapter : MvxBaseViewControllerAdapter
    {
        public RenbevioViewControllerAdapter(IMvxEventSourceViewController eventSource) : base(eventSource)
        {
        }

        public override void HandleViewDidLoadCalled(object sender, EventArgs e)
        {
        }

        public override void HandleViewWillAppearCalled(object sender, MvvmCross.Base.MvxValueEventArgs<bool> e)
        {
        }

        /// <summary>
        /// Registration waits until the view has appeared and is paired with the unregister call in
        /// HandleViewWillDisappearCalled.
        /// </summary>
        public override void HandleViewDidAppearCalled(object sender, MvvmCross.Base.MvxValueEventArgs<bool> e)
        {
            // The cast throws InvalidCastException unless the controller implements IRenbevioView.
            var view = (IRenbevioView)sender;

            // Check if observing keyboards
            if (view.ObserveKeyboardNotifications)
            {
                // Register notifications
                RegisterForKeyboardNotifications();
            }
        }

        public override void HandleViewWillDisappearCalled(object sender, MvvmCross.Base.MvxValueEventArgs<bool> e)
        {
            // The unregister call below runs on every disappear, even for views that never
            // registered, so it must accept being called without a prior registration.
            var view = (IRenbevioView)sender;

            // Unregister Keyboard notifications
            UnregisterKeyboardNotifications();
        }

        public override void HandleViewDidDisappearCalled(object sender, MvvmCross.Base.MvxValueEventArgs<bool> e)
        {
        }

        #region [ Keyboard Observing ]

        /// <summary>
        /// Registers for keyboard notifications
        /// </summary>
        private void RegisterForKeyboardNotifications()
        {
        }

        /// <summary>
        /// Unregisters the keyboard notifications.
        /// </summary>
        private void UnregisterKeyboardNotifications()
        {
        }

        /// <summary>
        /// Raised when the keyboard did show
        /// </summary>
        private void KeyboardDidShowNotification(NSNotification notification)
        {
        }

        /// <summary>
        /// Raised when the keyboard will hide
        /// </summary>
        /// <param name="notification">Notification.</param>
        private void KeyboardWillHideNotification(NSNotification notification)
        {
        }
        #endregion
    }
}

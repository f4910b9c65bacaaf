using System;
using System.Collections.Generic;
using UIKit;

namespace Renbevio.IOS.Utils
{
    public static class UIViewControllerExtensions
    {
        /// <summary>
        /// The controller on top of this one: the end of the chain of presented controllers, and
        /// of a navigation controller the one it shows.
        /// </summary>
        public static UIViewController GetCurrentTopViewController(this UIViewController controller)
        {
            while (true)
            {
                if (controller.PresentedViewController != null)
                {
                    controller = controller.PresentedViewController;
                }
                else if (controller is UINavigationController navigation && navigation.TopViewController != null)
                {
                    controller = navigation.TopViewController;
                }
                else
                {
                    return controller;
                }
            }
        }
    }

    public static class UIViewExtensions
    {
        /// <summary>
        /// The controllers, among those of the key window, whose views this view holds.
        /// </summary>
        public static List<UIViewController> HostedViewControllers(this UIView view)
        {
            var found = new List<UIViewController>();
            var pending = new Stack<UIViewController>();
            var root = UIApplication.SharedApplication.KeyWindow?.RootViewController;
            if (root != null)
            {
                pending.Push(root);
            }

            while (pending.Count > 0)
            {
                var controller = pending.Pop();
                if (controller.IsViewLoaded && ReferenceEquals(controller.View.Superview, view))
                {
                    found.Add(controller);
                }

                foreach (var child in controller.ChildViewControllers)
                {
                    pending.Push(child);
                }
            }

            return found;
        }
    }

    /// <summary>
    /// Ready-made alerts.
    /// </summary>
    public static class View
    {
        /// <summary>
        /// An alert with a title, a text and one OK button that runs onConfirm.
        /// </summary>
        public static UIAlertController ConfirmTitleTextAlert(string title, string text, Action onConfirm)
        {
            var alert = UIAlertController.Create(title, text, UIAlertControllerStyle.Alert);
            alert.AddAction(UIAlertAction.Create("OK", UIAlertActionStyle.Default, obj => onConfirm?.Invoke()));
            return alert;
        }
    }
}

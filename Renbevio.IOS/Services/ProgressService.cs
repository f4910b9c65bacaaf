/*
 * Shows and hides one progress indicator for shared code, either by a flag or through a handle
 * whose disposal hides it. A single BindableProgress is created on first use over the root view of
 * the key window and is reused afterwards. ShowNonModal behaves the same as Show here.
 */
using System;
using System.Reactive.Disposables;
using Renbevio.Business.Services;
using Renbevio.Common.Infrastructure;
using UIKit;

namespace Renbevio.IOS.Services
{
    public class ProgressService : Renbevio.Common.Infrastructure.IProgressService
    {
        private BindableProgress _bindableProgress;

        public ProgressService()
        {
        }

        public void Show(bool show)
        {
            if (_bindableProgress == null)
            {
                // Created on the first call and kept, so later calls use the view of the root that
                // was current at that time.
                _bindableProgress = new BindableProgress(UIApplication.SharedApplication.KeyWindow.RootViewController.View);
            }

            if(show){
                UIApplication.SharedApplication.BeginInvokeOnMainThread(() => _bindableProgress.Visible = show);
            } else {
                // Hiding waits on the main thread until Visible is set, whereas showing is queued
                // and returns at once. Visible itself then queues the UI work again.
                UIApplication.SharedApplication.InvokeOnMainThread(() => _bindableProgress.Visible = show);
            }

        }

        public void ShowNonModal(bool show)
        {
            if (_bindableProgress == null)
            {
                _bindableProgress = new BindableProgress(UIApplication.SharedApplication.KeyWindow.RootViewController.View);
            }

            if (show)
            {
                UIApplication.SharedApplication.BeginInvokeOnMainThread(() => _bindableProgress.Visible = show);
            }
            else
            {
                UIApplication.SharedApplication.InvokeOnMainThread(() => _bindableProgress.Visible = show);
            }
        }

        /// <summary>
        /// Shows the progress view until the handle is disposed.
        /// </summary>
        public IDisposable Show()
        {
            Show(true);
            // Disposing the handle hides the indicator, and Rx's Disposable.Create runs that
            // action only on the first Dispose.
            return Disposable.Create(() => Show(false));
        }

        public IDisposable ShowNonModal()
        {
            ShowNonModal(true);
            return Disposable.Create(() => ShowNonModal(false));
        }
    }
}

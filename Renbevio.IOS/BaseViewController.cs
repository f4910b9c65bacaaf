using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using CoreGraphics;
using Foundation;
using UIKit;
using Renbevio.Business.Analytics;
using Renbevio.IOS.Analytics;
using Renbevio.Presentation.Framework;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using System.Runtime.CompilerServices;
using MvvmCross.Logging;
using MvvmCross.Platforms.Ios.Views;
using Renbevio.Presentation.ViewModels;
using MvvmCross.IoC;
using MvvmCross.Navigation;

namespace Renbevio.IOS
{
    public abstract class BaseViewController<TViewModel> : MvxViewController, IRenbevioView
        where TViewModel : BaseViewModel
    {
        /// <summary>
        /// Assigned nowhere in this class.
        /// </summary>
        private bool hasSomethingToDispose;

        protected BaseViewController() :
            base()
        {
            this.Initialize();
        }

        protected BaseViewController(IntPtr handle) :
            base(handle)
        {
            this.Initialize();
        }

        protected BaseViewController(string nibName, NSBundle bundle) :
            base(nibName, bundle)
        {
            this.Initialize();
        }

        /// <summary>
        /// Every constructor runs this, so the next screen's back button shows no text.
        /// </summary>
        private void Initialize()
        {
            NavigationItem.BackBarButtonItem = new UIBarButtonItem() { Title = "" };
        }

        /// <summary>
        /// Hides the base ViewModel with a typed cast, which throws if a view model of another type
        /// is attached.
        /// </summary>
        public TViewModel ViewModel => (TViewModel)base.ViewModel;

        public bool ObserveKeyboardNotifications { get; protected set; } = true;

        /// <summary>
        /// Empty; chaining the given text fields does nothing.
        /// </summary>
        protected void ChainUITextFields(params UITextField[] uiTextFields)
        {
           
        }

        /// <summary>
        /// Gives null when the view model is not a PageViewModel, while the typed property above
        /// throws instead.
        /// </summary>
        PageViewModel IRenbevioView.ViewModel => base.ViewModel as PageViewModel;
    }
}

// Stand-in for MvvmCross (iOS platform): MvvmCross.Platforms.Ios.Views, the view controllers that carry a
// view model (their binding context's DataContext) and pass the view lifecycle on to it.
// Our own small replacement, not the real library: only the members Renbevio calls.

using System;
using Foundation;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Presenters;
using MvvmCross.Platforms.Ios.Views.Base;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using UIKit;

namespace MvvmCross.Platforms.Ios.Views
{
    /// <summary>
    /// A controller the presenter can give a view model to.
    /// </summary>
    internal interface IMvxIosView
    {
        IMvxViewModel ViewModel { get; set; }
    }

    /// <summary>
    /// ViewModel is the binding context's DataContext. ViewDidLoad, ViewWillAppear, ViewDidAppear,
    /// ViewWillDisappear and ViewDidDisappear raise the matching event and then call the view
    /// model's ViewCreated, ViewAppearing, ViewAppeared, ViewDisappearing and ViewDisappeared.
    /// </summary>
    public class MvxViewController : UIViewController, IMvxEventSourceViewController, IMvxBindingContextOwner, IMvxIosView
    {
        public MvxViewController()
        {
            BindingContext = new MvxTaskBasedBindingContext();
        }

        public MvxViewController(IntPtr handle)
            : base(handle)
        {
            BindingContext = new MvxTaskBasedBindingContext();
        }

        public MvxViewController(string nibName, NSBundle bundle)
            : base(nibName, bundle)
        {
            BindingContext = new MvxTaskBasedBindingContext();
        }

        public event EventHandler ViewDidLoadCalled;

        public event EventHandler<MvxValueEventArgs<bool>> ViewWillAppearCalled;

        public event EventHandler<MvxValueEventArgs<bool>> ViewDidAppearCalled;

        public event EventHandler<MvxValueEventArgs<bool>> ViewWillDisappearCalled;

        public event EventHandler<MvxValueEventArgs<bool>> ViewDidDisappearCalled;

        public IMvxBindingContext BindingContext { get; set; }

        public IMvxViewModel ViewModel
        {
            get => BindingContext.DataContext as IMvxViewModel;
            set => BindingContext.DataContext = value;
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            ViewDidLoadCalled?.Invoke(this, EventArgs.Empty);
            ViewModel?.ViewCreated();
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            ViewWillAppearCalled?.Invoke(this, new MvxValueEventArgs<bool>(animated));
            ViewModel?.ViewAppearing();
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
            ViewDidAppearCalled?.Invoke(this, new MvxValueEventArgs<bool>(animated));
            ViewModel?.ViewAppeared();
        }

        public override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);
            ViewWillDisappearCalled?.Invoke(this, new MvxValueEventArgs<bool>(animated));
            ViewModel?.ViewDisappearing();
        }

        public override void ViewDidDisappear(bool animated)
        {
            base.ViewDidDisappear(animated);
            ViewDidDisappearCalled?.Invoke(this, new MvxValueEventArgs<bool>(animated));
            ViewModel?.ViewDisappeared();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                (BindingContext as IDisposable)?.Dispose();
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The presenter shows this controller for view models of type TViewModel.
    /// </summary>
    public class MvxViewController<TViewModel> : MvxViewController
        where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
    }

    /// <summary>
    /// A table screen (its view is its TableView) with a view model of type TViewModel, which the
    /// presenter shows for that view model; the lifecycle reaches the view model as in
    /// MvxViewController.
    /// </summary>
    public class MvxTableViewController<TViewModel> : UITableViewController, IMvxEventSourceViewController, IMvxBindingContextOwner, IMvxIosView
        where TViewModel : class, IMvxViewModel
    {
        public MvxTableViewController()
        {
            BindingContext = new MvxTaskBasedBindingContext();
        }

        public event EventHandler ViewDidLoadCalled;

        public event EventHandler<MvxValueEventArgs<bool>> ViewWillAppearCalled;

        public event EventHandler<MvxValueEventArgs<bool>> ViewDidAppearCalled;

        public event EventHandler<MvxValueEventArgs<bool>> ViewWillDisappearCalled;

        public event EventHandler<MvxValueEventArgs<bool>> ViewDidDisappearCalled;

        public IMvxBindingContext BindingContext { get; set; }

        public TViewModel ViewModel
        {
            get => (TViewModel)BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        IMvxViewModel IMvxIosView.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (TViewModel)value;
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            ViewDidLoadCalled?.Invoke(this, EventArgs.Empty);
            ViewModel?.ViewCreated();
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            ViewWillAppearCalled?.Invoke(this, new MvxValueEventArgs<bool>(animated));
            ViewModel?.ViewAppearing();
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
            ViewDidAppearCalled?.Invoke(this, new MvxValueEventArgs<bool>(animated));
            ViewModel?.ViewAppeared();
        }

        public override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);
            ViewWillDisappearCalled?.Invoke(this, new MvxValueEventArgs<bool>(animated));
            ViewModel?.ViewDisappearing();
        }

        public override void ViewDidDisappear(bool animated)
        {
            base.ViewDidDisappear(animated);
            ViewDidDisappearCalled?.Invoke(this, new MvxValueEventArgs<bool>(animated));
            ViewModel?.ViewDisappeared();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                (BindingContext as IDisposable)?.Dispose();
            }

            base.Dispose(disposing);
        }
    }

    public static class MvxCanCreateIosViewExtensions
    {
        /// <summary>
        /// Builds the view model as the navigation service does and gives its controller, not
        /// shown, for this controller to host.
        /// </summary>
        public static UIViewController CreateViewControllerFor<TViewModel>(this MvxViewController view)
            where TViewModel : IMvxViewModel
        {
            var viewModel = Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(typeof(TViewModel)).GetAwaiter().GetResult();
            return ((MvxIosViewPresenter)Mvx.IoCProvider.Resolve<IMvxViewPresenter>()).CreateViewControllerFor(viewModel);
        }
    }
}

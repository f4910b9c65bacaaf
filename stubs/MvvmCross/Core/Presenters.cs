// Stand-in for MvvmCross: MvvmCross.Presenters, reduced to the hook through which the navigation
// service hands view models to the platform. Only the members Renbevio calls; not the real library.

using MvvmCross.ViewModels;

namespace MvvmCross.Presenters
{
    /// <summary>
    /// Shows and closes the view of a view model. The platform registers one in the IoC
    /// container; the navigation service calls it on the main thread.
    /// </summary>
    public interface IMvxViewPresenter
    {
        /// <summary>
        /// Called after the view model has been constructed, prepared and initialized.
        /// </summary>
        void Show(IMvxViewModel viewModel);

        /// <summary>
        /// Returns whether a view of this view model was found and closed.
        /// </summary>
        bool Close(IMvxViewModel viewModel);
    }
}

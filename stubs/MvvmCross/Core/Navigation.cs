// Stand-in for MvvmCross: MvvmCross.Navigation (IMvxNavigationService and its implementation).
// Only the members Renbevio calls; not the real library.

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Base;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation
{
    public interface IMvxNavigationService
    {
        /// <summary>
        /// The view models navigated to and not closed yet, oldest first.
        /// </summary>
        IReadOnlyList<IMvxViewModel> OpenViewModels { get; }

        Task Navigate<TViewModel>() where TViewModel : IMvxViewModel;

        Task Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel<TParameter>;

        Task Navigate(Type viewModelType);

        /// <summary>
        /// Returns true when the view model was open.
        /// </summary>
        Task<bool> Close(IMvxViewModel viewModel);
    }

    /// <summary>
    /// Builds each view model through the loader (IoC constructor injection, Prepare, Initialize),
    /// records it and hands it to the IMvxViewPresenter on the main thread. The presenter is the
    /// one given to the constructor or, when that is null, the one registered in the IoC
    /// container at the time of the call (none registered: the view model is only recorded).
    /// </summary>
    public class MvxNavigationService : MvxMainThreadDispatchingObject, IMvxNavigationService
    {
        private readonly object _gate = new object();
        private readonly List<IMvxViewModel> _open = new List<IMvxViewModel>();
        private readonly IMvxViewPresenter _presenter;
        private readonly IMvxViewModelLoader _viewModelLoader;

        public MvxNavigationService(IMvxViewPresenter presenter, IMvxViewModelLoader viewModelLoader)
        {
            _presenter = presenter;
            _viewModelLoader = viewModelLoader ?? new MvxViewModelLoader();
        }

        public IReadOnlyList<IMvxViewModel> OpenViewModels
        {
            get
            {
                lock (_gate)
                {
                    return _open.ToArray();
                }
            }
        }

        public Task Navigate<TViewModel>() where TViewModel : IMvxViewModel
        {
            return Navigate(typeof(TViewModel));
        }

        public async Task Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel<TParameter>
        {
            var viewModel = await _viewModelLoader.LoadViewModel(typeof(TViewModel), param);
            await Show(viewModel);
        }

        public async Task Navigate(Type viewModelType)
        {
            var viewModel = await _viewModelLoader.LoadViewModel(viewModelType);
            await Show(viewModel);
        }

        public async Task<bool> Close(IMvxViewModel viewModel)
        {
            bool wasOpen;
            lock (_gate)
            {
                wasOpen = _open.Remove(viewModel);
            }

            var presenter = Presenter;
            if (presenter != null)
            {
                await InvokeOnMainThreadAsync(() => presenter.Close(viewModel));
            }

            return wasOpen;
        }

        private IMvxViewPresenter Presenter
        {
            get
            {
                if (_presenter != null)
                {
                    return _presenter;
                }

                return Mvx.IoCProvider.TryResolve<IMvxViewPresenter>(out var presenter) ? presenter : null;
            }
        }

        private async Task Show(IMvxViewModel viewModel)
        {
            lock (_gate)
            {
                _open.Add(viewModel);
            }

            var presenter = Presenter;
            if (presenter != null)
            {
                await InvokeOnMainThreadAsync(() => presenter.Show(viewModel));
            }
        }
    }
}

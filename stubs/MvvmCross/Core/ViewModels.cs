// Stand-in for MvvmCross: MvvmCross.ViewModels (view models, property-changed notification, the
// view-model loader, MvxApplication and the app start). Only the members Renbevio calls; not the
// real library.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Navigation;

namespace MvvmCross.ViewModels
{
    /// <summary>
    /// PropertyChanged is raised on the main thread: inline when already there (or when no
    /// dispatcher is registered), otherwise queued.
    /// </summary>
    public abstract class MvxNotifyPropertyChanged : MvxMainThreadDispatchingObject, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public Task RaisePropertyChanged([CallerMemberName] string whichProperty = "")
        {
            return RaisePropertyChanged(new PropertyChangedEventArgs(whichProperty));
        }

        /// <summary>
        /// Takes the name of the member at the end of the expression, e.g. () => Name or
        /// () => _stop.LstStops.
        /// </summary>
        public Task RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            if (body is not MemberExpression member)
            {
                throw new ArgumentException("The expression must name a property", nameof(property));
            }

            return RaisePropertyChanged(member.Member.Name);
        }

        public Task RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
        {
            return InvokeOnMainThreadAsync(() => PropertyChanged?.Invoke(this, changedArgs));
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged, only when the value differs.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
            {
                return false;
            }

            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
    }

    /// <summary>
    /// The lifecycle a view model goes through: Prepare and Initialize from the navigation
    /// service, the View* calls from its view.
    /// </summary>
    public interface IMvxViewModel
    {
        void ViewCreated();

        void ViewAppearing();

        void ViewAppeared();

        void ViewDisappearing();

        void ViewDisappeared();

        void ViewDestroy(bool viewFinishing = true);

        void Prepare();

        Task Initialize();
    }

    public interface IMvxViewModel<TParameter> : IMvxViewModel
    {
        void Prepare(TParameter parameter);
    }

    public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
    {
        public virtual void ViewCreated()
        {
        }

        public virtual void ViewAppearing()
        {
        }

        public virtual void ViewAppeared()
        {
        }

        public virtual void ViewDisappearing()
        {
        }

        public virtual void ViewDisappeared()
        {
        }

        public virtual void ViewDestroy(bool viewFinishing = true)
        {
        }

        public virtual void Prepare()
        {
        }

        public virtual Task Initialize()
        {
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// A view model that can navigate. It takes the navigation service from the IoC container on
    /// first use.
    /// </summary>
    public abstract class MvxNavigationViewModel : MvxViewModel
    {
        private IMvxNavigationService _navigationService;

        protected MvxNavigationViewModel()
        {
        }

        protected IMvxNavigationService NavigationService
        {
            get
            {
                return _navigationService ??= Mvx.IoCProvider.Resolve<IMvxNavigationService>();
            }
        }
    }

    /// <summary>
    /// Builds view models for the navigation service.
    /// </summary>
    public interface IMvxViewModelLoader
    {
        /// <summary>
        /// Constructs the view model through the IoC container, calls Prepare() and awaits
        /// Initialize().
        /// </summary>
        Task<IMvxViewModel> LoadViewModel(Type viewModelType);

        /// <summary>
        /// As above, with Prepare(parameter) called after Prepare().
        /// </summary>
        Task<IMvxViewModel> LoadViewModel<TParameter>(Type viewModelType, TParameter parameter);
    }

    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public Task<IMvxViewModel> LoadViewModel(Type viewModelType)
        {
            return Load(viewModelType, viewModel => { });
        }

        public Task<IMvxViewModel> LoadViewModel<TParameter>(Type viewModelType, TParameter parameter)
        {
            return Load(viewModelType, viewModel =>
            {
                if (viewModel is not IMvxViewModel<TParameter> withParameter)
                {
                    throw new ArgumentException($"{viewModelType.FullName} does not take a {typeof(TParameter).Name} parameter");
                }

                withParameter.Prepare(parameter);
            });
        }

        private static async Task<IMvxViewModel> Load(Type viewModelType, Action<IMvxViewModel> prepareWithParameter)
        {
            if (!typeof(IMvxViewModel).IsAssignableFrom(viewModelType))
            {
                throw new ArgumentException($"{viewModelType.FullName} is not a view model", nameof(viewModelType));
            }

            var viewModel = (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(viewModelType);
            viewModel.Prepare();
            prepareWithParameter(viewModel);
            await viewModel.Initialize();
            return viewModel;
        }
    }

    /// <summary>
    /// Starts the app by navigating to its first view model.
    /// </summary>
    public interface IMvxAppStart
    {
        /// <summary>
        /// Navigates to the first view model; later calls do nothing.
        /// </summary>
        Task StartAsync(object hint = null);
    }

    public class MvxAppStart<TViewModel> : IMvxAppStart
        where TViewModel : IMvxViewModel
    {
        private int _started;

        public Task StartAsync(object hint = null)
        {
            if (System.Threading.Interlocked.Exchange(ref _started, 1) != 0)
            {
                return Task.CompletedTask;
            }

            return Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<TViewModel>();
        }
    }

    /// <summary>
    /// The app's own registrations. Setup creates it and calls Initialize.
    /// </summary>
    public class MvxApplication
    {
        public virtual void Initialize()
        {
        }

        /// <summary>
        /// The creatable types of the assembly that holds the derived App class.
        /// </summary>
        protected IEnumerable<Type> CreatableTypes()
        {
            return CreatableTypes(GetType().Assembly);
        }

        protected IEnumerable<Type> CreatableTypes(Assembly assembly)
        {
            return assembly.CreatableTypes();
        }

        /// <summary>
        /// Registers the IMvxAppStart that navigates to TViewModel when started.
        /// </summary>
        protected void RegisterNavigationServiceAppStart<TViewModel>()
            where TViewModel : IMvxViewModel
        {
            Mvx.IoCProvider.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
        }
    }
}

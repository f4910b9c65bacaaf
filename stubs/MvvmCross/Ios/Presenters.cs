// Stand-in for MvvmCross (iOS platform): MvvmCross.Platforms.Ios.Presenters, the presenter that finds,
// creates and shows the view controller of each view model navigated to.
// Our own small replacement, not the real library: only what Renbevio's navigation needs.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using MvvmCross.Exceptions;
using MvvmCross.Platforms.Ios.Views;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using UIKit;

namespace MvvmCross.Platforms.Ios.Presenters
{
    /// <summary>
    /// Show finds the controller class of the view model (see FindViewControllerType), creates it,
    /// gives it the view model and shows it: the first one as the window's root inside a
    /// UINavigationController, later ones pushed onto that navigation controller (or, when the app
    /// has put another root into the window, presented over what is visible). Close takes the
    /// view model's controller away again and calls the view model's ViewDestroy. Both run on the
    /// main thread (the navigation service sees to that).
    /// </summary>
    public class MvxIosViewPresenter : IMvxViewPresenter
    {
        private static readonly string[] FrameworkPrefixes = { "System", "Microsoft.", "mscorlib", "netstandard", "xunit", "testhost", "Newtonsoft.", "MvvmCross", "Xamarin.iOS" };

        private readonly UIWindow _window;
        private readonly Assembly[] _viewAssemblies;
        private readonly Dictionary<Type, Type> _viewTypes = new Dictionary<Type, Type>();
        private readonly Dictionary<IMvxViewModel, UIViewController> _shown = new Dictionary<IMvxViewModel, UIViewController>(ReferenceEqualityComparer.Instance);
        private UINavigationController _navigation;

        /// <summary>
        /// Shows in <paramref name="window"/> (when null: the key window, else a new window made key
        /// and visible). The controllers are looked for in <paramref name="viewAssemblies"/> first,
        /// then in every other loaded assembly.
        /// </summary>
        public MvxIosViewPresenter(UIWindow window, params Assembly[] viewAssemblies)
        {
            _window = window;
            _viewAssemblies = viewAssemblies ?? Array.Empty<Assembly>();
        }

        public void Show(IMvxViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            var controller = CreateViewControllerFor(viewModel);
            _shown[viewModel] = controller;

            var window = Window;
            if (window.RootViewController == null)
            {
                _navigation = new UINavigationController(controller);
                window.RootViewController = _navigation;
            }
            else if (ReferenceEquals(window.RootViewController, _navigation))
            {
                _navigation.PushViewController(controller, true);
            }
            else
            {
                var top = window.VisibleViewController ?? window.RootViewController;
                top.PresentViewController(controller, true, null);
            }
        }

        /// <summary>
        /// The view model's controller, holding it, not shown.
        /// </summary>
        public UIViewController CreateViewControllerFor(IMvxViewModel viewModel)
        {
            var controller = CreateViewController(FindViewControllerType(viewModel.GetType()));
            ((IMvxIosView)controller).ViewModel = viewModel;
            return controller;
        }

        public bool Close(IMvxViewModel viewModel)
        {
            if (viewModel == null || !_shown.TryGetValue(viewModel, out var controller))
            {
                return false;
            }

            _shown.Remove(viewModel);
            var window = Window;
            var navigation = controller.NavigationController;
            if (navigation != null && navigation.ViewControllers.Length > 1)
            {
                if (ReferenceEquals(navigation.TopViewController, controller))
                {
                    navigation.PopViewController(true);
                }
                else
                {
                    navigation.SetViewControllers(navigation.ViewControllers.Where(c => !ReferenceEquals(c, controller)).ToArray(), true);
                }
            }
            else if (controller.PresentingViewController != null)
            {
                controller.DismissViewController(true, null);
            }
            else if (navigation != null && ReferenceEquals(window.RootViewController, navigation))
            {
                window.RootViewController = null;
                _navigation = null;
            }
            else if (ReferenceEquals(window.RootViewController, controller))
            {
                window.RootViewController = null;
            }
            else
            {
                return false;
            }

            viewModel.ViewDestroy(true);
            return true;
        }

        private UIWindow Window
        {
            get
            {
                var window = _window ?? UIApplication.SharedApplication.KeyWindow;
                if (window == null)
                {
                    window = new UIWindow(UIScreen.MainScreen.Bounds);
                    window.MakeKeyAndVisible();
                }

                return window;
            }
        }

        /// <summary>
        /// The controller class for the view model type: a concrete MvxViewController or
        /// MvxTableViewController one of whose generic base classes (MvxViewController&lt;T&gt;,
        /// MvxTableViewController&lt;T&gt;, or the app's own generic base) has the view model type as
        /// argument; failing that, one named as the view model with "ViewModel" replaced by
        /// "ViewController" or "View". Throws MvxException when there is none.
        /// </summary>
        protected virtual Type FindViewControllerType(Type viewModelType)
        {
            lock (_viewTypes)
            {
                if (_viewTypes.TryGetValue(viewModelType, out var known))
                {
                    return known;
                }
            }

            var candidates = ViewTypes().ToArray();
            var found = candidates.FirstOrDefault(t => HasGenericBaseFor(t, viewModelType));
            if (found == null)
            {
                var name = viewModelType.Name.EndsWith("ViewModel", StringComparison.Ordinal)
                    ? viewModelType.Name.Substring(0, viewModelType.Name.Length - "ViewModel".Length)
                    : viewModelType.Name;
                found = candidates.FirstOrDefault(t => t.Name == name + "ViewController")
                    ?? candidates.FirstOrDefault(t => t.Name == name + "View");
            }

            if (found == null)
            {
                throw new MvxException(
                    $"No view controller for {viewModelType.FullName}: no class derives from MvxViewController<{viewModelType.Name}> or MvxTableViewController<{viewModelType.Name}>, "
                    + $"and no MvxViewController is named after it with 'View' or 'ViewController'.");
            }

            lock (_viewTypes)
            {
                _viewTypes[viewModelType] = found;
            }

            return found;
        }

        /// <summary>
        /// Through its parameterless constructor (public or not), else its (IntPtr) one.
        /// </summary>
        protected virtual UIViewController CreateViewController(Type viewControllerType)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            try
            {
                var plain = viewControllerType.GetConstructor(flags, null, Type.EmptyTypes, null);
                if (plain != null)
                {
                    return (UIViewController)plain.Invoke(null);
                }

                var handle = viewControllerType.GetConstructor(flags, null, new[] { typeof(IntPtr) }, null);
                if (handle != null)
                {
                    return (UIViewController)handle.Invoke(new object[] { IntPtr.Zero });
                }
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }

            throw new MvxException($"{viewControllerType.FullName} has no parameterless or (IntPtr) constructor");
        }

        private static bool HasGenericBaseFor(Type controllerType, Type viewModelType)
        {
            for (var t = controllerType.BaseType; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericArguments().Contains(viewModelType))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Concrete controller classes that take a view model, from the given assemblies first, then
        /// from the other loaded ones, each assembly's in name order.
        /// </summary>
        private IEnumerable<Type> ViewTypes()
        {
            var assemblies = _viewAssemblies
                .Concat(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && !IsFramework(a)).OrderBy(a => a.FullName, StringComparer.Ordinal))
                .Distinct();
            foreach (var assembly in assemblies)
            {
                foreach (var type in TypesOf(assembly).OrderBy(t => t.FullName, StringComparer.Ordinal))
                {
                    if (!type.IsAbstract && !type.ContainsGenericParameters
                        && typeof(UIViewController).IsAssignableFrom(type) && typeof(IMvxIosView).IsAssignableFrom(type))
                    {
                        yield return type;
                    }
                }
            }
        }

        private static bool IsFramework(Assembly assembly)
        {
            var name = assembly.GetName().Name ?? string.Empty;
            return FrameworkPrefixes.Any(prefix => name.StartsWith(prefix, StringComparison.Ordinal));
        }

        private static IEnumerable<Type> TypesOf(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }
}

// Stand-in for MvvmCross: the platform-neutral part of the setup (MvvmCross.Core.MvxSetup), which
// the iOS setup builds on. Only the members Renbevio calls; not the real library.

using System.IO;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin;
using MvvmCross.Plugin.File;
using MvvmCross.Plugin.WebBrowser;
using MvvmCross.ViewModels;

namespace MvvmCross.Core
{
    /// <summary>
    /// Initialize runs, in this order: a fresh IoC container, RegisterDefaultServices,
    /// InitializeFirstChance, LoadPlugins, the App's creation (registered as MvxApplication) and
    /// its Initialize, InitializeLastChance. Starting the app is left to the caller:
    /// Mvx.IoCProvider.Resolve&lt;IMvxAppStart&gt;().StartAsync().
    /// </summary>
    public abstract class MvxSetup
    {
        public MvxApplication App { get; private set; }

        public bool IsInitialized { get; private set; }

        public virtual void Initialize()
        {
            Mvx.IoCProvider = new MvxIoCContainer();
            RegisterDefaultServices();
            InitializeFirstChance();
            LoadPlugins(Mvx.IoCProvider.Resolve<IMvxPluginManager>());

            App = CreateApp();
            Mvx.IoCProvider.RegisterSingleton(App);
            App.Initialize();

            InitializeLastChance();
            IsInitialized = true;
        }

        /// <summary>
        /// Log provider and log, JSON converter, file store, web browser task, plugin manager,
        /// view-model loader and navigation service. A platform adds its main-thread dispatcher
        /// (IMvxMainThreadAsyncDispatcher) and presenter (IMvxViewPresenter) by overriding this.
        /// </summary>
        protected virtual void RegisterDefaultServices()
        {
            var ioc = Mvx.IoCProvider;

            var logProvider = new MvxConsoleLogProvider();
            ioc.RegisterSingleton<IMvxLogProvider>(logProvider);
            ioc.RegisterSingleton(logProvider.GetLogFor("Mvx"));

            var jsonConverter = new MvxJsonConverter();
            ioc.RegisterSingleton<IMvxJsonConverter>(jsonConverter);
            ioc.RegisterSingleton<IMvxTextSerializer>(jsonConverter);

            ioc.RegisterSingleton(CreateFileStore());
            ioc.RegisterSingleton<IMvxWebBrowserTask>(new MvxWebBrowserTask());
            ioc.RegisterSingleton<IMvxPluginManager>(new MvxPluginManager());

            var viewModelLoader = new MvxViewModelLoader();
            ioc.RegisterSingleton<IMvxViewModelLoader>(viewModelLoader);
            ioc.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(null, viewModelLoader));
        }

        /// <summary>
        /// By default rooted at "Renbevio" in the temporary folder.
        /// </summary>
        protected virtual IMvxFileStore CreateFileStore()
        {
            return new MvxFileStore(Path.Combine(Path.GetTempPath(), "Renbevio"));
        }

        protected virtual void InitializeFirstChance()
        {
        }

        public virtual void LoadPlugins(IMvxPluginManager pluginManager)
        {
        }

        protected virtual void InitializeLastChance()
        {
        }

        protected abstract MvxApplication CreateApp();
    }

    public class MvxSetup<TApplication> : MvxSetup
        where TApplication : MvxApplication, new()
    {
        protected override MvxApplication CreateApp()
        {
            return new TApplication();
        }
    }
}

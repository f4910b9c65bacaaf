using System.Resources;
using Renbevio.Presentation.ViewModels;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Localization;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Renbevio.Presentation
{
    public class App : MvxApplication
    {
        public enum AppType
        {
            Renbevio,
            Monitoring
        }

        public AppType AType { get; private set; }

        public override void Initialize()
        {
            // Every concrete type in this assembly whose name ends in "Service" is registered
            // under its interfaces, created on first resolve and then shared.
            CreatableTypes()
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            // navigate to the initial ViewModel
            RegisterNavigationServiceAppStart<LoginViewModel>();
        }
    }
}

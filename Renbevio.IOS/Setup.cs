using System;
using Renbevio.Business.BP;
using Renbevio.Business.Common.ExceptionHandling;
using Renbevio.Business.Common.TechnicalServices;
using Renbevio.Common.Infrastructure;
using Renbevio.Business.Services;
using Renbevio.IOS.Infrastructure;
using Renbevio.IOS.Infrastructure.LocationServices;
using Renbevio.Business.Services.LocationService;
using Renbevio.IOS.Analytics;
using Renbevio.Business.Analytics;
using Renbevio.IOS.Background;
using Renbevio.IOS.Services;
using Renbevio.IOS.Services.CustomCaching;
using Renbevio.IOS.Views;
using Renbevio.Presentation.Framework;
using Renbevio.Presentation.Services.Localization;
using MvvmCross;
using MvvmCross.Converters;
using MvvmCross.Exceptions;
using MvvmCross.Plugin;
using MvvmCross.Platforms.Ios.Core;
using MvvmCross.Platforms.Ios.Presenters;
using MvvmCross.Platforms.Ios.Views;
using MvvmCross.Presenters;
using Newtonsoft.Json;
using UIKit;
using MvvmCross.ViewModels;
using Renbevio.Presentation.ViewModels;
using Renbevio.IOS.ViewModels;
using Renbevio.IOS.Views.BaseViews;
using Renbevio.IOS.Services.Cache;
using Renbevio.IOS.Background.UserLocalization;

namespace Renbevio.IOS
{
    public class Setup : MvxIosSetup<Presentation.App>
    {
        protected override void InitializeFirstChance()
        {
            // These are constructed right away, so each constructor runs now and any dependency it
            // resolves must already be registered above it.
            Mvx.IoCProvider.ConstructAndRegisterSingleton<ILocalizationService, LanguageService>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<ICacheStatus, CacheStatus>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IUserLocalizationBackground, UserLocalizationBackground>();
            // This repeats the ILocalizationService registration above, so a second singleton
            // instance is constructed and replaces the first.
            Mvx.IoCProvider.ConstructAndRegisterSingleton<ILocalizationService, LanguageService>();
            // RegisterType gives a new MemoryDataCacheService on every resolve, so memory-cached
            // data is not shared between callers.
            Mvx.IoCProvider.RegisterType<IDataCacheService, MemoryDataCacheService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IEnvironmentService>(()=>new EnvironmentService());
            // Its base constructor resolves IEnvironmentService, so it comes after it.
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IAnalyticsService, TouchAnalyticsService>();
            // The factory builds SettingsService from the IoC on the first ISettingsService resolve,
            // once the App has registered the services it takes.
            Mvx.IoCProvider.RegisterSingleton<ISettingsService>(()=>Mvx.IoCProvider.IoCConstruct<SettingsService>());
            
            // Lazy, so this body first runs on the first IDataManager resolve, which happens in
            // InitializeLastChance.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDataManager>((() => 
            {
                var serv = Mvx.IoCProvider.Resolve<IUserService>();
                // Blocks the calling thread until the settings load finishes; IUserService must be
                // registered by then, and serv is used here before the null check below.
                var settings = serv.GetLastSettingsAsync().GetAwaiter().GetResult();
                // An empty iso code is passed on when no settings exist yet; InitializeLastChance
                // then overwrites it through SetIsoCode.
                var isocode = "";
                if (serv != null && settings != null)
                {
                    isocode = settings.AddressLang;
                }
                return new JsonFileDataManager(Mvx.IoCProvider.Resolve<ILocalizationService>(), isocode);
            }));

            // Registrations after this line happen after MvvmCross's own first-chance setup.
            base.InitializeFirstChance();
            // The device's own services, which the business services and screens resolve.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IFileManager, FileManager>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMessageService, MessageService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILanguageService, LanguageService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMapService, MapService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IImageManager, ImageManager>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IProgressService, ProgressService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<Renbevio.IOS.Utils.IUtilService, Renbevio.IOS.Utils.UtilService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPickerService, PickerService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISerializer, Renbevio.IOS.Infrastructure.JsonSerializer>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<Renbevio.Common.ITextToSpeechService, IOSTextToSpeechService>();
            Mvx.IoCProvider.RegisterSingleton(new LocationServiceSettings());
            Mvx.IoCProvider.ConstructAndRegisterSingleton<ILocationService, LocationService>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<ISupportBackgroundService, SupportBackgroundService>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IRatingService, PDRatingService>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IExceptionHandler, ExceptionHandler>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IDeviceService, IOSDeviceService>();
        }

        protected override void InitializeLastChance()
        {
            base.InitializeLastChance();

            // Resolving here forces construction of these singletons at startup instead of on
            // first use.
            Mvx.IoCProvider.Resolve<IAnalyticsService>();
            // This first resolve of IDataManager triggers the lazy factory above, then replaces
            // its iso code with the localization service's one.
            Mvx.IoCProvider.Resolve<IDataManager>().SetIsoCode(Mvx.IoCProvider.Resolve<ILocalizationService>().GetIsoCode());
            Mvx.IoCProvider.Resolve<ILocationService>();
            Mvx.IoCProvider.Resolve<ISupportBackgroundService>();
            Mvx.IoCProvider.Resolve<IRatingService>(); 
            Mvx.IoCProvider.Resolve<ISettingsService>();
        }

        public override void LoadPlugins(IMvxPluginManager pluginManager)
        {
            base.LoadPlugins(pluginManager);
        }
    }

    public static class UIViewExtensions
    {
        /// <summary>
        /// Only direct subviews are visited; deeper descendants keep first-responder status.
        /// </summary>
        [Obsolete("Use View.EndEditing(force:true|false) instead")]
        public static void ResignFirstResponderOnSubviews(this UIView thisView)
        {
            foreach (UIView uiView in thisView.Subviews)
            {
                uiView.ResignFirstResponder();
            }
        }
    }
}

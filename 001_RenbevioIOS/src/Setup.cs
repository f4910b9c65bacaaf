using System;
using Renbevio.Business.BP;
using Renbevio.Business.Common.ExceptionHandling;
using Renbevio.Business.Common.TechnicalServices;
using Renbevio.Business.Hacon;
using Renbevio.Common.Infrastructure;
using Renbevio.Data.Cache;
using Renbevio.Data.Common.Engine;
using Renbevio.Data.Repositorying;
using Renbevio.IOS.Analytics;
using Renbevio.IOS.Background;
using Renbevio.IOS.Services;
using Renbevio.IOS.Services.CustomCaching;
using Renbevio.IOS.Views;
using Renbevio.Presentation.Converters;
using Renbevio.Presentation.Framework;
using Renbevio.Presentation.Framework.Platform;
using Renbevio.Presentation.Platform;
using Renbevio.Presentation.Services;
using Renbevio.Presentation.Services.Localization;
using MvvmCross;
using MvvmCross.Converters;
using MvvmCross.Exceptions;
using MvvmCross.Plugin;
using MvvmCross.Plugin.Color.Platforms.Ios;
using MvvmCross.Plugin.Visibility;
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
using Renbevio.IOS.Views.Controllers;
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
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IAnalyticsService, TouchAnalyticsService>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<ILocalizationService, OnlineLocalizationService>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<ICacheStatus, CacheStatus>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IUserLocalizationBackground, UserLocalizationBackground>();
            // This repeats the ILocalizationService registration above, so a second singleton
            // instance is constructed and replaces the first.
            Mvx.IoCProvider.ConstructAndRegisterSingleton<ILocalizationService, OnlineLocalizationService>();
            // RegisterType gives a new MemoryDataCacheService on every resolve, so memory-cached
            // data is not shared between callers.
            Mvx.IoCProvider.RegisterType<IDataCacheService, MemoryDataCacheService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IEnvironmentService>(()=>new IOSEnvironment());
            // The factory resolves IEnvironmentService, so IOSEnvironment must stay registered
            // before the first ISettingService resolve.
            Mvx.IoCProvider.RegisterSingleton<ISettingService>(()=>new SettingsService(Mvx.IoCProvider.Resolve<IEnvironmentService>()));
            
            // Lazy, so this body first runs on the first IDataManager resolve, which happens in
            // InitializeLastChance.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDataManager>((() => 
            {
                var serv = Mvx.IoCProvider.Resolve<IUserService>();
                // Blocks the calling thread until the settings load finishes; IUserService must be
                // registered by then, and serv is used here before the null check below.
                var lang = serv.GetLastSettingsAsync().GetAwaiter().GetResult();
                // An empty iso code is passed on when no settings exist yet; InitializeLastChance
                // then overwrites it through SetIsoCode.
                var isocode = "";
                if (serv != null && lang != null)
                {
                    isocode = lang.AddressLang;
                }
                return new JsonFileDataManager(Mvx.IoCProvider.Resolve<ILocalizationService>(), isocode);
            }));

            // Registrations after this line happen after MvvmCross's own first-chance setup.
            base.InitializeFirstChance();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IBusLocationService, BusLocationService>();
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
            Mvx.IoCProvider.Resolve<IBusLocationService>();
            Mvx.IoCProvider.Resolve<ISupportBackgroundService>();
            Mvx.IoCProvider.Resolve<IRatingService>(); 
            Mvx.IoCProvider.Resolve<ISettingService>();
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

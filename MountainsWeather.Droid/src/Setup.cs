/*
 * Configures the MvvmCross Android startup for App. It runs the base setup steps first, then adds
 * its own entries: the RecyclerView assembly for layout inflation, three platform services as
 * singletons, a TintColor binding for ImageView, a Language value converter, and Serilog-backed
 * logging. MvvmCross calls these overrides during startup, before any view or view model in the
 * other files exists.
 */
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Android.Widget;
using MountainsWeather.Core;
using MountainsWeather.Core.Services;
using MountainsWeather.Droid.Bindings;
using MountainsWeather.Droid.Services;
using MvvmCross;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.IoC;
using MvvmCross.Localization;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Plugin.Color.Platforms.Android;
using Serilog;
using Serilog.Extensions.Logging;

namespace MountainsWeather.Droid
{
    public class Setup : MvxAndroidSetup<App>
    {
        protected override IEnumerable<Assembly> AndroidViewAssemblies
        {
            get
            {
                // Copies the base list and adds the assembly that holds MvxRecyclerView, so that
                // layouts naming that view type can be resolved by MvvmCross when it inflates
                // them.
                var ret = new List<Assembly>(base.AndroidViewAssemblies);
                ret.Add(typeof(MvxRecyclerView).Assembly);
                return ret;
            }
        }

        protected override void InitializeFirstChance(IMvxIoCProvider iocProvider)
        {
            base.InitializeFirstChance(iocProvider);
            // Each service is registered as one ready-made instance after the base setup has run,
            // so every later resolve of the interface returns that same object.
            Mvx.IoCProvider.RegisterSingleton<IFirebaseAnalyticsService>(new FirebaseAnalyticsService());
            Mvx.IoCProvider.RegisterSingleton<IPopupService>(new PopupService());
            Mvx.IoCProvider.RegisterSingleton<IHelperService>(new HelperService());
        }

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            base.FillTargetFactories(registry);
            // Lets a layout bind "TintColor" on an ImageView, handled by a
            // TintColorMvxTargetBinding made for each bound view.
            registry.RegisterCustomBindingFactory<ImageView>("TintColor", view => new TintColorMvxTargetBinding(view));
        }

        protected override void FillValueConverters(IMvxValueConverterRegistry registry)
        {
            base.FillValueConverters(registry);
            // AddOrOverwrite replaces any converter already registered under "Language" instead of
            // failing on the duplicate name.
            registry.AddOrOverwrite("Language", new MvxLanguageConverter());
        }


        protected override Microsoft.Extensions.Logging.ILoggerProvider CreateLogProvider()
        {
            return new SerilogLoggerProvider();
        }

        protected override Microsoft.Extensions.Logging.ILoggerFactory CreateLogFactory()
        {
            // The global Serilog logger is set, with Debug as its lowest level, before the factory
            // is returned.
            Log.Logger = new LoggerConfiguration().MinimumLevel.Debug().CreateLogger();
            return new SerilogLoggerFactory();
        }
    }
}

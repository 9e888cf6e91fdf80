// Stand-in for MvvmCross's Android platform (MvvmCross, MvvmCross.DroidX.*): application and setup,
// activities and fragments with their view models, and the presenter that shows a view model's view.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Microsoft.Extensions.Logging;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.Plugin.Color.Platforms.Android;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using StandIn;

namespace MvvmCross.Platforms.Android.Core
{
    public abstract class MvxAndroidSetup
    {
        internal abstract void Initialize();
    }

    /// <summary>Runs once per launch: logging, IoC, services, navigation and presenter, the app, converters and bindings.</summary>
    public abstract class MvxAndroidSetup<TApplication> : MvxAndroidSetup where TApplication : MvxApplication, new()
    {
        protected virtual IEnumerable<Assembly> AndroidViewAssemblies => new[] { typeof(View).Assembly, GetType().Assembly };

        protected virtual void InitializeFirstChance(IMvxIoCProvider iocProvider)
        {
        }

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
        }

        /// <summary>The Color plugin's NativeColor, and each converter class of the app under its name less "ValueConverter", else less "Converter".</summary>
        protected virtual void FillValueConverters(IMvxValueConverterRegistry registry)
        {
            registry.AddOrOverwrite("NativeColor", new MvxNativeColorValueConverter());
            foreach (var type in new[] { GetType().Assembly, typeof(TApplication).Assembly }.SelectMany(a => a.GetTypes())
                .Where(t => !t.IsAbstract && typeof(IMvxValueConverter).IsAssignableFrom(t) && t.Name.EndsWith("Converter")))
            {
                var suffix = type.Name.EndsWith("ValueConverter") ? "ValueConverter" : "Converter";
                registry.AddOrOverwrite(type.Name.Substring(0, type.Name.Length - suffix.Length), (IMvxValueConverter)Activator.CreateInstance(type));
            }
        }

        protected abstract ILoggerProvider CreateLogProvider();

        protected abstract ILoggerFactory CreateLogFactory();

        internal override void Initialize()
        {
            var logFactory = CreateLogFactory();
            CreateLogProvider();
            var ioc = new MvxIoCContainer();
            Mvx.IoCProvider = ioc;
            ioc.RegisterSingleton(logFactory);
            InitializeFirstChance(ioc);
            ioc.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService());
            ioc.RegisterSingleton<IMvxViewPresenter>(new MvxAndroidViewPresenter(GetType().Assembly));
            new TApplication().Initialize();
            var converters = new MvxValueConverterRegistry();
            FillValueConverters(converters);
            ioc.RegisterSingleton<IMvxValueConverterRegistry>(converters);
            var targets = new MvxTargetBindingFactoryRegistry();
            FillTargetFactories(targets);
            ioc.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(targets);
            MvxLayoutInflater.ViewAssemblies = AndroidViewAssemblies.ToList();
        }
    }

    public abstract class MvxAndroidApplication : Application
    {
        private bool isSetUp;

        internal abstract MvxAndroidSetup CreateSetup();

        internal void EnsureSetup()
        {
            if (!isSetUp)
                CreateSetup().Initialize();
            isSetUp = true;
        }
    }

    public abstract class MvxAndroidApplication<TMvxAndroidSetup, TApplication> : MvxAndroidApplication
        where TMvxAndroidSetup : MvxAndroidSetup<TApplication>, new()
        where TApplication : MvxApplication, new()
    {
        internal override MvxAndroidSetup CreateSetup() => new TMvxAndroidSetup();
    }
}

namespace MvvmCross.Platforms.Android.Views
{
    /// <summary>An activity with its view model: set before OnCreate, ViewCreated on create, ViewDestroy on destroy.</summary>
    public abstract class MvxActivity : AppCompatActivity
    {
        public IMvxViewModel ViewModel { get; set; }

        /// <summary>
        /// Only create and destroy reach the view model in this stub; MvvmCross's activity also
        /// calls ViewAppearing, ViewAppeared, ViewDisappearing and ViewDisappeared around resume
        /// and pause.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ViewModel?.ViewCreated();
        }

        protected override void OnDestroy()
        {
            ViewModel?.ViewDestroy(IsFinishing);
            base.OnDestroy();
        }

        public override void SetContentView(int layoutResID) => SetContentView(MvxLayoutInflater.Inflate(layoutResID, ViewModel));
    }

    public abstract class MvxActivity<TViewModel> : MvxActivity where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
    }

    /// <summary>Shows its layout, runs the setup and starts the app's first view model.</summary>
    public abstract class MvxSplashScreenActivity : MvxActivity
    {
        private readonly int resourceId;

        protected MvxSplashScreenActivity(int resourceId) => this.resourceId = resourceId;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(resourceId);
            ((Core.MvxAndroidApplication)Device.Current.App).EnsureSetup();
            Mvx.IoCProvider.Resolve<IMvxAppStart>().Start();
        }
    }
}

namespace MvvmCross.Platforms.Android.Views.Fragments
{
    public abstract class MvxFragment : Fragment
    {
        public IMvxViewModel ViewModel { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ViewModel?.ViewCreated();
        }

        /// <summary>
        /// This stub never calls ViewAppearing in OnStart or ViewDisappearing in OnPause, unlike
        /// MvvmCross's fragment.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            ViewModel?.ViewAppeared();
        }

        public override void OnStop()
        {
            base.OnStop();
            ViewModel?.ViewDisappeared();
        }

        public override void OnDestroy()
        {
            ViewModel?.ViewDestroy();
            base.OnDestroy();
        }
    }
}

namespace MvvmCross.Platforms.Android.Binding.BindingContext
{
    /// <summary>
    /// BindingInflate ignores viewGroup in this stub; MvvmCross inflates into it as the parent
    /// without attaching, so the root view takes its layout parameters from it.
    /// </summary>
    public static class MvxBindingContextExtensions
    {
        /// <summary>Inflates a layout with its bindings to the fragment's view model.</summary>
        public static View BindingInflate(this MvxFragment fragment, int resourceId, ViewGroup viewGroup)
            => MvxLayoutInflater.Inflate(resourceId, fragment.ViewModel);
    }
}

namespace MvvmCross.Platforms.Android.Presenters.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class MvxFragmentPresentationAttribute : Attribute
    {
        public MvxFragmentPresentationAttribute(Type activityHostViewModelType, int fragmentContentId, bool addToBackStack = false)
        {
            ActivityHostViewModelType = activityHostViewModelType;
            FragmentContentId = fragmentContentId;
            AddToBackStack = addToBackStack;
        }

        public Type ActivityHostViewModelType { get; }

        public int FragmentContentId { get; }

        public bool AddToBackStack { get; }
    }
}

namespace MvvmCross.Platforms.Android.Presenters
{
    /// <summary>
    /// Finds a view model's view by the type of the view's ViewModel property: an activity is started;
    /// a fragment replaces the one in its host activity's container, the host started first when not on top.
    /// </summary>
    public class MvxAndroidViewPresenter : IMvxViewPresenter
    {
        private readonly Assembly viewAssembly;

        public MvxAndroidViewPresenter(Assembly viewAssembly) => this.viewAssembly = viewAssembly;

        public void Show(IMvxViewModel viewModel)
        {
            var viewType = ViewFor(viewModel.GetType());
            var presentation = viewType.GetCustomAttribute<MvxFragmentPresentationAttribute>();
            if (presentation == null)
            {
                Device.Current.StartActivity(viewType, viewModel);
                return;
            }
            var hostType = ViewFor(presentation.ActivityHostViewModelType);
            var host = Device.Current.Top;
            if (host?.GetType() != hostType)
            {
                var hostViewModel = (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(presentation.ActivityHostViewModelType);
                hostViewModel.Prepare();
                hostViewModel.Initialize().Wait();
                host = Device.Current.StartActivity(hostType, hostViewModel);
            }
            var fragment = (MvxFragment)Activator.CreateInstance(viewType);
            fragment.ViewModel = viewModel;
            ((FragmentActivity)host).SupportFragmentManager.Replace(presentation.FragmentContentId, fragment, presentation.AddToBackStack);
        }

        /// <summary>
        /// A view is found here only by a ViewModel property of exactly this type; MvvmCross's view
        /// lookup also matches views by naming convention.
        /// </summary>
        private Type ViewFor(Type viewModelType)
            => viewAssembly.GetTypes().First(t => !t.IsAbstract
                && (typeof(MvxActivity).IsAssignableFrom(t) || typeof(MvxFragment).IsAssignableFrom(t))
                && t.GetProperties().Any(p => p.Name == "ViewModel" && p.PropertyType == viewModelType));
    }
}

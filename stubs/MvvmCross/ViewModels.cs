// Stand-in for MvvmCross's view model types, app start and navigation service.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCross.Presenters;

namespace MvvmCross.ViewModels
{
    /// <summary>
    /// This interface has no ViewAppearing or ViewDisappearing, which MvvmCross's view models have
    /// alongside these calls.
    /// </summary>
    public interface IMvxViewModel
    {
        void Prepare();
        Task Initialize();
        void ViewCreated();
        void ViewAppeared();
        void ViewDisappeared();
        void ViewDestroy(bool viewFinishing = true);
    }

    public interface IMvxViewModel<TParameter> : IMvxViewModel
    {
        void Prepare(TParameter parameter);
    }

    public abstract class MvxViewModel : IMvxViewModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void Prepare()
        {
        }

        public virtual Task Initialize() => Task.CompletedTask;

        public virtual void ViewCreated()
        {
        }

        public virtual void ViewAppeared()
        {
        }

        public virtual void ViewDisappeared()
        {
        }

        public virtual void ViewDestroy(bool viewFinishing = true)
        {
        }

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }

    public abstract class MvxNavigationViewModel : MvxViewModel
    {
        protected MvxNavigationViewModel(ILoggerFactory logFactory, IMvxNavigationService navigationService)
        {
            LoggerFactory = logFactory;
            NavigationService = navigationService;
        }

        protected ILoggerFactory LoggerFactory { get; }

        protected IMvxNavigationService NavigationService { get; }
    }

    public class MvxObservableCollection<T> : ObservableCollection<T>
    {
        public MvxObservableCollection()
        {
        }

        public MvxObservableCollection(IEnumerable<T> items) : base(items)
        {
        }
    }

    public interface IMvxAppStart
    {
        void Start();
    }

    public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
    {
        public void Start() => Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<TViewModel>().Wait();
    }

    public abstract class MvxApplication
    {
        public virtual void Initialize()
        {
        }

        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
            => Mvx.IoCProvider.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
    }
}

namespace MvvmCross.Presenters
{
    public interface IMvxViewPresenter
    {
        void Show(MvvmCross.ViewModels.IMvxViewModel viewModel);
    }
}

namespace MvvmCross.Navigation
{
    using MvvmCross.ViewModels;

    public interface IMvxNavigationService
    {
        Task<bool> Navigate<TViewModel>() where TViewModel : IMvxViewModel;
        Task<bool> Navigate<TViewModel, TParameter>(TParameter parameter) where TViewModel : IMvxViewModel<TParameter>;
    }

    /// <summary>Builds the view model through IoC, prepares and initializes it, then hands it to the presenter.</summary>
    public class MvxNavigationService : IMvxNavigationService
    {
        public Task<bool> Navigate<TViewModel>() where TViewModel : IMvxViewModel
            => Show((TViewModel)Mvx.IoCProvider.IoCConstruct(typeof(TViewModel)));

        public Task<bool> Navigate<TViewModel, TParameter>(TParameter parameter) where TViewModel : IMvxViewModel<TParameter>
        {
            var viewModel = (TViewModel)Mvx.IoCProvider.IoCConstruct(typeof(TViewModel));
            // Prepare(parameter) runs before the parameterless Prepare that Show calls; MvvmCross
            // calls Prepare() first, then Prepare(parameter), then Initialize.
            viewModel.Prepare(parameter);
            return Show(viewModel);
        }

        private static async Task<bool> Show(IMvxViewModel viewModel)
        {
            viewModel.Prepare();
            await viewModel.Initialize();
            Mvx.IoCProvider.Resolve<IMvxViewPresenter>().Show(viewModel);
            return true;
        }
    }
}

/*
 * Common base for all view models. The constructor resolves the text provider, analytics, popup,
 * helper and messenger services from the IoC container, so they must be registered before any view
 * model is created. On top of them it offers translation, toasts, popups, a settings command and a
 * busy guard. ProcessIsBusy keeps a repeated tap from starting a second action while one is still
 * running.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using MountainsWeather.Core.Services;

namespace MountainsWeather.Core.ViewModels
{
    public abstract class BaseViewModel : MvxNavigationViewModel
    {
        private readonly IMvxTextProvider _textProvider;

        public readonly IFirebaseAnalyticsService analyticsService;

        public readonly IPopupService popupService;

        public readonly IHelperService helperService;

        protected readonly IMvxMessenger messenger;

        private IMvxAsyncCommand _showSettingsCommand;

        private string _title;

        public bool IsBusy { get; set; }

        public IMvxLanguageBinder TextSource => new MvxLanguageBinder(null, null);

        public BaseViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService)
            : base(logProvider, navigationService)
        {
            _textProvider = Mvx.IoCProvider.Resolve<IMvxTextProvider>();
            analyticsService = Mvx.IoCProvider.Resolve<IFirebaseAnalyticsService>();
            popupService = Mvx.IoCProvider.Resolve<IPopupService>();
            helperService = Mvx.IoCProvider.Resolve<IHelperService>();
            messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
        }

        public void ShowToast(LanguageKey key, bool isLongToast = false)
            => popupService.ShowToast(GetTranslation(key), isLongToast);

        public void ShowPopup(string title, string content, string firstButtonText, Action firstButtonAction,
            string secondButtonText = null, Action secondButtonAction = null, bool isCancelable = true)
            => popupService.ShowPopup(title, content, firstButtonText, firstButtonAction, secondButtonText, secondButtonAction, isCancelable);

        /// <summary>
        /// Looks up the key's name in the text provider with empty namespace and type names. A
        /// lookup that throws is logged and yields an empty string, so the UI shows blank text
        /// instead.
        /// </summary>
        public string GetTranslation(LanguageKey key)
        {
            try
            {
                return _textProvider.GetText(string.Empty, string.Empty, key.ToString());
            }
            catch (Exception ex)
            {
                analyticsService.LogError(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Waits the delay, then runs the task only if no other guarded task is running. With taps
        /// at 0 ms and 10 ms, the first checks at 50 ms and sets IsBusy; the second checks at 60
        /// ms, finds it set and returns without running.
        /// </summary>
        public async Task ProcessIsBusy(Func<Task> task, int delay = 50)
        {
            await Task.Delay(delay);

            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                await task();
            }
            finally
            {
                // Cleared in finally so a task that throws does not leave every later call
                // skipped.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Synchronous variant with the same delay-then-check order. The guard is held for one more
        /// delay after the task, since a synchronous task alone would free it before a second
        /// tap's delay ends.
        /// </summary>
        public async Task ProcessIsBusy(Action task, int delay = 50)
        {
            await Task.Delay(delay);

            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                task();
                await Task.Delay(delay);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand ShowSettingsCommand
            => _showSettingsCommand ?? (_showSettingsCommand = new MvxAsyncCommand(async () =>
            {
                await NavigationService.Navigate<SettingsViewModel>();
            }));

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }
    }
}

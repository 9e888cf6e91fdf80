/*
 * Consent screen: the user can open the privacy policy in BrowserViewModel. Continue proceeds to
 * the menu only once the consent control bound to IsPrivacyPolicyConfirmed is ticked, and it
 * records the consent in SettingsService.
 */
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace MountainsWeather.Core.ViewModels
{
    public class PrivacyViewModel : BaseViewModel
    {
        private IMvxAsyncCommand _showPrivacyPolicyCommand;

        private IMvxAsyncCommand _continueCommand;

        private bool _isPrivacyPolicyConfirmed;

        public PrivacyViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService)
            : base(logProvider, navigationService)
        {
        }

        public IMvxAsyncCommand ShowPrivacyPolicyCommand
            => _showPrivacyPolicyCommand ?? (_showPrivacyPolicyCommand = new MvxAsyncCommand(async () =>
            {
                analyticsService.LogEvent("ShowPrivacyPolicyCommand");
                await ProcessIsBusy(async () =>
                {
                    await NavigationService.Navigate<BrowserViewModel, string>("https://www.app-studio.example/apps/warunki-w-gorach/privacy-policy.html");
                });
            }));

        public IMvxAsyncCommand ContinueCommand
            => _continueCommand ?? (_continueCommand = new MvxAsyncCommand(async () =>
            {
                analyticsService.LogEvent("ContinueCommand");
                await ProcessIsBusy(async () =>
                {
                    // Without consent, a toast asks for it and the screen stays; the busy guard is
                    // released when this returns.
                    if (!IsPrivacyPolicyConfirmed)
                    {
                        ShowToast(LanguageKey.ApproveThePrivacyPolicyToContinue);
                        return;
                    }

                    // Saved before navigating, so the stored flag is set even if the navigation
                    // fails.
                    SettingsService.IsPrivacyConfirmed = true;

                    await NavigationService.Navigate<MenuViewModel>();
                });
            }));

        /// <summary>
        /// Bound to the consent control; Continue reads it at the moment it runs.
        /// </summary>
        public bool IsPrivacyPolicyConfirmed
        {
            get => _isPrivacyPolicyConfirmed;
            set => SetProperty(ref _isPrivacyPolicyConfirmed, value);
        }
    }
}

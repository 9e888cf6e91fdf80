/*
 * Backs the settings screen. Each command logs an analytics event named after itself, then hands
 * its work as a delegate to the inherited ProcessIsBusy. Commands are built on first read and
 * cached, so every read returns the same instance. The work goes to inherited services: the helper
 * service for the market, mail, cache and version, the popup service for the about dialog, and the
 * navigation service for the privacy policy page. Night mode is read from and written to
 * SettingsService, and each change is announced through NightModeChangeEvent.
 */
using System;
using Microsoft.Extensions.Logging;
using MountainsWeather.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace MountainsWeather.Core.ViewModels
{
    public class SettingsViewModel : BaseViewModel
    {
        private IMvxAsyncCommand _rateAppCommand;
        private IMvxAsyncCommand _clearCacheCommand;
        private IMvxAsyncCommand _privacyPolicyCommand;
        private IMvxAsyncCommand _aboutCommand;
        private IMvxAsyncCommand _contactCommand;
        /// <summary>
        /// This is a settable delegate property rather than an event, so assigning with = replaces
        /// every handler already attached.
        /// </summary>
        public EventHandler NightModeChangeEvent { get; set; }

        public SettingsViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
        {
        }

        public IMvxAsyncCommand RateAppCommand
        {
            get
            {
                if (_rateAppCommand == null)
                {
                    _rateAppCommand = new MvxAsyncCommand(async () =>
                    {
                        analyticsService.LogEvent("RateAppCommand");

                        await ProcessIsBusy(() =>
                        {
                            helperService.ShowMarket();
                        });
                    });
                }
                return _rateAppCommand;
            }
        }

        public IMvxAsyncCommand ClearCacheCommand
        {
            get
            {
                if (_clearCacheCommand == null)
                {
                    _clearCacheCommand = new MvxAsyncCommand(async () =>
                    {
                        analyticsService.LogEvent("ClearCacheCommand");

                        // Clears the cache first and shows the toast after, so the message appears
                        // only once ClearCache has returned.
                        await ProcessIsBusy(() =>
                        {
                            helperService.ClearCache();
                            ShowToast(LanguageKey.TheCacheHasBeenCleared);
                        });
                    });
                }
                return _clearCacheCommand;
            }
        }

        public IMvxAsyncCommand PrivacyPolicyCommand
        {
            get
            {
                if (_privacyPolicyCommand == null)
                {
                    _privacyPolicyCommand = new MvxAsyncCommand(async () =>
                    {
                        analyticsService.LogEvent("PrivacyPolicyCommand");

                        await ProcessIsBusy(async () =>
                        {
                            // Passes the dark privacy policy URL when night mode is on, otherwise
                            // the default one, as the BrowserViewModel parameter.
                            await NavigationService.Navigate<BrowserViewModel, string>(
                                SettingsService.IsNightMode
                                    ? Constants.PRIVACY_POLICY_URL_DARK
                                    : Constants.PRIVACY_POLICY_URL);
                        });
                    });
                }
                return _privacyPolicyCommand;
            }
        }

        public IMvxAsyncCommand AboutCommand
        {
            get
            {
                if (_aboutCommand == null)
                {
                    _aboutCommand = new MvxAsyncCommand(async () =>
                    {
                        analyticsService.LogEvent("AboutCommand");

                        await ProcessIsBusy(() =>
                        {
                            // The content starts with a line break, followed by the translated
                            // Version label, a colon and the helper's version name. The single
                            // Close button has an empty action.
                            popupService.ShowPopup(GetTranslation(LanguageKey.AppName),
                                "\r\n" + GetTranslation(LanguageKey.Version) + ": " + helperService.VersionName,
                                GetTranslation(LanguageKey.Close), () =>
                                {
                                });
                        });
                    });
                }
                return _aboutCommand;
            }
        }

        public IMvxAsyncCommand ContactCommand
        {
            get
            {
                if (_contactCommand == null)
                {
                    _contactCommand = new MvxAsyncCommand(async () =>
                    {
                        analyticsService.LogEvent("ContactCommand");

                        await ProcessIsBusy(() =>
                        {
                            // Sends to Constants.CONTACT_MAIL with a fixed subject that is not
                            // translated.
                            helperService.SendMail(Constants.CONTACT_MAIL, "Message from Warunki w górach");
                        });
                    });
                }
                return _contactCommand;
            }
        }

        /// <summary>
        /// Has no backing field: reads and writes go straight to SettingsService, and the setter
        /// raises no property-changed notification of its own.
        /// </summary>
        public bool IsNightMode
        {
            get { return SettingsService.IsNightMode; }
            set
            {
                analyticsService.LogEvent("IsNightMode");
                // The value is stored before the event fires, so handlers that read
                // SettingsService.IsNightMode see the new value. The event fires even when the
                // value is unchanged, and its sender is null.
                SettingsService.IsNightMode = value;
                NightModeChangeEvent?.Invoke(null, EventArgs.Empty);
            }
        }
    }
}

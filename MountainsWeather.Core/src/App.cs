using System.Resources;
using MountainsWeather.Core.ViewModels;
using MvvmCross;
using MvvmCross.Localization;
using MvvmCross.ViewModels;

namespace MountainsWeather.Core
{
    /// <summary>
    /// Registers the app's texts and starts on the privacy screen until the policy is confirmed.
    /// </summary>
    public class App : MvxApplication
    {
        public override void Initialize()
        {
            Mvx.IoCProvider.RegisterSingleton<IMvxTextProvider>(
                new MvxResxTextProvider(new ResourceManager("MountainsWeather.Core.Strings", typeof(App).Assembly)));

            if (SettingsService.IsPrivacyConfirmed)
                RegisterAppStart<MenuViewModel>();
            else
                RegisterAppStart<PrivacyViewModel>();
        }
    }
}

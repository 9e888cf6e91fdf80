/*
 * Main screen view model adding nothing to BaseViewModel; its view relies only on the shared
 * members, such as Title and the settings command.
 */
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;

namespace MountainsWeather.Core.ViewModels
{
    public class MainViewModel : BaseViewModel
    {
        public MainViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService)
            : base(logProvider, navigationService)
        {
        }
    }
}

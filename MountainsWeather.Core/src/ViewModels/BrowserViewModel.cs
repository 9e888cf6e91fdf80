/*
 * Screen showing a web page; MvvmCross passes the address as the navigation parameter to Prepare,
 * which keeps it in Url for the view to load.
 */
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace MountainsWeather.Core.ViewModels
{
    public class BrowserViewModel : BaseViewModel, IMvxViewModel<string>
    {
        public string Url { get; set; }

        public BrowserViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService)
            : base(logProvider, navigationService)
        {
        }

        public void Prepare(string parameter) => Url = parameter;
    }
}

/*
 * Screen for cameras with VideoType.Website; Prepare keeps the camera's page address, passed by
 * BaseCameraViewModel, in Url for the view to open.
 */
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace MountainsWeather.Core.ViewModels
{
    public class CameraWebsiteViewModel : BaseViewModel, IMvxViewModel<string>
    {
        public string Url { get; set; }

        public CameraWebsiteViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService)
            : base(logProvider, navigationService)
        {
        }

        public void Prepare(string url) => Url = url;
    }
}

/*
 * Screen for cameras with VideoType.Video; BaseCameraViewModel navigates here with the camera's
 * address, and Prepare keeps it in Url for the view.
 */
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace MountainsWeather.Core.ViewModels
{
    public class CameraVideoViewModel : BaseViewModel, IMvxViewModel<string>
    {
        public string Url { get; set; }

        public CameraVideoViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService)
            : base(logProvider, navigationService)
        {
        }

        public void Prepare(string url) => Url = url;
    }
}

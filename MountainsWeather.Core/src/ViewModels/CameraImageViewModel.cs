/*
 * Screen for still-image cameras; BaseCameraViewModel navigates here with the camera's address,
 * and Prepare keeps it in Url for the view.
 */
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace MountainsWeather.Core.ViewModels
{
    public class CameraImageViewModel : BaseViewModel, IMvxViewModel<string>
    {
        public string Url { get; set; }

        public CameraImageViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService)
            : base(logProvider, navigationService)
        {
        }

        public void Prepare(string url) => Url = url;
    }
}

/*
 * Messenger message carrying a camera id; BaseCameraViewModel handles it by opening the screen
 * that matches that camera's type.
 */
using MvvmCross.Plugin.Messenger;

namespace MountainsWeather.Core
{
    public class ShowCameraMessage : MvxMessage
    {
        public int CameraId { get; set; }

        public ShowCameraMessage(object sender, int cameraId)
            : base(sender) => CameraId = cameraId;
    }
}

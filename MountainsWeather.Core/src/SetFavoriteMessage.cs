/*
 * Messenger message carrying a camera id; BaseCameraViewModel handles it by toggling that camera's
 * favourite state.
 */
using MvvmCross.Plugin.Messenger;

namespace MountainsWeather.Core
{
    public class SetFavoriteMessage : MvxMessage
    {
        public int CameraId { get; set; }

        public SetFavoriteMessage(object sender, int cameraId)
            : base(sender) => CameraId = cameraId;
    }
}

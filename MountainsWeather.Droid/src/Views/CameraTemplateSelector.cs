using MountainsWeather.Core.Models;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace MountainsWeather.Droid.Views
{
    /// <summary>
    /// An item layout per camera kind: still images, and video cameras (streams and web pages).
    /// </summary>
    public class CameraTemplateSelector : MvxTemplateSelector<Camera>
    {
        private const int ImageViewType = 0;
        private const int VideoViewType = 1;

        protected override int SelectItemViewType(Camera forItemObject)
        {
            return forItemObject is CameraImage ? ImageViewType : VideoViewType;
        }

        public override int GetItemLayoutId(int fromViewType)
        {
            return fromViewType == ImageViewType ? Resource.Layout.item_camera_image : Resource.Layout.item_camera_video;
        }
    }
}

/*
 * Camera subtype that also stores a VideoType, Video or Website, set at construction.
 */
namespace MountainsWeather.Core.Models
{
    public class CameraVideo : Camera
    {
        public VideoType VideoType { get; set; }


        public CameraVideo(int id, string name, string url, VideoType videoType) : base(id, name, url)
        {
            VideoType = videoType;
        }
    }
}

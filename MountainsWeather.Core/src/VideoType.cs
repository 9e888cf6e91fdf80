/*
 * Tells whether a CameraVideo URL is a video or a website.
 */
namespace MountainsWeather.Core
{
    public enum VideoType
    {
        Video,
        Website
    }
}

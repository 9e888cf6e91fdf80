/*
 * Camera subtype with no extra members; only its type sets it apart.
 */
namespace MountainsWeather.Core.Models
{
    public class CameraImage : Camera
    {
        public CameraImage(int id, string name, string url) : base(id, name, url)
        {
        }
    }
}

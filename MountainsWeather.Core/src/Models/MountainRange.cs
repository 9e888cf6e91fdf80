/*
 * Plain data pairing a Range value with a display name and a background string, all settable after
 * construction.
 */
namespace MountainsWeather.Core.Models
{
    public class MountainRange
    {
        public string Background { get; set; }
        public string Name { get; set; }
        public Range Range { get; set; }

        public MountainRange(string name, string background, Range range)
        {
            Name = name;
            Background = background;
            Range = range;
        }
    }
}

// Stand-in for Android.Graphics (Mono.Android): colours and colour filters, kept as given.
namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb) => Argb = argb;

        public Color(int r, int g, int b, int a = 255) => Argb = (a << 24) | (r << 16) | (g << 8) | b;

        public int Argb { get; }

        public static Color White => new Color(255, 255, 255);

        public override string ToString() => "#" + (Argb & 0xFFFFFF).ToString("X6");
    }

    public enum BlendMode
    {
        SrcAtop
    }

    public static class PorterDuff
    {
        public enum Mode
        {
            SrcAtop
        }
    }

    public class ColorFilter : Java.Lang.Object
    {
        public ColorFilter(Color color) => Color = color;

        public Color Color { get; }
    }

    public class BlendModeColorFilter : ColorFilter
    {
        /// <summary>
        /// The blend mode is dropped and only the colour is kept, where Android applies the colour
        /// with the given mode.
        /// </summary>
        public BlendModeColorFilter(Color color, BlendMode mode) : base(color)
        {
        }
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>A drawable named by its resource, with the colour filter set on it.</summary>
    public class Drawable : Java.Lang.Object
    {
        public Drawable(string name) => Name = name;

        public string Name { get; }

        public ColorFilter ColorFilter { get; private set; }

        public void SetColorFilter(ColorFilter colorFilter) => ColorFilter = colorFilter;

        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new ColorFilter(color);

        public override string ToString() => ColorFilter == null ? Name : $"{Name} {ColorFilter.Color}";
    }
}

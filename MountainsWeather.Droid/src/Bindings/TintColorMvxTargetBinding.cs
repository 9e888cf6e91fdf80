/*
 * Lets a view model tint an ImageView by binding a Color to it; each value pushed from the source
 * is applied as the image's color filter, and the binding is one-way by default.
 */
using Android.Graphics;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace MountainsWeather.Droid.Bindings
{
    public class TintColorMvxTargetBinding : MvxTargetBinding<ImageView, Color>
    {
        public TintColorMvxTargetBinding(ImageView target) : base(target)
        {
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }

        protected override void SetValue(Color value)
        {
            Target.SetColorFilter(value);
        }
    }
}

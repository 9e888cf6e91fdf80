// Stand-in for Xamarin.Essentials' Platform.Init, which the served build of that package lacks.
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Activity activity, Bundle bundle)
        {
        }
    }
}

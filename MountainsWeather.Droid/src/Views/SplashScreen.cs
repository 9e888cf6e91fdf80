/*
 * The launcher activity that shows the activity_splash layout in portrait while MvvmCross starts;
 * NoHistory removes it from the back stack once it is left.
 */
using Android.App;
using Android.Content.PM;
using MvvmCross.Platforms.Android.Views;

namespace MountainsWeather.Droid.Views
{
    [Activity(Theme = "@style/SplashScreenTheme",
                NoHistory = true,
                Icon = "@mipmap/ic_launcher",
                MainLauncher = true,
                ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashScreen : MvxSplashScreenActivity
    {
        public SplashScreen() : base(Resource.Layout.activity_splash)
        {
        }
    }
}

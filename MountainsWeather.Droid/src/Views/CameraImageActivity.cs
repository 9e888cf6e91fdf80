/*
 * Full-screen landscape activity that shows its camera-image layout after the base setup has run.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MountainsWeather.Droid.Views
{
    [Activity(Theme = "@style/SplashScreenTheme", ScreenOrientation = ScreenOrientation.Landscape)]
    public class CameraImageActivity : BaseActivity<Core.ViewModels.CameraImageViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_camera_image);
            // Fullscreen is added after the content view is set and hides the status bar for this
            // window.
            Window.AddFlags(WindowManagerFlags.Fullscreen);

        }
    }
}

using Android.App;
using MountainsWeather.Core;
using MvvmCross.Platforms.Android.Core;
using Plugin.CurrentActivity;

namespace MountainsWeather.Droid
{
    /// <summary>
    /// The app's process entry: MvvmCross runs Setup and App from here, and the current activity is
    /// followed from the start so services can show popups and open other apps.
    /// </summary>
    [Application]
    public class MainApplication : MvxAndroidApplication<Setup, App>
    {
        public override void OnCreate()
        {
            base.OnCreate();
            CrossCurrentActivity.Current.Init(this);
        }
    }
}

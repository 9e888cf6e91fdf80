/*
 * The single-top portrait host activity whose content_frame holds the app's fragments. It
 * initialises Xamarin.Essentials and sets the layout. It finds the toolbar that fragments later
 * style through SetToolbar, binds views and runs the audit helper. If a static flag asks for it,
 * it opens the settings screen once.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using CheeseBind;
using MountainsWeather.Core;
using MountainsWeather.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Xamarin.Essentials;

namespace MountainsWeather.Droid.Views
{
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
    public class MainActivity : BaseActivity<MainViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Platform.Init(this, savedInstanceState);
            SetContentView(Resource.Layout.activity_main);
            // toolbar must be set here, before any fragment calls SetToolbar, which passes it to
            // SetSupportActionBar.
            toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            Cheeseknife.Bind(this);

            AuditApp.Android.AndroidPlaystoreAudit.Instance.Run(this);

            // The flag is consumed once: settings open and the flag is cleared, so later creations
            // of this activity do not reopen settings.
            if (Constants.SHOW_SETTINGS)
            {
                ViewModel.ShowSettingsCommand.Execute();
                Constants.SHOW_SETTINGS = false;
            }
        }


    }

}

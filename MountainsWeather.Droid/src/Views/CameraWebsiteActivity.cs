/*
 * Shows a camera's web page full screen in landscape. It binds the WebView from the layout,
 * enables JavaScript and loads the view model's Url.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;
using CheeseBind;
using MountainsWeather.Core;
using MountainsWeather.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MountainsWeather.Droid.Views
{
    [Activity(Theme = "@style/SplashScreenTheme", ScreenOrientation = ScreenOrientation.Landscape)]
    public class CameraWebsiteActivity : BaseActivity<CameraWebsiteViewModel>
    {
        [BindView(Resource.Id.web_view)]
        WebView webView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_camera_website);
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            // Binding must follow SetContentView, because webView is looked up in the layout that
            // was just set.
            Cheeseknife.Bind(this);

            // JavaScript is enabled before LoadUrl, so the first page load already runs scripts.
            webView.Settings.JavaScriptEnabled = true;
            webView.LoadUrl(ViewModel.Url);
            // With a plain WebViewClient set, navigations stay inside this WebView instead of
            // being handed to another app.
            webView.SetWebViewClient(new WebViewClient());
        }
    }
}

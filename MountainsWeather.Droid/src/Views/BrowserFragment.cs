/*
 * Shows the privacy policy page inside the main activity's content frame. It sets the toolbar
 * title with a back arrow, inflates the layout, and loads the view model's Url in a WebView.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using CheeseBind;
using MountainsWeather.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MountainsWeather.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("MountainsWeather.Droid.Views.BrowserFragment")]
    public class BrowserFragment : BaseFragment<BrowserViewModel>
    {
        protected override int FragmentId
        {
            get { return Resource.Layout.fragment_browser; }
        }
        [BindView(Resource.Id.web_view)]
        WebView webView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ((MainActivity)Activity).SetToolbar(ViewModel.GetTranslation(Core.LanguageKey.PrivacyPolicy), true);
            // The WebView field is filled by base.OnCreateView, so LoadUrl can only follow this
            // call. The toolbar is set beforehand through MainActivity.
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            webView.LoadUrl(ViewModel.Url);
            webView.SetWebViewClient(new WebViewClient());
            return view;
        }
    }

}

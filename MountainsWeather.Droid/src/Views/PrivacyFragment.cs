/*
 * Shows the privacy screen as a fragment inside MainViewModel's content frame and puts it on the
 * back stack, setting the toolbar title as its view is created.
 */
using Android.Views;
using MountainsWeather.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MountainsWeather.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    public class PrivacyFragment : BaseFragment<PrivacyViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_privacy;

        /// <summary>
        /// The host activity is cast to MainActivity, so this fragment can only be shown there; the
        /// toolbar is set before base.OnCreateView inflates fragment_privacy.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            ((MainActivity)Activity).SetToolbar(GetString(Resource.String.privacy), false);
            return base.OnCreateView(inflater, container, savedInstanceState);
        }
    }
}

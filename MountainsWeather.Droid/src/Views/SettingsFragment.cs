/*
 * Shows the settings screen and restarts the host activity when night mode changes. The handler is
 * attached in OnCreate and removed in OnDestroy, so it is tied to the fragment's lifetime rather
 * than its view's.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using CheeseBind;
using MountainsWeather.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MountainsWeather.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("MountainsWeather.Droid.Views.SettingsFragment")]
    public class SettingsFragment : BaseFragment<SettingsViewModel>
    {
        protected override int FragmentId
        {
            get { return Resource.Layout.fragment_settings; }
        }


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Subscribed in OnCreate and removed in OnDestroy, so the view model never holds a
            // handler for a destroyed fragment.
            ViewModel.NightModeChangeEvent += NightModeChangeEvent_Handler;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            (Activity as MainActivity).SetToolbar(GetString(Resource.String.settings_title), true);
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            return view;
        }

        public override void OnDestroy()
        {
            // Unsubscribe before base teardown, matching the subscription in OnCreate.
            ViewModel.NightModeChangeEvent -= NightModeChangeEvent_Handler;
            base.OnDestroy();
        }

        void NightModeChangeEvent_Handler(object sender, EventArgs e)
        {
            // Recreate runs the activity's OnCreate again, where BaseActivity applies the theme
            // first, so the new day or night theme takes effect across the whole screen.
            Activity.Recreate();
        }
    }
}

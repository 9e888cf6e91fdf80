/*
 * Shared base for the app's activities. It logs activity lifecycle events through the view model's
 * analytics service and sets the theme before the base OnCreate runs. It styles the toolbar for
 * the current day or night mode and maps the toolbar Home button to Back. Back is treated
 * specially: a visible MenuFragment needs a second press within two seconds to close, and an
 * expanded search in CamerasFragment is closed first. Subclasses must assign toolbar before
 * SetToolbar is called.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using Java.Lang;
using MountainsWeather.Core;
using MountainsWeather.Core.ViewModels;
using MvvmCross.Platforms.Android.Views;

namespace MountainsWeather.Droid.Views
{
    public abstract class BaseActivity<T> : MvxActivity<T> where T : class, MvvmCross.ViewModels.IMvxViewModel
    {
        /// <summary>
        /// Set by the first Back press on the menu screen and cleared again two seconds later.
        /// </summary>
        bool _doubleBackToExitPressedOnce;
        public AndroidX.Fragment.App.Fragment CurrentFragment
        {
            // The first fragment that is non-null and visible, or null when there is none;
            // OnBackPressed uses it to decide how Back behaves.
            get => SupportFragmentManager.Fragments.FirstOrDefault(x => x != null && x.IsVisible);

        }
        public Toolbar toolbar;
        public BaseViewModel BaseViewModel => ViewModel as BaseViewModel;

        protected override void OnCreate(Bundle bundle)
        {
            // The theme is applied before base.OnCreate, because Android only applies a theme to
            // views inflated after it is set.
            AndroidHelper.SetTheme(this);

            base.OnCreate(bundle);
            // BaseViewModel is ViewModel cast with "as", so this needs the bound view model to
            // derive from BaseViewModel.
            BaseViewModel.analyticsService.LogEvent("OnCreate", "Activity", GetType().Name);
        }

        protected override void OnDestroy()
        {
            BaseViewModel.analyticsService.LogEvent("OnDestroy", "Activity", GetType().Name);
            base.OnDestroy();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case global::Android.Resource.Id.Home:
                    OnBackPressed();
                    return true;
            }


            return base.OnOptionsItemSelected(item);
        }

        public virtual void SetToolbar(string title, bool isArrowVisible = false)
        {
            BaseViewModel.Title = title;
            // toolbar must already be assigned; MainActivity finds it before any fragment calls
            // this method.
            SetSupportActionBar(toolbar);
            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(isArrowVisible);
            }
            // Icons are white in night mode, otherwise colorPrimary. This is the same rule
            // BaseFragment.IconColor uses.
            var color = SettingsService.IsNightMode ? global::Android.Graphics.Color.White : new global::Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.colorPrimary));
            // BlendModeColorFilter exists only from API 29 (Q). Older devices take the PorterDuff
            // overload, and both branches tint with SrcAtop.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Q)
            {
                toolbar.NavigationIcon?.SetColorFilter(new BlendModeColorFilter(color, BlendMode.SrcAtop));
                toolbar.OverflowIcon?.SetColorFilter(new BlendModeColorFilter(color, BlendMode.SrcAtop));
                return;
            }
            toolbar.NavigationIcon?.SetColorFilter(color, PorterDuff.Mode.SrcAtop);
            toolbar.OverflowIcon?.SetColorFilter(color, PorterDuff.Mode.SrcAtop);
        }

        public override void OnBackPressed()
        {
            BaseViewModel.analyticsService.LogEvent("OnBackPressed", "View", GetType().Name);

            // On the root menu screen, Back does not pop a fragment. It goes through the two-press
            // exit instead.
            if (CurrentFragment is MenuFragment)
            {
                DoubleClickToClose();
                return;
            }
            if (CurrentFragment is CamerasFragment camerasFragment)
            {
                // When the search field is expanded, Back collapses it and clears the filter with
                // an empty query instead of leaving the screen. A second Back then navigates.
                if (camerasFragment.searchView != null && !camerasFragment.searchView.Iconified)
                {
                    camerasFragment.searchView.Iconified = true;
                    camerasFragment.ViewModel.Search(string.Empty);
                    return;
                }
            }
            base.OnBackPressed();
        }

        /// <summary>
        /// The first press sets the flag and shows a toast. A second press within 2000 ms calls
        /// Finish. After the delay, the flag is cleared, so a later press starts the cycle again.
        /// </summary>
        void DoubleClickToClose()
        {
            if (_doubleBackToExitPressedOnce)
            {
                Finish();
                return;
            }

            _doubleBackToExitPressedOnce = true;
            global::Android.Widget.Toast.MakeText(this, GetString(Resource.String.doubleback_message), global::Android.Widget.ToastLength.Short).Show();
            // The reset runs on a thread-pool task after the delay and does not block the UI
            // thread.
            Task.Run(async () =>
            {
                await Task.Delay(2000);
                _doubleBackToExitPressedOnce = false;
            });
        }

    }
}

/*
 * Base classes for the app's MvvmCross fragments. Each subclass names its layout through
 * FragmentId. OnCreateView inflates that layout with bindings, logs the event through the view
 * model's analytics service and fills the subclass's [BindView] fields. OnDestroyView clears those
 * fields again. Helpers supply the day or night icon colour, tune RecyclerView caching and tint
 * menu icons. The generic subclass only retypes ViewModel.
 */
using Android.Graphics;
using Android.OS;
using Android.Views;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using CheeseBind;
using MountainsWeather.Core;
using MountainsWeather.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace MountainsWeather.Droid.Views
{
    public abstract class BaseFragment : MvxFragment
    {
        /// <summary>
        /// The layout resource that OnCreateView inflates for this fragment.
        /// </summary>
        protected abstract int FragmentId { get; }

        /// <summary>
        /// White in night mode, colorPrimary otherwise. It reads Activity, so it is only usable
        /// while the fragment is attached.
        /// </summary>
        public global::Android.Graphics.Color IconColor
        {
            get
            {
                if (SettingsService.IsNightMode)
                {
                    return new global::Android.Graphics.Color(ContextCompat.GetColor(Activity, Resource.Color.white));
                }
                return new global::Android.Graphics.Color(ContextCompat.GetColor(Activity, Resource.Color.colorPrimary));
            }
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // The layout is inflated through BindingInflate so MvvmCross bindings are applied. The
            // result of base.OnCreateView above is not used.
            var view = this.BindingInflate(FragmentId, null);
            (ViewModel as BaseViewModel).analyticsService.LogEvent("OnCreateView", "Fragment", GetType().Name);
            // [BindView] fields are filled only here. Subclasses can use them only after
            // base.OnCreateView has returned.
            Cheeseknife.Bind(this, view);
            return view;
        }

        public override void OnDestroyView()
        {
            (ViewModel as BaseViewModel).analyticsService.LogEvent("OnDestroyView", "Fragment", GetType().Name);
            base.OnDestroyView();
            // Clears the bound view fields after the view is torn down, so they do not point at
            // the destroyed view.
            Cheeseknife.Reset(this);
        }

        protected void OptimizeRecyclerView(RecyclerView recyclerView)
        {
            // Declares that item changes do not change the RecyclerView's own size, which lets the
            // RecyclerView skip relayout of itself.
            recyclerView.HasFixedSize = true;
            // more item views to cache == less inflations
            recyclerView.SetItemViewCacheSize(20);
        }
        /// <summary>
        /// Tints a menu icon with SrcAtop. A null menuItem is skipped, and the API 29 split matches
        /// BaseActivity.SetToolbar.
        /// </summary>
        protected void UpdateMenuItemColor(IMenuItem menuItem, global::Android.Graphics.Color color)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Q)
            {
                menuItem?.Icon.SetColorFilter(new BlendModeColorFilter(color, BlendMode.SrcAtop));
                return;
            }
            menuItem?.Icon.SetColorFilter(color, PorterDuff.Mode.SrcAtop);
        }
    }


    public abstract class BaseFragment<TViewModel> : BaseFragment where TViewModel : class, MvvmCross.ViewModels.IMvxViewModel
    {
        /// <summary>
        /// Hides the base property with a cast to TViewModel. The cast throws if the bound view
        /// model has another type.
        /// </summary>
        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
    }

}

/*
 * The root mountain-range list and the start of navigation. It sets the toolbar title without a
 * back arrow, caches RecyclerView items, and offers favourites and settings actions. The settings
 * icon is tinted for day or night mode each time the menu is prepared. Because it is the menu
 * screen, BaseActivity turns Back here into the two-press exit.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using CheeseBind;
using MountainsWeather.Core;
using MountainsWeather.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MountainsWeather.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("MountainsWeather.Droid.Views.MenuFragment")]
    public class MenuFragment : BaseFragment<MenuViewModel>
    {
        protected override int FragmentId
        {
            get { return Resource.Layout.fragment_menu; }
        }

        [BindView(Resource.Id.recyclerView)]
        MvxRecyclerView recyclerView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Set before inflating, so the options menu is requested as soon as the view is
            // created.
            HasOptionsMenu = true;
            (Activity as MainActivity).SetToolbar(ViewModel.GetTranslation(LanguageKey.MountainRanges), false);
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            OptimizeRecyclerView(recyclerView);
            return view;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.main_menu, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            base.OnPrepareOptionsMenu(menu);
            // Recomputed on each prepare, using the same day or night colour rule as IconColor.
            // Only the settings icon is tinted, and the favourites icon keeps its own colour.
            var color = SettingsService.IsNightMode ? global::Android.Graphics.Color.White : new global::Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Activity, Resource.Color.colorPrimary));

            UpdateMenuItemColor(menu.FindItem(Resource.Id.action_settings), color);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // Both actions run view model commands and report the item as handled. Other
                // items, such as Home, fall through to the base handler.
                case Resource.Id.action_favorites:
                    ViewModel.ShowFavoritesCommand.Execute();
                    return true;
                case Resource.Id.action_settings:
                    ViewModel.ShowSettingsCommand.Execute();
                    return true;
            }


            return base.OnOptionsItemSelected(item);
        }
    }
}

/*
 * Shows the favourite cameras in a RecyclerView with the same search filtering as the cameras
 * screen. OnCreateView sets a translated Favorite title with a back arrow and uses
 * CameraTemplateSelector for item layouts. OnCreateOptionsMenu inflates the search menu, tints the
 * search field, search icon and close icon with IconColor, and registers this fragment as the
 * listener. Typed text goes to ViewModel.Search. BaseActivity's Back handling only checks
 * CamerasFragment, so this searchView is not collapsed by Back.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using CheeseBind;
using MountainsWeather.Core;
using MountainsWeather.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using SearchView = AndroidX.AppCompat.Widget.SearchView;

namespace MountainsWeather.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("MountainsWeather.Droid.Views.FavoritesFragment")]
    public class FavoritesFragment : BaseFragment<FavoritesViewModel>, SearchView.IOnQueryTextListener
    {
        protected override int FragmentId
        {
            // Reuses the generic fragment_list layout, which is expected to contain a
            // recyclerView.
            get { return Resource.Layout.fragment_list; }
        }

        [BindView(Resource.Id.recyclerView)]
        MvxRecyclerView recyclerView;

        public SearchView searchView;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            (Activity as MainActivity).SetToolbar(ViewModel.GetTranslation(LanguageKey.Favorite), true);
            // recyclerView is bound inside this call, so the selector and cache settings below
            // must follow it.
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            recyclerView.ItemTemplateSelector = new CameraTemplateSelector();
            OptimizeRecyclerView(recyclerView);
            // Enables OnCreateOptionsMenu, which creates searchView.
            HasOptionsMenu = true;
            return view;
        }
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.favorites_menu, menu);
            var menuItem = menu.FindItem(Resource.Id.action_search);
            // The search item's ActionView is cast with JavaCast to the AndroidX SearchView.
            searchView = menuItem.ActionView.JavaCast<SearchView>();
            searchView.SetOnQueryTextListener(this);
            // Sets the keyboard action to Done.
            searchView.ImeOptions = (int)global::Android.Views.InputMethods.ImeAction.Done;

            var searchViewEditText = searchView.FindViewById<EditText>(Resource.Id.search_src_text);

            // A missing part of the SearchView is skipped, so tinting never throws.
            if (searchViewEditText != null)
            {
                searchViewEditText.SetTextColor(global::Android.Content.Res.ColorStateList.ValueOf(IconColor));
                searchViewEditText.SetHintTextColor(global::Android.Content.Res.ColorStateList.ValueOf(IconColor));
            }

            var searchViewImageView = searchView.FindViewById<ImageView>(Resource.Id.search_button);

            if (searchViewImageView != null)
            {
                searchViewImageView.SetColorFilter(IconColor, PorterDuff.Mode.SrcAtop);
            }

            var searchClose = searchView.FindViewById<ImageView>(Resource.Id.search_close_btn);

            if (searchClose != null)
            {
                searchClose.SetColorFilter(IconColor, PorterDuff.Mode.SrcAtop);
            }




        }

        /// <summary>
        /// Every change re-filters the list. An emptied field passes an empty string, which
        /// BaseActivity also uses to reset the cameras search.
        /// </summary>
        public bool OnQueryTextChange(string newText)
        {

            ViewModel.Search(newText);
            return false;
        }

        /// <summary>
        /// Returns false with no extra work, so the SearchView keeps its default submit handling.
        /// </summary>
        public bool OnQueryTextSubmit(string newText)
        {
            return false;
        }
    }
}

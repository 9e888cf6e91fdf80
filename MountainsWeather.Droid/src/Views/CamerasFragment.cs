/*
 * Lists the cameras of one mountain range in a RecyclerView and filters them from a toolbar
 * SearchView. OnCreateView sets the title to the range name and picks item layouts through
 * CameraTemplateSelector. OnCreateOptionsMenu creates the search item, tints its parts and
 * registers this fragment as the query listener. Each text change is passed to ViewModel.Search.
 * BaseActivity reads searchView so Back can collapse an open search.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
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
    [Register("MountainsWeather.Droid.Views.CamerasFragment")]
    public class CamerasFragment : BaseFragment<CamerasViewModel>, SearchView.IOnQueryTextListener
    {
        protected override int FragmentId
        {
            get { return Resource.Layout.fragment_cameras; }
        }

        [BindView(Resource.Id.recyclerView)]
        MvxRecyclerView recyclerView;

        /// <summary>
        /// Public so BaseActivity.OnBackPressed can check Iconified and collapse the search. It is
        /// null until the options menu has been created.
        /// </summary>
        public SearchView searchView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            (Activity as MainActivity).SetToolbar(ViewModel.Name, true);
            // The toolbar is set before inflating, and the recyclerView field can only be used
            // after this call binds it.
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            recyclerView.ItemTemplateSelector = new CameraTemplateSelector();
            OptimizeRecyclerView(recyclerView);
            // Without this, OnCreateOptionsMenu is never called and no search item appears.
            HasOptionsMenu = true;
            return view;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.favorites_menu, menu);
            var menuItem = menu.FindItem(Resource.Id.action_search);
            // ActionView is a Java object, so JavaCast is used to get a typed SearchView.
            searchView = menuItem.ActionView.JavaCast<SearchView>();
            searchView.SetOnQueryTextListener(this);
            // The keyboard action is Done, so pressing it does not move to another field.
            searchView.ImeOptions = (int)global::Android.Views.InputMethods.ImeAction.Done;
            var searchViewEditText = searchView.FindViewById<EditText>(Resource.Id.search_src_text);

            // Each inner SearchView part is looked up by id and tinted only if found, so a missing
            // part is skipped without failing.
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
        /// Filters on every keystroke. Returning false leaves the SearchView's default handling of
        /// the change in place.
        /// </summary>
        public bool OnQueryTextChange(string newText)
        {

            ViewModel.Search(newText);
            return false;
        }

        /// <summary>
        /// Submit does nothing extra, since filtering already happened on each text change.
        /// Returning false keeps the default submit behaviour.
        /// </summary>
        public bool OnQueryTextSubmit(string newText)
        {
            return false;
        }


    }
}

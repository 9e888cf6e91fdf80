// Stand-in for the AndroidX libraries (Xamarin.AndroidX.*): AppCompat's activity, action bar, toolbar
// and search view, fragments and their manager, RecyclerView and ContextCompat.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using StandIn;

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        /// <summary>
        /// The color comes straight from Resources.GetColor, with no theme; AndroidX's
        /// ContextCompat goes through the context's own GetColor on newer Android versions, where
        /// theme attributes apply.
        /// </summary>
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id);
    }
}

namespace AndroidX.Fragment.App
{
    public class Fragment : Java.Lang.Object
    {
        private bool hasOptionsMenu;

        public FragmentActivity Activity { get; internal set; }

        public View View { get; internal set; }

        /// <summary>
        /// Only the view's own visibility counts here; AndroidX also requires the fragment to be
        /// added and not hidden, and its view to be attached to a window.
        /// </summary>
        public bool IsVisible => View != null && View.Visibility == ViewStates.Visible;

        public bool HasOptionsMenu
        {
            get => hasOptionsMenu;
            set
            {
                hasOptionsMenu = value;
                Activity?.InvalidateOptionsMenu();
            }
        }

        internal int ContainerId { get; set; }

        public string GetString(int resId) => Activity.GetString(resId);

        public virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState) => null;

        public virtual void OnResume()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
        }

        public virtual void OnPrepareOptionsMenu(IMenu menu)
        {
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
    }

    /// <summary>The fragments shown in an activity's containers, and the back stack of their replacements.</summary>
    public class FragmentManager : Java.Lang.Object
    {
        private readonly List<Fragment> added = new List<Fragment>();
        private readonly Stack<(Fragment removed, Fragment shown)> backStack = new Stack<(Fragment, Fragment)>();

        internal FragmentActivity Activity { get; set; }

        public IList<Fragment> Fragments => added.ToList();

        /// <summary>
        /// The swap happens at once, with no transaction or commit to wait for as in AndroidX. A
        /// new fragment only gets OnCreate, OnCreateView and OnResume. A fragment put on the back
        /// stack keeps its instance and only loses its view.
        /// </summary>
        internal void Replace(int containerId, Fragment fragment, bool addToBackStack)
        {
            var removed = added.FirstOrDefault(f => f.ContainerId == containerId);
            if (removed != null)
            {
                Remove(removed);
                if (!addToBackStack)
                    removed.OnDestroy();
            }
            fragment.ContainerId = containerId;
            fragment.Activity = Activity;
            fragment.OnCreate(null);
            Attach(fragment);
            if (addToBackStack)
                backStack.Push((removed, fragment));
        }

        /// <summary>Undoes the last replacement: its fragment is destroyed and the one it replaced shows again.</summary>
        internal bool PopBackStack()
        {
            if (backStack.Count == 0)
                return false;
            var (removed, shown) = backStack.Pop();
            Remove(shown);
            shown.OnDestroy();
            if (removed != null)
                Attach(removed);
            return true;
        }

        /// <summary>Builds the views of the fragments again, in a new instance of the activity.</summary>
        internal void Restore(FragmentActivity activity)
        {
            Activity = activity;
            foreach (var fragment in added.ToList())
            {
                fragment.OnStop();
                fragment.OnDestroyView();
                Attach(fragment);
            }
        }

        internal void DestroyAll()
        {
            var all = added.Concat(backStack.Select(e => e.shown)).Concat(backStack.Select(e => e.removed)).Where(f => f != null).Distinct().ToList();
            foreach (var fragment in added.ToList())
                Remove(fragment);
            all.ForEach(f => f.OnDestroy());
            backStack.Clear();
        }

        private void Attach(Fragment fragment)
        {
            added.Remove(fragment);
            added.Add(fragment);
            fragment.Activity = Activity;
            var container = Activity.FindViewById<ViewGroup>(fragment.ContainerId);
            fragment.View = fragment.OnCreateView(new LayoutInflater(), container, null);
            container.RemoveAllViews();
            container.AddView(fragment.View);
            fragment.OnResume();
            Activity.InvalidateOptionsMenu();
        }

        private void Remove(Fragment fragment)
        {
            added.Remove(fragment);
            fragment.OnStop();
            fragment.OnDestroyView();
            fragment.View = null;
            Activity.FindViewById<ViewGroup>(fragment.ContainerId)?.RemoveAllViews();
            Activity.InvalidateOptionsMenu();
        }
    }

    public class FragmentActivity : Activity
    {
        public FragmentManager SupportFragmentManager { get; private set; } = new FragmentManager();

        public FragmentActivity() => SupportFragmentManager.Activity = this;

        /// <summary>Back pops the fragment back stack first, and only then finishes the activity.</summary>
        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStack())
                base.OnBackPressed();
        }

        internal void TakeFragments(FragmentActivity previous)
        {
            SupportFragmentManager = previous.SupportFragmentManager;
            SupportFragmentManager.Restore(this);
        }

        internal override void PerformDestroy()
        {
            if (IsFinishing)
                SupportFragmentManager.DestroyAll();
            base.PerformDestroy();
        }

        internal override void CreateMenu(Android.Views.Menu menu)
        {
            base.CreateMenu(menu);
            var fragments = SupportFragmentManager.Fragments.Where(f => f.HasOptionsMenu && f.IsVisible).ToList();
            fragments.ForEach(f => f.OnCreateOptionsMenu(menu, MenuInflater));
            fragments.ForEach(f => f.OnPrepareOptionsMenu(menu));
        }

        /// <summary>A selected item goes to the activity first, then to its fragments.</summary>
        internal override void SelectMenuItem(IMenuItem item)
        {
            if (!OnOptionsItemSelected(item))
                SupportFragmentManager.Fragments.Where(f => f.HasOptionsMenu).FirstOrDefault(f => f.OnOptionsItemSelected(item));
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public class ActionBar : Java.Lang.Object
    {
        private readonly Toolbar toolbar;

        internal ActionBar(Toolbar toolbar) => this.toolbar = toolbar;

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
            => toolbar.NavigationIcon = showHomeAsUp ? new Drawable("abc_ic_ab_back_material") : null;
    }

    public class AppCompatActivity : FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        internal Toolbar SupportToolbar { get; private set; }

        public void SetSupportActionBar(Toolbar toolbar)
        {
            SupportToolbar = toolbar;
            SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup
    {
        public Drawable NavigationIcon { get; set; }

        public Drawable OverflowIcon { get; set; } = new Drawable("abc_ic_menu_overflow_material");

        internal override string Describe()
            => "toolbar" + (NavigationIcon == null ? "" : $", Up arrow {NavigationIcon}") + $", overflow {OverflowIcon}";
    }

    public class SearchView : ViewGroup
    {
        private IOnQueryTextListener listener;
        private readonly EditText text = new EditText();
        private bool iconified = true;

        public SearchView()
        {
            int IdOf(string name) => Device.Current.Resources.GetIdentifier(name, "id", Device.Current.Resources.PackageName);
            text.Id = IdOf("search_src_text");
            AddView(text);
            AddView(new ImageView { Id = IdOf("search_button") });
            AddView(new ImageView { Id = IdOf("search_close_btn") });
        }

        public int ImeOptions { get; set; }

        /// <summary>Collapsing the search view clears its text.</summary>
        public bool Iconified
        {
            get => iconified;
            set
            {
                iconified = value;
                if (value)
                    text.Text = null;
            }
        }

        public void SetOnQueryTextListener(IOnQueryTextListener listener) => this.listener = listener;

        public void SetQuery(string query, bool submit)
        {
            text.Text = query;
            listener?.OnQueryTextChange(query);
            if (submit)
                listener?.OnQueryTextSubmit(query);
        }

        internal override string Describe() => Iconified ? null : $"search open: '{text.Text}'";

        public interface IOnQueryTextListener
        {
            bool OnQueryTextChange(string newText);
            bool OnQueryTextSubmit(string query);
        }
    }
}

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        public bool HasFixedSize { get; set; }

        public int ItemViewCacheSize { get; private set; }

        public void SetItemViewCacheSize(int size) => ItemViewCacheSize = size;
    }
}

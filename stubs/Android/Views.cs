// Stand-in for Android.Views and Android.Widget (Mono.Android): views keep what they are given and
// describe themselves for the stand-in device's screen; menus are read from the app's res/menu.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding;
using StandIn;

namespace Android
{
    public partial class Resource
    {
        public class Id
        {
            public const int Home = 16908332;
        }
    }
}

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    [Flags]
    public enum WindowManagerFlags
    {
        Fullscreen = 0x400
    }

    public class Window : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; private set; }

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
    }

    public class View : Java.Lang.Object
    {
        /// <summary>
        /// A view without an id gives 0 here, where Android gives View.NO_ID, which is -1.
        /// </summary>
        public int Id { get; set; }

        public ViewStates Visibility { get; set; }

        public ViewGroup Parent { get; internal set; }

        public event EventHandler Click;

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        public virtual bool PerformClick()
        {
            if (Click == null)
                return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        internal virtual View Find(int id) => Id == id ? this : null;

        internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();

        /// <summary>What the screen shows of this view, or null for a plain container.</summary>
        internal virtual string Describe() => null;
    }

    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();

        internal override IEnumerable<View> Children => children.ToList();

        public void AddView(View child)
        {
            // A child that already has a parent is added without a check, where Android throws
            // IllegalStateException.
            children.Add(child);
            child.Parent = this;
        }

        /// <summary>
        /// The removed children keep their Parent, unlike Android, which detaches them.
        /// </summary>
        public void RemoveAllViews() => children.Clear();

        internal override View Find(int id) => base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }

    public class LayoutInflater : Java.Lang.Object
    {
    }

    namespace InputMethods
    {
        public enum ImeAction
        {
            Done = 6
        }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        string Title { get; }
        Drawable Icon { get; }
        View ActionView { get; }
    }

    public interface IMenu
    {
        IMenuItem FindItem(int id);
    }

    internal class MenuItem : IMenuItem
    {
        public int ItemId { get; set; }
        public string Title { get; set; }
        public Drawable Icon { get; set; }
        public View ActionView { get; set; }

        public override string ToString()
            => $"[{Device.Current.Resources.NameOf(ItemId)}] {Title}" + (Icon == null ? "" : $" icon {Icon}") + (ActionView?.Describe() is string view ? $" {view}" : "");
    }

    internal class Menu : IMenu
    {
        internal List<MenuItem> Items { get; } = new List<MenuItem>();

        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
    }

    public class MenuInflater : Java.Lang.Object
    {
        public void Inflate(int menuRes, IMenu menu)
        {
            var resources = Device.Current.Resources;
            // Each top-level element becomes one item, so a group or submenu is not inflated as
            // Android would inflate it.
            foreach (var item in resources.Document(menuRes).Elements())
            {
                string Attribute(string name) => (string)item.Attributes().FirstOrDefault(a => a.Name.LocalName == name);
                var icon = Attribute("icon");
                var actionViewClass = Attribute("actionViewClass");
                ((Menu)menu).Items.Add(new MenuItem
                {
                    ItemId = resources.Reference(Attribute("id")),
                    Title = resources.Text(Attribute("title")),
                    Icon = icon == null ? null : new Drawable(icon.Substring(icon.IndexOf('/') + 1)),
                    ActionView = actionViewClass == null ? null : MvxLayoutInflater.Create(actionViewClass)
                });
            }
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class TextView : View
    {
        public string Text { get; set; }

        /// <summary>
        /// Null until SetTextColor is called, where Android always gives the view's current
        /// colours.
        /// </summary>
        public ColorStateList TextColors { get; private set; }

        public ColorStateList HintTextColors { get; private set; }

        public void SetTextColor(ColorStateList colors) => TextColors = colors;

        public void SetHintTextColor(ColorStateList colors) => HintTextColors = colors;

        internal override string Describe() => Text;
    }

    public class EditText : TextView
    {
    }

    public class Button : TextView
    {
        internal override string Describe() => $"({Text})";
    }

    public class CompoundButton : Button
    {
        private bool isChecked;

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        /// <summary>A tap toggles the check, then runs the click handlers.</summary>
        public override bool PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
            return true;
        }

        internal override string Describe() => (Checked ? "[x] " : "[ ] ") + Text;

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) => IsChecked = isChecked;

            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
    }

    public class Switch : CompoundButton
    {
    }

    public class ImageView : View
    {
        public int DrawableId { get; set; }

        public ColorFilter ColorFilter { get; private set; }

        public void SetColorFilter(Color color) => ColorFilter = new ColorFilter(color);

        /// <summary>
        /// The mode is dropped and only the colour is kept, where Android applies the colour with
        /// the given mode.
        /// </summary>
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => SetColorFilter(color);

        internal override string Describe()
            => $"image {(DrawableId == 0 ? "none" : Device.Current.Resources.NameOf(DrawableId))}" + (ColorFilter == null ? "" : $" {ColorFilter.Color}");
    }

    public class LinearLayout : ViewGroup
    {
    }

    public class FrameLayout : ViewGroup
    {
    }

    public enum ToastLength
    {
        Short,
        Long
    }

    public class Toast : Java.Lang.Object
    {
        private Toast(string text, ToastLength duration)
        {
            Text = text;
            Duration = duration;
        }

        public string Text { get; }

        public ToastLength Duration { get; }

        public static Toast MakeText(Content.Context context, string text, ToastLength duration) => new Toast(text, duration);

        /// <summary>
        /// The toast replaces any toast the device already shows, at once, unlike Android, which
        /// queues toasts and shows them one after another.
        /// </summary>
        public void Show() => Device.Current.Toast = this;

        public void Cancel()
        {
            if (Device.Current.Toast == this)
                Device.Current.Toast = null;
        }
    }
}

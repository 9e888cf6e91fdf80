// Stand-in for Android.App (Mono.Android): the application, activities run by the stand-in device,
// their attributes, and alert dialogs that are recorded on the device's screen.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding;
using StandIn;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Theme { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Content.PM.LaunchMode LaunchMode { get; set; }
    }

    public class Application : Context
    {
        private readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();

        public static Context Context { get; internal set; }

        public virtual void OnCreate()
        {
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => callbacks.Add(callback);

        internal void Dispatch(Action<IActivityLifecycleCallbacks> call) => callbacks.ToList().ForEach(call);

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityResumed(Activity activity);
            void OnActivityDestroyed(Activity activity);
        }
    }

    public class Activity : Context
    {
        private Menu optionsMenu;

        public Window Window { get; } = new Window();

        public bool IsFinishing { get; internal set; }

        public MenuInflater MenuInflater { get; } = new MenuInflater();

        internal int ThemeId { get; private set; }

        internal View ContentView { get; private set; }

        public virtual void SetTheme(int resId) => ThemeId = resId;

        public virtual void SetContentView(int layoutResID) => SetContentView(MvxLayoutInflater.Inflate(layoutResID, null));

        public void SetContentView(View view) => ContentView = view;

        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);

        /// <summary>
        /// The action runs at once on the calling thread, whichever thread that is, where Android
        /// posts it to the UI thread when it is called from another thread.
        /// </summary>
        public void RunOnUiThread(Action action) => action();

        public void Finish() => Device.Current.Finish(this);

        public void Recreate() => Device.Current.Recreate(this);

        public void InvalidateOptionsMenu() => optionsMenu = null;

        public virtual void OnBackPressed() => Finish();

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        protected virtual void OnCreate(Bundle savedInstanceState)
            => Device.Current.App.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));

        protected virtual void OnDestroy() => Device.Current.App.Dispatch(c => c.OnActivityDestroyed(this));

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        internal virtual void PerformDestroy() => OnDestroy();

        internal Menu OptionsMenu
        {
            get
            {
                if (optionsMenu == null)
                {
                    optionsMenu = new Menu();
                    CreateMenu(optionsMenu);
                }
                return optionsMenu;
            }
        }

        internal virtual void CreateMenu(Menu menu) => OnCreateOptionsMenu(menu);

        internal virtual void SelectMenuItem(IMenuItem item) => OnOptionsItemSelected(item);
    }

    public class AlertDialog : Java.Lang.Object, IDialogInterface
    {
        private readonly Dictionary<int, (Button button, EventHandler<DialogClickEventArgs> handler)> buttons =
            new Dictionary<int, (Button, EventHandler<DialogClickEventArgs>)>();
        private IDialogInterfaceOnShowListener showListener;
        private string[] items;
        private bool[] checkedItems;
        private EventHandler<DialogClickEventArgs> itemHandler;
        private bool multiChoice;

        public bool Cancelable { get; private set; } = true;

        public string Title { get; private set; }

        public string Message { get; private set; }

        public bool CanceledOnTouchOutside { get; private set; }

        public void SetCanceledOnTouchOutside(bool cancel) => CanceledOnTouchOutside = cancel;

        public void SetTitle(string title) => Title = title;

        public void SetMessage(string message) => Message = message;

        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
            => buttons[whichButton] = (new Button { Text = text }, handler);

        public Button GetButton(int whichButton) => buttons.TryGetValue(whichButton, out var entry) ? entry.button : null;

        public void SetOnShowListener(IDialogInterfaceOnShowListener listener) => showListener = listener;

        /// <summary>
        /// The device holds one dialog, so showing another replaces the one shown before, unlike
        /// Android, where several dialogs can be open at once.
        /// </summary>
        public void Show()
        {
            Device.Current.Dialog = this;
            showListener?.OnShow(this);
        }

        public void Dismiss()
        {
            if (Device.Current.Dialog == this)
                Device.Current.Dialog = null;
        }

        /// <summary>A button runs its handler and closes the dialog; an item is ticked or chosen.</summary>
        internal bool Press(string text)
        {
            foreach (var entry in buttons.Where(b => b.Value.button.Text == text))
            {
                entry.Value.handler?.Invoke(this, new DialogClickEventArgs(entry.Key));
                Dismiss();
                return true;
            }
            var which = items == null ? -1 : Array.IndexOf(items, text);
            if (which < 0)
                return false;
            if (multiChoice)
            {
                checkedItems[which] = !checkedItems[which];
                itemHandler(this, new DialogMultiChoiceClickEventArgs(which, checkedItems[which]));
            }
            else
            {
                for (int i = 0; i < checkedItems.Length; i++)
                    checkedItems[i] = i == which;
                itemHandler(this, new DialogClickEventArgs(which));
            }
            return true;
        }

        public override string ToString()
            => string.Join(Environment.NewLine, new[] { Title, Message?.Trim() }.Where(t => !string.IsNullOrEmpty(t))
                .Concat(items?.Select((item, i) => (checkedItems[i] ? "[x] " : "[ ] ") + item) ?? Enumerable.Empty<string>())
                .Concat(new[] { string.Join(" ", buttons.OrderBy(b => -b.Key).Select(b => $"({b.Value.button.Text})")) }));

        public class Builder
        {
            private readonly AlertDialog dialog = new AlertDialog();

            /// <summary>
            /// The context and the theme are ignored, where Android uses them to style the dialog.
            /// </summary>
            public Builder(Context context, int themeResId)
            {
            }

            public Builder SetCancelable(bool cancelable)
            {
                dialog.Cancelable = cancelable;
                return this;
            }

            public Builder SetTitle(string title)
            {
                dialog.SetTitle(title);
                return this;
            }

            public Builder SetMultiChoiceItems(ISpanned[] items, bool[] checkedItems, EventHandler<DialogMultiChoiceClickEventArgs> handler)
                => SetItems(items, checkedItems, (s, e) => handler(s, (DialogMultiChoiceClickEventArgs)e), true);

            public Builder SetSingleChoiceItems(ISpanned[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler)
                => SetItems(items, items.Select((item, i) => i == checkedItem).ToArray(), handler, false);

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.SetButton((int)DialogButtonType.Positive, text, handler);
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.SetButton((int)DialogButtonType.Negative, text, handler);
                return this;
            }

            /// <summary>
            /// Every call gives back the same dialog object, unlike Android, where each Create
            /// builds a new dialog from the builder's settings.
            /// </summary>
            public AlertDialog Create() => dialog;

            private Builder SetItems(ISpanned[] items, bool[] checkedItems, EventHandler<DialogClickEventArgs> handler, bool multiChoice)
            {
                dialog.items = items.Select(i => i.ToString()).ToArray();
                dialog.checkedItems = checkedItems.ToArray();
                dialog.itemHandler = handler;
                dialog.multiChoice = multiChoice;
                return this;
            }
        }
    }
}

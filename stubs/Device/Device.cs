// The stand-in device: it does the host's part of a phone for the app. It launches the app, keeps its
// activity stack, resolves intents against the apps installed beside it (a browser and a mail app,
// no store app), prints its screen as text and takes a user's inputs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.Snackbar;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Plugin.Settings;

namespace StandIn
{
    public class Device
    {
        private readonly List<Activity> activities = new List<Activity>();

        public Device(string dataFolder)
        {
            DataFolder = Directory.CreateDirectory(dataFolder).FullName;
        }

        public static Device Current { get; private set; }

        public string DataFolder { get; }

        public Resources Resources { get; private set; }

        public Application App { get; private set; }

        public Activity Top => activities.LastOrDefault();

        public Toast Toast { get; internal set; }

        public AlertDialog Dialog { get; internal set; }

        public Snackbar Snackbar { get; internal set; }

        /// <summary>What other apps were asked to do during the last input.</summary>
        public List<string> Opened { get; } = new List<string>();

        /// <summary>Starts the app as a new process: its [Application] class, then its launcher activity.</summary>
        public string Launch(Assembly app)
        {
            Current = this;
            CrossSettings.Folder = DataFolder;
            MvxMessengerHub.Instance.Clear();
            Resources = new Resources(app);
            App = (Application)Activator.CreateInstance(app.GetTypes().First(t => t.GetCustomAttribute<ApplicationAttribute>() != null));
            Application.Context = App;
            App.OnCreate();
            StartActivity(app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true), null);
            MvxAsyncCommandBase.WaitForIdle();
            return Screen();
        }

        /// <summary>Takes one input, waits until the commands it started are done, and prints the screen.</summary>
        public string Input(string line)
        {
            Toast = null;
            Opened.Clear();
            var words = line.Trim().Split(new[] { ' ' }, 2);
            var argument = words.Length > 1 ? words[1].Trim() : string.Empty;
            string problem = null;
            if (Top == null && words[0] != "quit")
                problem = "the app is closed";
            else
                switch (words[0])
                {
                    case "tap": problem = Tap(argument); break;
                    case "menu": problem = SelectMenuItem(argument); break;
                    case "up": problem = Up(); break;
                    case "back": Back(); break;
                    case "search": problem = Search(argument); break;
                    case "dialog": problem = Dialog?.Press(argument) == true ? null : $"no dialog button or item '{argument}'"; break;
                    default: problem = "inputs: tap <view id or text>, menu <item id>, up, back, search <text>, dialog <button or item>, quit"; break;
                }
            MvxAsyncCommandBase.WaitForIdle();
            return (problem == null ? "" : $"! {problem}{Environment.NewLine}") + Screen();
        }

        public string Screen()
        {
            var screen = new StringBuilder();
            var top = Top;
            if (top == null)
                screen.AppendLine("== app closed");
            else
            {
                screen.AppendLine($"== {top.GetType().Name} ({Resources.NameOf(top.ThemeId).Replace('_', '.')})"
                    + (top.Window.Flags.HasFlag(WindowManagerFlags.Fullscreen) ? " fullscreen" : ""));
                var menu = top.OptionsMenu.Items;
                if (menu.Any())
                    screen.AppendLine("menu: " + string.Join(" | ", menu));
                if (top.ContentView != null)
                    Print(top.ContentView, screen);
            }
            if (Dialog != null)
                screen.AppendLine("dialog: " + Dialog.ToString().Replace(Environment.NewLine, Environment.NewLine + "        "));
            if (Toast != null)
                screen.AppendLine($"toast: {Toast.Text}");
            if (Snackbar != null)
                screen.AppendLine($"snackbar: {Snackbar}");
            foreach (var opened in Opened)
                screen.AppendLine($"opened: {opened}");
            return screen.ToString();
        }

        internal Activity StartActivity(Type activityType, IMvxViewModel viewModel)
        {
            var attribute = activityType.GetCustomAttribute<ActivityAttribute>();
            var previous = Top;
            // A singleTop activity already on top is reused as it is. Android would also hand it
            // the new intent through OnNewIntent, which is not done here.
            if (previous != null && previous.GetType() == activityType && attribute.LaunchMode == LaunchMode.SingleTop)
                return previous;
            var activity = (Activity)Activator.CreateInstance(activityType);
            if (activity is MvxActivity mvxActivity)
                mvxActivity.ViewModel = viewModel;
            activity.SetTheme(Resources.Reference(attribute.Theme));
            activities.Add(activity);
            activity.PerformCreate(null);
            if (previous != null && previous.GetType().GetCustomAttribute<ActivityAttribute>().NoHistory)
                previous.Finish();
            return activity;
        }

        /// <summary>An intent for another app: a browser opens http and https pages, a mail app sends message/rfc822.</summary>
        internal void StartActivity(Intent intent)
        {
            if (intent.Action == Intent.ActionChooser)
            {
                var target = (Intent)intent.Extras[Intent.ExtraIntent];
                // A chooser whose target no installed app handles throws here as well. On Android,
                // the chooser itself opens and shows that no app can do the action.
                Opened.Add($"chooser '{intent.Extras[Intent.ExtraTitle]}': {Resolve(target)}");
            }
            else
                Opened.Add(Resolve(intent));
        }

        internal void Finish(Activity activity)
        {
            if (!activities.Contains(activity))
                return;
            activity.IsFinishing = true;
            activities.Remove(activity);
            activity.PerformDestroy();
            if (Top != null)
                App.Dispatch(c => c.OnActivityResumed(Top));
        }

        /// <summary>Destroys the activity and creates it again, keeping its view model and fragments.</summary>
        internal void Recreate(Activity activity)
        {
            var fresh = (Activity)Activator.CreateInstance(activity.GetType());
            if (fresh is MvxActivity mvxActivity)
                mvxActivity.ViewModel = ((MvxActivity)activity).ViewModel;
            fresh.SetTheme(activity.ThemeId);
            activities[activities.IndexOf(activity)] = fresh;
            activity.PerformDestroy();
            fresh.PerformCreate(null);
            (fresh as FragmentActivity)?.TakeFragments((FragmentActivity)activity);
        }

        private static string Resolve(Intent intent)
        {
            var scheme = intent.Data?.Scheme;
            if (intent.Action == Intent.ActionView && (scheme == "http" || scheme == "https"))
                return $"browser {intent.Data}";
            if (intent.Action == Intent.ActionSend && intent.Type == "message/rfc822")
                return $"mail app: to {string.Join(", ", (string[])intent.Extras[Intent.ExtraEmail])}, subject '{intent.Extras[Intent.ExtraSubject]}'";
            throw new ActivityNotFoundException($"No Activity found to handle {intent}");
        }

        private IEnumerable<View> Visible(View view)
            => view.Visibility != ViewStates.Visible ? Enumerable.Empty<View>() : new[] { view }.Concat(view.Children.SelectMany(Visible));

        private string Line(View view)
        {
            var text = view.Describe();
            return text == null ? null : (view.Id == 0 ? text : $"[{Resources.NameOf(view.Id)}] {text}");
        }

        private void Print(View view, StringBuilder screen)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            if (Line(view) is string line)
                screen.AppendLine(line);
            foreach (var child in view.Children)
            {
                if (view is AndroidX.RecyclerView.Widget.RecyclerView)
                    screen.AppendLine("- " + string.Join(" | ", Visible(child).Select(Line).Where(l => l != null)));
                else
                    Print(child, screen);
            }
        }

        private string Tap(string target)
        {
            if (Snackbar != null && Snackbar.ActionText == target)
            {
                Snackbar.PressAction();
                return null;
            }
            var view = Top.ContentView == null ? null : Visible(Top.ContentView).FirstOrDefault(v =>
                (v.Id != 0 && Resources.NameOf(v.Id) == target) || (v is TextView text && text.Text == target));
            if (view == null)
                return $"no view '{target}' on the screen";
            for (var tapped = view; tapped != null; tapped = tapped.Parent)
                if (tapped.PerformClick())
                    return null;
            return $"'{target}' does nothing when tapped";
        }

        private string SelectMenuItem(string id)
        {
            var item = Top.OptionsMenu.Items.FirstOrDefault(i => Resources.NameOf(i.ItemId) == id);
            if (item == null)
                return $"no menu item '{id}'";
            Top.SelectMenuItem(item);
            return null;
        }

        private string Up()
        {
            if ((Top as AppCompatActivity)?.SupportToolbar?.NavigationIcon == null)
                return "no Up arrow on the screen";
            Top.SelectMenuItem(new Android.Views.MenuItem { ItemId = Android.Resource.Id.Home });
            return null;
        }

        private void Back()
        {
            if (Dialog != null)
            {
                // Back on a cancelable dialog only dismisses it here. On Android, back cancels the
                // dialog, so a cancel listener runs as well as the dismissal.
                if (Dialog.Cancelable)
                    Dialog.Dismiss();
                return;
            }
            Top.OnBackPressed();
        }

        private string Search(string text)
        {
            var searchView = Top.OptionsMenu.Items.Select(i => i.ActionView).OfType<SearchView>().FirstOrDefault();
            if (searchView == null)
                return "no search on the screen";
            searchView.Iconified = false;
            searchView.SetQuery(text, false);
            return null;
        }
    }
}

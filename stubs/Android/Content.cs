// Stand-in for Android.Content (Mono.Android): contexts, intents, dialogs' interfaces, packages and
// the app's resources, read from its Resource class and its Resources folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using StandIn;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public Res.Resources Resources => Device.Current.Resources;

        public string PackageName => Resources.PackageName;

        public PM.PackageManager PackageManager { get; } = new PM.PackageManager();

        public Java.IO.File CacheDir => new Java.IO.File(Directory.CreateDirectory(Path.Combine(Device.Current.DataFolder, "cache")).FullName);

        public string GetString(int resId) => Resources.GetString(resId);

        public virtual void StartActivity(Intent intent) => Device.Current.StartActivity(intent);
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";

        public Intent(string action, Net.Uri uri = null)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; }

        public Net.Uri Data { get; }

        public string Type { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public Dictionary<string, object> Extras { get; } = new Dictionary<string, object>();

        public void SetType(string type) => Type = type;

        public void AddFlags(ActivityFlags flags) => Flags |= flags;

        public void PutExtra(string name, string value) => Extras[name] = value;

        public void PutExtra(string name, string[] value) => Extras[name] = value;

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.Extras[ExtraIntent] = target;
            chooser.Extras[ExtraTitle] = title;
            return chooser;
        }

        public override string ToString()
            => $"Intent {{ act={Action}" + (Data == null ? "" : $" dat={Data}") + (Type == null ? "" : $" typ={Type}") + " }";
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) => Which = which;

        public int Which { get; }
    }

    public class DialogMultiChoiceClickEventArgs : DialogClickEventArgs
    {
        public DialogMultiChoiceClickEventArgs(int which, bool isChecked) : base(which) => IsChecked = isChecked;

        public bool IsChecked { get; }
    }

    public interface IDialogInterface
    {
        void Dismiss();
    }

    public interface IDialogInterfaceOnShowListener
    {
        void OnShow(IDialogInterface dialog);
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait,
        Landscape
    }

    public enum LaunchMode
    {
        Multiple,
        SingleTop
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            var resources = Device.Current.Resources;
            // The flags are ignored, and another package's name throws InvalidOperationException,
            // where Android throws PackageManager.NameNotFoundException.
            if (packageName != resources.PackageName)
                throw new InvalidOperationException($"Package {packageName} is not installed");
            return new PackageInfo { VersionName = resources.VersionName };
        }
    }
}

namespace Android.Content.Res
{
    public class ColorStateList : Java.Lang.Object
    {
        private ColorStateList(Graphics.Color color) => DefaultColor = color;

        public Graphics.Color DefaultColor { get; }

        public static ColorStateList ValueOf(Graphics.Color color) => new ColorStateList(color);
    }

    /// <summary>The app's resources: ids from its Resource class, values and layouts from its Resources folder.</summary>
    public class Resources : Java.Lang.Object
    {
        private readonly Dictionary<(string kind, string name), int> ids = new Dictionary<(string, string), int>();
        private readonly Dictionary<int, (string kind, string name)> names = new Dictionary<int, (string, string)>();
        private readonly Dictionary<(string kind, string name), string> values = new Dictionary<(string, string), string>();
        private readonly Dictionary<int, XElement> documents = new Dictionary<int, XElement>();
        private readonly string folder;

        internal Resources(Assembly app)
        {
            var root = Path.GetDirectoryName(app.Location);
            folder = Path.Combine(root, "Resources");
            var resourceClass = app.GetTypes().First(t => t.Name == "Resource" && !t.IsNested);
            foreach (var kind in resourceClass.GetNestedTypes())
                foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral))
                {
                    var id = (int)field.GetValue(null);
                    ids[(kind.Name.ToLowerInvariant(), field.Name)] = id;
                    names[id] = (kind.Name.ToLowerInvariant(), field.Name);
                }
            foreach (var file in Directory.GetFiles(Path.Combine(folder, "values"), "*.xml"))
                foreach (var element in XElement.Load(file).Elements().Where(e => e.Name != "style"))
                    values[(element.Name.LocalName, (string)element.Attribute("name"))] = element.Value;
            var manifest = XElement.Load(Path.Combine(root, "Properties", "AndroidManifest.xml"));
            PackageName = (string)manifest.Attribute("package");
            VersionName = (string)manifest.Attributes().First(a => a.Name.LocalName == "versionName");
        }

        public string PackageName { get; }

        public string VersionName { get; }

        /// <summary>The id of a named resource, or 0 when the app has none of that name.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
            => ids.TryGetValue((defType, name.Replace('.', '_')), out var id) ? id : 0;

        /// <summary>
        /// An id with no string value throws KeyNotFoundException here, where Android throws
        /// Resources.NotFoundException.
        /// </summary>
        public string GetString(int id) => values[("string", NameOf(id))];

        internal int GetColor(int id) => Convert.ToInt32(values[("color", NameOf(id))].TrimStart('#').PadLeft(8, 'F'), 16);

        internal string NameOf(int id) => names.TryGetValue(id, out var entry) ? entry.name : id.ToString();

        /// <summary>Resolves an attribute value: "@string/x" to its text, "@+id/x" and other references to their ids.</summary>
        internal string Text(string value)
            => value != null && value.StartsWith("@string/") ? values[("string", value.Substring(8))] : value;

        internal int Reference(string value)
        {
            var parts = value.TrimStart('@', '+').Split('/');
            return GetIdentifier(parts[1], parts[0], PackageName);
        }

        internal XElement Document(int id)
        {
            lock (documents)
            {
                if (!documents.TryGetValue(id, out var document))
                {
                    var (kind, name) = names[id];
                    documents[id] = document = XElement.Load(Path.Combine(folder, kind, name + ".xml"));
                }
                return document;
            }
        }
    }
}

// Stand-in for Android.OS, Android.Net, Android.Text and Android.Webkit (Mono.Android).
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Views;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public void PutString(string key, string value) => values[key] = value;

        public override string ToString() => string.Join(", ", values.Select(v => $"{v.Key}={v.Value}"));
    }

    public enum BuildVersionCodes
    {
        N = 24,
        Q = 29,
        R = 30
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The API level of the device the app runs on.</summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.R;
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string text;

        private Uri(string text) => this.text = text;

        public static Uri Parse(string uriString) => new Uri(uriString);

        public string Scheme => text.Contains(":") ? text.Substring(0, text.IndexOf(':')) : null;

        public override string ToString() => text;
    }
}

namespace Android.Text
{
    public interface ISpanned
    {
    }

    public enum FromHtmlOptions
    {
        ModeLegacy = 0
    }

    public static class Html
    {
        /// <summary>Keeps the text; the markup only styles it.</summary>
        public static ISpanned FromHtml(string source) => new Spanned(Regex.Replace(source, "<[^>]*>", string.Empty));

        /// <summary>
        /// The flags are ignored and the tags are stripped, where Android parses the markup into
        /// styled spans.
        /// </summary>
        public static ISpanned FromHtml(string source, FromHtmlOptions flags) => FromHtml(source);

        private class Spanned : Java.Lang.Object, ISpanned
        {
            private readonly string text;

            public Spanned(string text) => this.text = text;

            public override string ToString() => text;
        }
    }
}

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
    }

    public class WebView : View
    {
        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        public WebViewClient Client { get; private set; }

        /// <summary>
        /// Nothing is fetched or shown; the address is only kept for the screen's text, unlike
        /// Android, which loads the page.
        /// </summary>
        public void LoadUrl(string url) => Url = url;

        public void SetWebViewClient(WebViewClient client) => Client = client;

        internal override string Describe() => $"page {Url}" + (Settings.JavaScriptEnabled ? " (JavaScript on)" : string.Empty);
    }
}

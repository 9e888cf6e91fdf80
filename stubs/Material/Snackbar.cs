// Stand-in for Xamarin.Google.Android.Material's Snackbar: recorded on the stand-in device's screen.
using System;
using Android.Views;
using StandIn;

namespace Google.Android.Material.Snackbar
{
    public class Snackbar : Java.Lang.Object
    {
        private readonly View view;
        private Action<View> action;

        private Snackbar(View view, string text, int duration)
        {
            this.view = view;
            Text = text;
            Duration = duration;
        }

        public string Text { get; }

        public int Duration { get; }

        public string ActionText { get; private set; }

        public static Snackbar Make(View view, string text, int duration) => new Snackbar(view, text, duration);

        public Snackbar SetAction(string text, Action<View> clickHandler)
        {
            ActionText = text;
            action = clickHandler;
            return this;
        }

        /// <summary>
        /// Duration is ignored: the snackbar stays until its action is pressed, whereas Material's
        /// snackbar hides once its duration ends.
        /// </summary>
        public void Show() => Device.Current.Snackbar = this;

        /// <summary>The action button runs the action and closes the snackbar.</summary>
        internal void PressAction()
        {
            action(view);
            Device.Current.Snackbar = null;
        }

        public override string ToString() => Text + (action == null ? "" : $" ({ActionText})");
    }
}

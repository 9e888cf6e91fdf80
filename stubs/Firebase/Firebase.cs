// Stand-in for Firebase Analytics and Crashlytics (Xamarin.Firebase.*): events and errors are
// recorded here, in the order they come, instead of being sent.
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Firebase.Analytics
{
    public class FirebaseAnalytics : Java.Lang.Object
    {
        private static readonly FirebaseAnalytics instance = new FirebaseAnalytics();

        public static List<string> Events { get; } = new List<string>();

        public static FirebaseAnalytics GetInstance(Context context) => instance;

        public void LogEvent(string name, Bundle parameters)
        {
            lock (Events)
                Events.Add(parameters == null ? name : $"{name} ({parameters})");
        }
    }
}

namespace Firebase.Crashlytics
{
    public class FirebaseCrashlytics : Java.Lang.Object
    {
        public static FirebaseCrashlytics Instance { get; } = new FirebaseCrashlytics();

        public List<string> Errors { get; } = new List<string>();

        public void RecordException(Java.Lang.Throwable throwable)
        {
            lock (Errors)
                Errors.Add(throwable.Message);
        }
    }
}

/*
 * Sends analytics events and error reports to Firebase. The two shorter LogEvent overloads both
 * funnel into the dictionary overload, which copies string parameters into an Android Bundle
 * before logging. LogError reports a plain message to Crashlytics as a non-fatal exception.
 */
using Android.OS;
using Android.Runtime;
using Firebase.Analytics;
using Firebase.Crashlytics;
using MountainsWeather.Core.Services;
using MvvmCross;
using Plugin.CurrentActivity;
using System;
using System.Collections.Generic;

namespace MountainsWeather.Droid.Services
{
    public class FirebaseAnalyticsService : IFirebaseAnalyticsService
    {
        public void LogEvent(string eventId)
        {
            LogEvent(eventId, null);
        }

        public void LogEvent(string eventId, string paramName, string value)
        {
            LogEvent(eventId, new Dictionary<string, string> { { paramName, value } });
        }

        public void LogEvent(string eventId, IDictionary<string, string> parameters)
        {
            var parametersBundle = new Bundle();
            // With null parameters the Bundle stays empty and is not used; null is passed to
            // LogEvent in its place.
            if (parameters != null)
                foreach (var param in parameters)
                    parametersBundle.PutString(param.Key, param.Value);

            // The analytics instance is fetched from the application context on every call, not
            // cached in this service.
            var analytics = FirebaseAnalytics.GetInstance(CrossCurrentActivity.Current.AppContext);
            analytics.LogEvent(eventId, parameters == null ? null : parametersBundle);
        }

        /// <summary>
        /// Wraps the message in a Java Throwable so Crashlytics can record it as a non-fatal
        /// exception; any failure while reporting is swallowed so logging never throws back to the
        /// caller.
        /// </summary>
        public void LogError(string message)
        {
            try
            {
                var throwable = new Java.Lang.Throwable(message);
                FirebaseCrashlytics.Instance.RecordException(throwable);
            }
            catch
            {
            }
        }
    }
}

/*
 * Platform helpers for the shared core: the app version, opening the store listing, composing an
 * email, and emptying the cache directory. Every method works through the activity that
 * CrossCurrentActivity reports as current. Failures are reported through the Firebase analytics
 * service, which is resolved from the MvvmCross IoC container when the service is constructed.
 */
using Android.Content;
using Android.Net;
using Android.App;
using System;
using MountainsWeather.Core.Services;
using MvvmCross;
using Plugin.CurrentActivity;
using Java.IO;
using Microsoft.Extensions.Logging;

namespace MountainsWeather.Droid.Services
{
    public class HelperService : IHelperService
    {
        private readonly IFirebaseAnalyticsService _analyticsService;

        /// <summary>
        /// IFirebaseAnalyticsService must already be registered with Mvx.IoCProvider before this
        /// service is created, or Resolve fails here.
        /// </summary>
        public HelperService()
        {
            _analyticsService = Mvx.IoCProvider.Resolve<IFirebaseAnalyticsService>();
        }

        /// <summary>
        /// Reads versionName from the package manager; if there is no current activity or the
        /// lookup throws, "1.0.0" is returned instead.
        /// </summary>
        public string VersionName
        {
            get
            {
                try
                {
                    var activity = CrossCurrentActivity.Current.Activity;
                    return activity.PackageManager.GetPackageInfo(activity.PackageName, 0).VersionName;
                }
                catch
                {
                    return "1.0.0";
                }
            }
        }

        public void ShowMarket()
        {
            try
            {
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + CrossCurrentActivity.Current.Activity.PackageName));
                // NewTask is needed because the intent is started from the application context,
                // not from an activity.
                intent.AddFlags(ActivityFlags.NewTask);
                Application.Context.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                ShowWebsite("http://play.google.com/store/apps/details?id=" + CrossCurrentActivity.Current.Activity.PackageName);
            }
        }

        /// <summary>
        /// Builds an rfc822 send intent with one recipient and a subject and shows a chooser; if no
        /// app can send mail, the error is logged and a short toast tells the user.
        /// </summary>
        public void SendMail(string email, string subject)
        {
            var activity = CrossCurrentActivity.Current.Activity;
            var intent = new Intent(Intent.ActionSend);
            intent.SetType("message/rfc822");
            intent.PutExtra(Intent.ExtraEmail, new[] { email });
            intent.PutExtra(Intent.ExtraSubject, subject);

            try
            {
                activity.StartActivity(Intent.CreateChooser(intent, activity.GetString(Resource.String.chooser_title_text)));
            }
            catch (ActivityNotFoundException ex)
            {
                _analyticsService.LogError(ex.Message);
                Android.Widget.Toast.MakeText(activity, activity.GetString(Resource.String.sendmail_error), Android.Widget.ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Deletes the cache directory and everything under it; returns false if any deletion fails
        /// or an exception is thrown, which is logged.
        /// </summary>
        public bool ClearCache()
        {
            try
            {
                var activity = CrossCurrentActivity.Current.Activity;
                return DeleteDir(activity.CacheDir);
            }
            catch (Exception ex)
            {
                _analyticsService.LogError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens the url in whatever app handles ACTION_VIEW; failures are only logged, so the user
        /// sees nothing if no browser exists.
        /// </summary>
        private void ShowWebsite(string url)
        {
            try
            {
                var activity = CrossCurrentActivity.Current.Activity;
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                intent.AddFlags(ActivityFlags.NewTask);
                activity.StartActivity(intent);
            }
            catch (Exception ex)
            {
                _analyticsService.LogError(ex.Message);
            }
        }

        /// <summary>
        /// Deletes depth first because a directory can only be removed once it is empty. For
        /// cache/a/b.txt it deletes b.txt, then a, then cache itself. It stops at the first
        /// failure, so some files may already be gone when it returns false.
        /// </summary>
        private bool DeleteDir(File dir)
        {
            if (dir != null && dir.IsDirectory)
            {
                string[] children = dir.List();
                for (int i = 0; i < children.Length; i++)
                {
                    bool success = DeleteDir(new File(dir, children[i]));
                    if (!success)
                        return false;
                }
                return dir.Delete();
            }
            // Non-directories are deleted only if they are regular files; a null or missing path
            // returns false.
            return dir != null && dir.IsFile && dir.Delete();
        }
    }
}

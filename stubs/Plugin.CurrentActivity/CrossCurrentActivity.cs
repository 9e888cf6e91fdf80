// Stand-in for Plugin.CurrentActivity: follows the activity on top once Init has been called.
using Android.App;
using Android.Content;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; }
        Context AppContext { get; }
        void Init(Application application);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivity();

        private class CurrentActivity : ICurrentActivity, Application.IActivityLifecycleCallbacks
        {
            public Activity Activity { get; private set; }

            public Context AppContext { get; private set; }

            public void Init(Application application)
            {
                AppContext = application;
                Activity = null;
                application.RegisterActivityLifecycleCallbacks(this);
            }

            public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => Activity = activity;

            public void OnActivityResumed(Activity activity) => Activity = activity;

            public void OnActivityDestroyed(Activity activity)
            {
                if (Activity == activity)
                    Activity = null;
            }
        }
    }
}

// Stand-in for AuditApp, a rate-the-app prompt library: it shows nothing.
namespace AuditApp.Android
{
    public class AndroidPlaystoreAudit
    {
        public static AndroidPlaystoreAudit Instance { get; } = new AndroidPlaystoreAudit();

        public void Run(global::Android.App.Activity activity)
        {
        }
    }
}

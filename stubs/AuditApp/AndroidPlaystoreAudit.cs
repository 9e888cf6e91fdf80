// Stand-in for AuditApp, a rate-the-app prompt library: it counts the starts and shows nothing.
namespace AuditApp.Android
{
    public class AndroidPlaystoreAudit
    {
        public static AndroidPlaystoreAudit Instance { get; } = new AndroidPlaystoreAudit();

        public int StartCount { get; private set; }

        public void Run(global::Android.App.Activity activity) => StartCount++;
    }
}

/*
 * UI tests for the settings screen, reached from the menu after privacy is confirmed. They cover
 * the rate, cache, policy, about and contact buttons, and night mode, which is stored and
 * recreates the activity with a night theme. The last test checks analytics events and Crashlytics
 * errors through the Firebase classes' static lists.
 */
using System.IO;
using System.Linq;
using Firebase.Analytics;
using Firebase.Crashlytics;
using Xunit;

namespace MountainsWeather.Tests
{
    public class SettingsTests : DeviceTest
    {
        private string OpenSettings()
        {
            LaunchOnMenu();
            return Do("menu action_settings");
        }

        [Fact]
        public void SettingsRatesClearsTheCacheAndOpensThePolicy()
        {
            var screen = OpenSettings();
            Assert.Contains("[toolbar_title] Settings", screen);
            Assert.Contains("Up arrow", screen);

            Assert.Contains("opened: browser http://play.google.com/store/apps/details?id=com.mountainsweather.droid", Do("tap rate_button"));

            // The cache lives in the test's data folder. Clearing it deletes the whole folder, not
            // just its files.
            var cache = Path.Combine(DataFolder, "cache");
            Directory.CreateDirectory(cache);
            File.WriteAllText(Path.Combine(cache, "a.jpg"), "x");
            Assert.Contains("toast: The cache has been cleared", Do("tap clear_cache_button"));
            Assert.False(Directory.Exists(cache));

            screen = Do("tap privacy_policy_button");
            Assert.Contains("[web_view] page https://www.app-maker.example/apps/warunki-w-gorach/privacy-policy.html", screen);
            // "up" returns from the policy page to Settings. With night mode switched on, the same
            // button opens the dark version of the policy.
            screen = Do("up", "tap night_mode_switch", "tap privacy_policy_button");
            Assert.Contains("[web_view] page https://www.app-maker.example/apps/warunki-w-gorach/privacy-policy-dark.html", screen);
        }

        [Fact]
        public void AboutShowsTheVersionAndContactOpensAMailChooser()
        {
            OpenSettings();
            var screen = Do("tap about_button");
            Assert.Contains("dialog: Warunki w górach", screen);
            Assert.Contains("Version: 1.4.0", screen);
            Assert.DoesNotContain("dialog:", Do("dialog Close"));

            Assert.Contains("opened: chooser 'Send mail': mail app: to contact@app-maker.example, subject 'Message from Warunki w górach'",
                Do("tap contact_button"));
        }

        [Fact]
        public void NightModeIsStoredAndRecreatesTheScreenWithTheNightTheme()
        {
            OpenSettings();
            // The switch stores the flag and recreates MainActivity with AppTheme.Night. Icons are
            // then drawn white; in the normal theme the up arrow turns green (#2E7D32).
            var screen = Do("tap night_mode_switch");
            Assert.True(Core.SettingsService.IsNightMode);
            Assert.StartsWith("== MainActivity (AppTheme.Night)", screen);
            Assert.Contains("[night_mode_switch] [x] Night mode", screen);
            Assert.Contains("Up arrow abc_ic_ab_back_material #FFFFFF", screen);
            Assert.Contains("icon ic_settings #FFFFFF", Do("up"));

            screen = Do("menu action_settings", "tap night_mode_switch");
            Assert.False(Core.SettingsService.IsNightMode);
            Assert.StartsWith("== MainActivity (AppTheme)", screen);
            Assert.Contains("Up arrow abc_ic_ab_back_material #2E7D32", screen);
            Assert.Contains("[toolbar_title] Mountain ranges", Do("up"));
        }

        [Fact]
        public void ScreensAndCommandsLogEventsAndErrorsAreRecorded()
        {
            // Events is a static list shared by all tests, so it is cleared first; the last entry
            // then belongs to this test's rate tap.
            FirebaseAnalytics.Events.Clear();
            OpenSettings();
            Do("tap rate_button");
            Assert.Contains("OnCreate (Activity=MainActivity)", FirebaseAnalytics.Events);
            Assert.Contains("OnCreateView (Fragment=MenuFragment)", FirebaseAnalytics.Events);
            Assert.Contains("ContinueCommand", FirebaseAnalytics.Events);
            Assert.Equal("RateAppCommand", FirebaseAnalytics.Events.Last());

            var errors = FirebaseCrashlytics.Instance.Errors.Count;
            // A file named "cache" in place of the folder makes clearing fail. The failure must
            // add exactly one recorded error, counted from the number already recorded.
            File.WriteAllText(Path.Combine(DataFolder, "cache"), "not a folder");
            Do("tap clear_cache_button");
            Assert.Equal(errors + 1, FirebaseCrashlytics.Instance.Errors.Count);
        }
    }
}

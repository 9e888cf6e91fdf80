/*
 * UI tests for the first screens: the privacy screen on a fresh data folder, the stored
 * confirmation that makes later launches skip it, and the ranges menu. They also check the double
 * back press that exits and the cache cleanup when the menu opens.
 */
using Xunit;

namespace MountainsWeather.Tests
{
    public class StartAndMenuTests : DeviceTest
    {
        [Fact]
        public void FirstLaunchShowsPrivacyAndARelaunchAfterConfirmingOpensTheMenu()
        {
            // A new data folder has no stored confirmation, so the app opens on the privacy screen
            // with the box unticked.
            var screen = Launch();
            Assert.StartsWith("== MainActivity", screen);
            Assert.Contains("[toolbar_title] Privacy", screen);
            Assert.Contains("[privacy_checkbox] [ ]", screen);

            // LaunchOnMenu relaunches on the same folder and confirms. The following Launch then
            // goes straight to the menu.
            LaunchOnMenu();
            screen = Launch();
            Assert.Contains("[toolbar_title] Mountain ranges", screen);
        }

        [Fact]
        public void PrivacyNeedsTheTickSavesItAndLinksToThePolicy()
        {
            Launch();
            // Continue without the tick gives a toast and stays on the privacy screen.
            var screen = Do("tap continue_button");
            Assert.Contains("toast: Approve the privacy policy to continue", screen);
            Assert.Contains("[toolbar_title] Privacy", screen);

            screen = Do("tap privacy_policy_button");
            Assert.Contains("[toolbar_title] Privacy policy", screen);
            Assert.Contains("[web_view] page https://www.app-studio.example/apps/warunki-w-gorach/privacy-policy.html", screen);

            screen = Do("back", "tap privacy_checkbox", "tap continue_button");
            Assert.Contains("[toolbar_title] Mountain ranges", screen);
            Assert.True(Core.SettingsService.IsPrivacyConfirmed);
        }

        [Fact]
        public void MenuListsTheRangesOpensOneAndClosesOnTheSecondBack()
        {
            var screen = LaunchOnMenu();
            // Six ranges are listed, each row pairing a background image name with the range's
            // display name.
            Assert.Contains("[recyclerView] list of 6", screen);
            foreach (var (background, name) in new[] { ("tatry", "Polish Tatras"), ("tatryslowackie", "Slovak Tatras"),
                ("bieszczady", "Bieszczady"), ("pieniny", "Pieniny"), ("beskidy", "Beskids"), ("sudety", "Sudetes") })
                Assert.Contains($"- [range_background] image {background} | [range_name] {name}", screen);
            Assert.Contains("menu: [action_favorites] Favorites icon ic_favorite | [action_settings] Settings", screen);

            screen = Do("tap Pieniny");
            Assert.Contains("[toolbar_title] Pieniny", screen);
            Assert.Contains("Up arrow", screen);

            // "up" returns to the menu, where the first "back" only shows a toast and a second
            // "back" closes the app.
            screen = Do("up", "back");
            Assert.Contains("toast: Press Back again to exit", screen);
            Assert.Contains("== app closed", Do("back"));
        }

        [Fact]
        public void MenuClearsTheCacheWhenItOpens()
        {
            // The stale cache file is written while the privacy screen is up, so its removal can
            // only come from opening the menu.
            Launch();
            var cache = System.IO.Path.Combine(DataFolder, "cache");
            System.IO.Directory.CreateDirectory(cache);
            System.IO.File.WriteAllText(System.IO.Path.Combine(cache, "old.jpg"), "x");
            Do("tap privacy_checkbox", "tap continue_button");
            Assert.False(System.IO.File.Exists(System.IO.Path.Combine(cache, "old.jpg")));
        }
    }
}

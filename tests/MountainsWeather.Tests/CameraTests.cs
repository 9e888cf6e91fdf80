using System.Linq;
using AndroidX.Fragment.App;
using Com.Google.Android.Exoplayer2.UI;
using MountainsWeather.Core.ViewModels;
using MountainsWeather.Droid;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Views.Fragments;
using Xunit;

namespace MountainsWeather.Tests
{
    public class CameraTests : DeviceTest
    {
        /// <summary>
        /// List rows are the dump lines that start with "- ", for example "- [camera_name] Hnilčík
        /// | [favorite_icon] image ic_favorite #FF0000"; all other lines are toolbar, menu or toast
        /// lines.
        /// </summary>
        private static string[] Rows(string screen) => screen.Split('\n').Where(l => l.StartsWith("- ")).ToArray();

        [Fact]
        public void CamerasAreSortedAndSearchFoldsAccentsBothWays()
        {
            LaunchOnMenu();
            var screen = Do("tap Slovak Tatras");
            Assert.Contains("[toolbar_title] Slovak Tatras", screen);
            // Each row is cut to start at "[camera_name]", so the order check compares the camera
            // text and not the row's leading part; OrderBy uses the default string comparer of the
            // current culture.
            var names = Rows(screen).Select(r => r.Substring(r.IndexOf("[camera_name]"))).ToList();
            Assert.Equal(names.OrderBy(n => n).ToList(), names);

            // "strbske" must match exactly 3 rows, all spelled "Štrbské", and the upper-case,
            // accented "HNILČÍK" must match 1 row. So folding works in both directions, and an
            // empty search brings back all 48 cameras.
            screen = Do("search strbske");
            Assert.Contains("[recyclerView] list of 3", screen);
            Assert.All(Rows(screen), r => Assert.Contains("Štrbské", r));
            Assert.Contains("[recyclerView] list of 1", Do("search HNILČÍK"));
            Assert.Contains("[recyclerView] list of 0", Do("search xyzzy"));
            Assert.Contains("[recyclerView] list of 48", Do("search"));

            // The first "back" only closes the open search and restores the full list; only the
            // "back" after it leaves the range for the menu.
            screen = Do("search strbske", "back");
            Assert.Contains("[recyclerView] list of 48", screen);
            Assert.DoesNotContain("search open", screen);
            Assert.Contains("[toolbar_title] Mountain ranges", Do("back"));
        }

        [Fact]
        public void EachKindOfCameraOpensItsViewer()
        {
            LaunchOnMenu();
            var screen = Do("tap Slovak Tatras", "search strbske", "tap Štrbské Pleso 1");
            Assert.StartsWith("== CameraImageActivity", screen);
            Assert.Contains("[camera_image] image http://www.zivekamery.sk/webcams/VYHLAD_ZJAZDOVKY-l.jpg", screen);

            // "back" returns to the list still filtered by "strbske", so the second Štrbské camera
            // can be tapped without searching again.
            screen = Do("back", "tap Štrbské pleso (1386 m)");
            Assert.StartsWith("== CameraVideoActivity", screen);
            Assert.Contains("[player_View] player HLS https://stream.profi-net.sk:443/tmr/STREAM32.stream/playlist.m3u8, playing", screen);
            // The player is read while the video activity is on top, so its state can still be
            // checked after "back" has left that activity.
            var player = Device.Top.FindViewById<PlayerView>(Resource.Id.player_View).Player;
            Do("back");
            Assert.Equal("released", player.ToString());

            // An .mp4 address is expected to play as progressive video, while the .m3u8 address
            // above plays as HLS.
            screen = Do("search Kubínska", "tap Kubínska hoľa - vrch (1346 m)");
            Assert.Contains("player progressive https://www.holidayinfo.sk/video/ng/2021-08/1039/1629807207-l.mp4, playing", screen);

            screen = Do("back", "search Jezersko", "tap Jezersko-Bachledova");
            Assert.StartsWith("== CameraWebsiteActivity", screen);
            Assert.Contains("[web_view] page https://webtv.feratel.com/webtv/?cam=1032 (JavaScript on)", screen);
            Assert.Contains("[toolbar_title] Slovak Tatras", Do("back"));

            // The first "back" closes the "Jezersko" search and the second returns to the menu, so
            // another range can be opened.
            screen = Do("back", "back", "tap Polish Tatras", "search gubalowka", "tap Gubałówka");
            Assert.Contains("[player_View] player progressive http://imageserver.webcamera.pl/rec/gubalowka/latest.mp4, playing", screen);
        }

        [Fact]
        public void TheHeartTogglesAFavouriteThatOutlastsARelaunch()
        {
            LaunchOnMenu();
            var screen = Do("tap Slovak Tatras", "search Hnilčík", "tap favorite_icon");
            Assert.Contains("toast: Added to favorites", screen);
            Assert.Contains("[camera_name] Hnilčík | [favorite_icon] image ic_favorite #FF0000", screen);

            screen = Do("tap favorite_icon");
            Assert.Contains("toast: Removed from favorites", screen);
            Assert.Contains("[favorite_icon] image ic_favorite #FFFFFF", screen);

            // A third tap makes it a favourite again. Launch then starts a fresh device over the
            // same data folder, and the red heart shows the state was stored; no privacy steps are
            // needed because that confirmation is stored as well.
            Do("tap favorite_icon");
            Launch();
            screen = Do("tap Slovak Tatras", "search Hnilčík");
            Assert.Contains("[camera_name] Hnilčík | [favorite_icon] image ic_favorite #FF0000", screen);
        }

        [Fact]
        public void FavouritesListThoseOfAllRangesWithSearchAndLoseAnUnfavouritedOne()
        {
            LaunchOnMenu();
            var screen = Do("menu action_favorites");
            Assert.Contains("[toolbar_title] Favorites", screen);
            Assert.Contains("[no_items_text] No favorites yet", screen);

            Do("back", "tap Slovak Tatras", "search Hnilčík", "tap favorite_icon", "back", "back");
            Do("tap Polish Tatras", "search Bukowina", "tap favorite_icon", "back", "back");
            screen = Do("menu action_favorites");
            Assert.DoesNotContain("no_items_text", screen);
            // Favourites from two different ranges appear in one list, in the order given, with
            // each row cut to the camera name before " | ".
            Assert.Equal(new[] { "Bukowina tatrzańska", "Hnilčík" },
                Rows(screen).Select(r => r.Split(" | ")[0].Replace("- [camera_name] ", "")).ToArray());

            // A plain "hnilcik" finds the accented favourite. Unfavouriting it removes it from the
            // filtered list at once (1 to 0), and clearing the search leaves only the other
            // favourite.
            Assert.Contains("[recyclerView] list of 1", Do("search hnilcik"));
            screen = Do("tap favorite_icon");
            Assert.Contains("[recyclerView] list of 0", screen);
            Assert.Contains("[recyclerView] list of 1", Do("search"));
            Assert.DoesNotContain("Hnilčík", Do("back", "menu action_favorites"));

            // A double tap opens Favorites twice; only the one shown handles its heart.
            Do("back");
            // The menu fragment's view model is reached directly so its command can run twice
            // without the UI; WaitForIdle lets each async run finish first. The heart tapped
            // afterwards removes the one remaining favourite. Two "back" steps are needed because
            // two Favorites screens are stacked.
            var menu = (MenuViewModel)((MvxFragment)((FragmentActivity)Device.Top).SupportFragmentManager.Fragments[0]).ViewModel;
            menu.ShowFavoritesCommand.Execute();
            MvxAsyncCommandBase.WaitForIdle();
            menu.ShowFavoritesCommand.Execute();
            MvxAsyncCommandBase.WaitForIdle();
            screen = Do("tap favorite_icon");
            Assert.Contains("toast: Removed from favorites", screen);
            Assert.Contains("[recyclerView] list of 0", screen);
            Assert.Contains("[no_items_text] No favorites yet", Do("back", "back", "menu action_favorites"));
        }
    }
}

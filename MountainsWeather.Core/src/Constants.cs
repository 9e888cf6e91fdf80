/*
 * Holds the app's fixed settings and its hard-coded catalogue of mountain webcams. There are six
 * public static lists, one per mountain region. Each list mixes still-image cameras (CameraImage)
 * with moving ones (CameraVideo); a CameraVideo's VideoType says whether its address is a playable
 * media file or stream (Video) or a web page (Website). Ids run from 1 to 152 without gaps or
 * repeats across all six lists, so an id alone identifies one entry in the whole catalogue. Within
 * every list, image entries come first, then Video entries, then Website entries. Code that shows
 * a list in its stored order gets that grouping.
 */
using MountainsWeather.Core.Models;
using System;
using System.Collections.Generic;

namespace MountainsWeather.Core
{
    /// <summary>
    /// Only constants and static fields, never per-instance state; nothing here needs an instance.
    /// The static field initializers run in textual order, no later than the first access to a
    /// static field of this class. The lists are therefore built once per process and shared by
    /// every reader.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Privacy policy page address. As a const it is compiled into every assembly that reads
        /// it, so changing the value needs those assemblies to be rebuilt, not only this one.
        /// </summary>
        public const string PRIVACY_POLICY_URL = "https://www.app-maker.example/apps/warunki-w-gorach/privacy-policy.html";
        /// <summary>
        /// Second privacy policy address, whose page name carries a dark suffix; the class does not
        /// choose between this and the address above. It is a const, so the same rebuild rule
        /// applies.
        /// </summary>
        public const string PRIVACY_POLICY_URL_DARK = "https://www.app-maker.example/apps/warunki-w-gorach/privacy-policy-dark.html";
        /// <summary>
        /// Contact mail address kept as a compile-time const, with the same rebuild rule as the
        /// addresses above.
        /// </summary>
        public const string CONTACT_MAIL = "contact@app-maker.example";
        /// <summary>
        /// Unlike the consts above, this is a mutable static field that starts as false. Any code
        /// can change it at runtime, and every later read sees the new value, not a copy compiled
        /// into the caller.
        /// </summary>
        public static bool SHOW_SETTINGS = false;

        /// <summary>
        /// Polish Tatra cameras, ids 1 to 17: thirteen still images (1 to 13), then four Video
        /// entries (14 to 17) whose addresses end in .mp4. The field is a plain public static List,
        /// not readonly and not wrapped. Any caller can add, remove or reorder entries, or replace
        /// the whole list, and the change is seen everywhere the list is read. The ids carry on
        /// into the next list at 18; a new camera needs an id not used by any of the six lists, not
        /// just this one.
        /// </summary>
        public static List<Camera> TATRY_CAMERAS = new List<Camera>
        {
            new CameraImage(
                id: 1,
                name: "Białka Tatrzańska",
                url: "https://imageserver.webcamera.pl/miniaturki/skywind_cam_772102.jpg"
            ),

            new CameraImage(
                id: 2,
                name: "Bukowina tatrzańska",
                url: "https://www.zol.pl/webcam4/duze/bukowina.jpg"
            ),

            new CameraImage(
                id: 3,
                name: "Dolina Chochołowska 1",
                url: "http://kamery.topr.pl/chocholowska/chocholow.jpg"
            ),

            new CameraImage(
                id: 4,
                name: "Dolina Chochołowska 2",
                url: "http://kamery.topr.pl/chocholowska2/chochol2.JPG"
            ),

            new CameraImage(
                id: 5,
                name: "Dolina pięciu stawów (Buczynowa Dolina)",
                url: "http://kamery.topr.pl/stawy1/stawy1.jpg"
            ),

            new CameraImage(
                id: 6,
                name: "Dolina pięciu stawów (Przedni Staw)",
                url: "http://kamery.topr.pl/stawy2/stawy2.jpg"
            ),

            new CameraImage(
                id: 7,
                name: "Hala Gąsienicowa (Widok na Granaty)",
                url: "http://kamery.topr.pl/hala/hala.jpg"
            ),

            new CameraImage(
                id: 8,
                name: "Kasprowy Wierch (Widok na Giewont)",
                url: "http://kamery.topr.pl/goryczkowa/gorycz.jpg"
            ),

            new CameraImage(
                id: 9,
                name: "Kasprowy Wierch (Widok na Świnicę)",
                url: "http://kamery.topr.pl/gasienicowa/gasie.jpg"
            ),

            new CameraImage(
                id: 10,
                name: "Kościelisko (Widok na Czerwone Wierchy)",
                url: "http://kamery.topr.pl/czwierchy/czwierchy.jpg"
            ),

            new CameraImage(
                id: 11,
                name: "Morskie Oko (Mnich)",
                url: "http://kamery.topr.pl/moko_TPN/moko_02.jpg"
            ),

            new CameraImage(
                id: 12,
                name: "Morskie Oko (Rysy)",
                url: "http://kamery.topr.pl/moko/moko_01.jpg"
            ),

            new CameraImage(
                id: 13,
                name: "Tatry Wysokie (Zakopane)",
                url: "https://www.zol.pl/webcam01/duze/zakopane.jpg"
            ),

            new CameraVideo(
                id: 14,
                name: "Gubałówka",
                url: "http://imageserver.webcamera.pl/rec/gubalowka/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 15,
                name: "Kasprowy Wierch (Hala Gąsienicowa)",
                url: "http://imageserver.webcamera.pl/rec/kasprowy-gasienicowa/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 16,
                name: "Kuźnice (Kolej na Kasprowy Wierch)",
                url: "http://imageserver.webcamera.pl/rec/kolej-kasprowy/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 17,
                name: "Tatry zachodnie",
                url: "http://imageserver.webcamera.pl/rec/tatry-zachodnie/latest.mp4",
                VideoType.Video
            ),
        };

        /// <summary>
        /// Slovak cameras, ids 18 to 65, 48 entries. There are sixteen still images (18 to 33),
        /// then Video entries 34 to 55, then Website entries 56 to 65. The Video addresses end in
        /// .mp4, .m3u8 (HLS playlists) or .webm, so a player for this list must handle more than
        /// one media format. The Website entries are whole pages, not media, and are marked that
        /// way so they can be opened as pages. Entry 25 builds its address from today's local date.
        /// Because it is a static initializer, the date is fixed when the class is first used and
        /// is not recomputed while the process keeps running.
        /// </summary>
        public static List<Camera> TATRY_SLOWACKIE_CAMERAS = new List<Camera>
        {
            new CameraImage(
                id: 18,
                name: "Dolina Zeleného plesa 1",
                url: "http://www.ladovemedvede.sk/ZelenePleso/flaska.jpg"
            ),

            new CameraImage(
                id: 19,
                name: "Dolina Zeleného plesa 2",
                url: "http://www.ladovemedvede.sk/ZelenePleso/zelenepleso.jpg"
            ),

            new CameraImage(
                id: 20,
                name: "Opalisko - Závažná Poruba",
                url: "https://www.holidayinfo.sk/camera.cgi?c=631430&size=9"
            ),

            new CameraImage(
                id: 21,
                name: "Stodolisko Dole",
                url: "https://skitelgart.sk/cams/StodDole000.jpg"
            ),

            new CameraImage(
                id: 22,
                name: "Štrbské Pleso 1",
                url: "http://www.zivekamery.sk/webcams/VYHLAD_ZJAZDOVKY-l.jpg"
            ),

            new CameraImage(
                id: 23,
                name: "Štrbské Pleso 2",
                url: "https://www.zivekamery.sk/webcams/VYHLAD_JAZERO-l.jpg"
            ),

            new CameraImage(
                id: 24,
                name: "Telgárt - Tresník (1100 m)",
                url: "https://skitelgart.sk/cams/TresnikNadol000.jpg"
            ),

            new CameraImage(
                id: 25,
                name: "Ždiar (Strednica)",
                url: "https://www.onthesnow.cz/webcams/3270/6475/" 
                + DateTime.Now.Year + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00") + "_1036/la.jpg"
            ),

            new CameraImage(
                id: 26,
                name: "Oščadnica - Veľká Raca",
                url: "https://www.holidayinfo.sk/camera.cgi?c=20000024&size=9"
            ),

            new CameraImage(
                id: 27,
                name: "Snilowski Łek",
                url: "https://www.holidayinfo.sk/camera.cgi?c=44751&size=9"
            ),

            new CameraImage(
                id: 28,
                name: "Vrátna",
                url: "https://wtvpict.feratel.com/picture/37/1076/214d65eb-903f-44d5-a964-537b60dd4fe7.jpeg"
            ),

            new CameraImage(
                id: 29,
                name: "Hnilčík",
                url: "https://www.holidayinfo.sk/camera.cgi?c=6530186&size=9"
            ),

            new CameraImage(
                id: 30,
                name: "Mníšek nad Hnilcom",
                url: "https://webcam.mnisek.sk/image.jpg?v=20180922"
            ),

            new CameraImage(
                id: 31,
                name: "Ražňany 1",
                url: "http://ipc13.bbpharma.sk/ipcam01/i640.php"
            ),

            new CameraImage(
                id: 32,
                name: "Ražňany 2",
                url: "http://ipc13.bbpharma.sk/ipcam02/i640.php"
            ),

            new CameraImage(
                id: 33,
                name: "Tresník / Kráľová hoľa",
                url: "https://skitelgart.sk/cams/TresnikNadol000.jpg"
            ),

            new CameraVideo(
                id: 34,
                name: "Biela Púť (1117 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM3.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 35,
                name: "Chopok - východ (2024 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM6.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 36,
                name: "Hrebienok 1 (1285 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM14.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 37,
                name: "Hrebienok 2 (1285 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM15.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 38,
                name: "Jasná (1226 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM16.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 39,
                name: "Konský Grúň (1843 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM17.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 40,
                name: "Kosodrevina (1488 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM21.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 41,
                name: "Krupová (1084 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM39.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 42,
                name: "Kubínska hoľa - vrch (1346 m)",
                url: "https://www.holidayinfo.sk/video/ng/2021-08/1039/1629807207-l.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 43,
                name: "Lomnický Štít (2634 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM23.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 44,
                name: "Lomnické sedlo (2190 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM44.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 45,
                name: "Luková (1670 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM18.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 46,
                name: "Lúčky (943 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM11.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 47,
                name: "Predné Dereše (1646 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM25.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 48,
                name: "Priehyba 1 (1342 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM19.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 49,
                name: "Priehyba 2 (1342 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM9.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 50,
                name: "Skalnaté pleso 1 (1751 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM30.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 51,
                name: "Skalnaté pleso 2 (1751 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM29.stream/playlist.m3u8",
                VideoType.Video
        ),

            new CameraVideo(
                id: 52,
                name: "Štrbské pleso (1386 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM32.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 53,
                name: "Solisko (1814 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM31.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 54,
                name: "Srdiečko (1210 m)",
                url: "https://stream.profi-net.sk:443/tmr/STREAM22.stream/playlist.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 55,
                name: "Straník (769 m)",
                url: "http://195.80.164.74:8090/stranik.webm",
                VideoType.Video
            ),

            new CameraVideo(
                id: 56,
                name: "Roháče - Spálená vrch (1505 m)",
                url: "https://www.holidayinfo.sk/sk/Kamera/RohaceSpalenaVrch/46530",
                VideoType.Website
            ),

            new CameraVideo(
                id: 57,
                name: "Roháče - Spálená spodok (1045 m)",
                url: "https://www.holidayinfo.sk/sk/Kamera/RohaceSpalenaSpodok/6989497",
                VideoType.Website
            ),

            new CameraVideo(
                id: 58,
                name: "Tatranská Lomnica (904 m)",
                url: "https://webtv.feratel.com/webtv/?cam=1009",
                VideoType.Website
            ),

            new CameraVideo(
                id: 59,
                name: "Demänovská dolina (1670 m)",
                url: "https://webtv.feratel.com/webtv/?cam=1006",
                VideoType.Website
            ),

            new CameraVideo(
                id: 60,
                name: "Nový Smokovec",
                url: "https://webtv.feratel.com/webtv/?cam=1008",
                VideoType.Website
            ),

            new CameraVideo(
                id: 61,
                name: "Winter park Martinky",
                url: "https://webtv.feratel.com/webtv/?cam=1003",
                VideoType.Website
            ),

            new CameraVideo(
                id: 62,
                name: "Jasenská dolina",
                url: "https://webtv.feratel.com/webtv/?cam=1004",
                VideoType.Website
            ),

            new CameraVideo(
                id: 63,
                name: "Malino Brdo",
                url: "https://webtv.feratel.com/webtv/?cam=1002",
                VideoType.Website
            ),

            new CameraVideo(
                id: 64,
                name: "Horná Lehota (1205 m)",
                url: "https://webtv.feratel.com/webtv/?cam=1052",
                VideoType.Website
            ),

            new CameraVideo(
                id: 65,
                name: "Jezersko-Bachledova",
                url: "https://webtv.feratel.com/webtv/?cam=1032",
                VideoType.Website
            ),
        };

        /// <summary>
        /// Bieszczady cameras, ids 66 to 85: fourteen still images (66 to 79), four Video entries
        /// (80 to 83), then two Website entries (84 and 85). Display names are not unique: entries
        /// 81 and 82 carry the same name with different sources, so only the id or the address
        /// tells them apart. Code that looks cameras up by name would find more than one match
        /// here.
        /// </summary>
        public static List<Camera> BIESZCZADY_CAMERAS = new List<Camera>
        {
            new CameraImage(
                id: 66,
                name: "Solina (Widok na zalew)",
                url: "https://cache.bieszczady.live/thumbnails/solina2.jpg"
            ),

            new CameraImage(
                id: 67,
                name: "Polańczyk (Widok na jezioro solińskie)",
                url: "https://cache.bieszczady.live/thumbnails/polanczykPan2.jpg"
            ),

            new CameraImage(
                id: 68,
                name: "Lutowiska",
                url: "https://cache.bieszczady.live/thumbnails/chreptiow.jpg"
            ),

            new CameraImage(
                id: 69,
                name: "Muczne (Widok na bukowe berdo)",
                url: "https://cache.bieszczady.live/thumbnails/muczne1.jpg"
            ),

            new CameraImage(
                id: 70,
                name: "Gromadzyń",
                url: "https://cache.bieszczady.live/thumbnails/gromadzyn4.jpg"
            ),

            new CameraImage(
                id: 71,
                name: "Lesko-Weremień",
                url: "https://cache.bieszczady.live/thumbnails/weremien2.jpg"
            ),

            new CameraImage(
                id: 72,
                name: "Hotel Skalny SPA - POLAŃCZYK",
                url: "https://cache.bieszczady.live/thumbnails/skalny1.jpg"
            ),

            new CameraImage(
                id: 73,
                name: "Szybowisko w Bezmiechowej",
                url: "https://cache.bieszczady.live/thumbnails/bezmiechowa1.jpg"
            ),

            new CameraImage(
                id: 74,
                name: "Panorama Ustrzyki Dolne",
                url: "https://cache.bieszczady.live/thumbnails/udzsp21.jpg"
            ),

            new CameraImage(
                id: 75,
                name: "Gmina Czarna",
                url: "https://cache.bieszczady.live/thumbnails/czarna1.jpg"
            ),

            new CameraImage(
                id: 76,
                name: "Wetlina (Widok na południe)",
                url: "https://kamery.live/kamerawetlina360/016.jpg"
            ),

            new CameraImage(
                id: 77,
                name: "Wetlina (Widok na zachód)",
                url: "https://kamery.live/kamerawetlina360/019.jpg"
            ),

            new CameraImage(
                id: 78,
                name: "Wetlina (Widok na północ)",
                url: "https://kamery.live/kamerawetlina360/018.jpg"
            ),

            new CameraImage(
                id: 79,
                name: "Wetlina (Widok na wschód)",
                url: "https://kamery.live/kamerawetlina360/017.jpg"
            ),

            new CameraVideo(
                id: 80,
                name: "Gogołów",
                url: "https://imageserver.webcamera.pl/rec/gogolow/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 81,
                name: "Polańczyk (Widok na Jezioro Solińskie)",
                url: "https://imageserver.webcamera.pl/rec/polanczyk/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 82,
                name: "Polańczyk (Widok na Jezioro Solińskie)",
                url: "https://kamerylive.tech5.pl:8012/hls/live.stream.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 83,
                name: "Wierchomla",
                url: "https://imageserver.webcamera.pl/rec/wierchomla-toczek-dolna-stacja/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 84,
                name: "Widok na Tarnicę",
                url: "https://www.bdpn.pl/kamera.php",
                VideoType.Website
            ),

            new CameraVideo(
                id: 85,
                name: "Widok na Wielką Rawkę",
                url: "https://www.bdpn.pl/kamera2.php",
                VideoType.Website
            ),
        };

        /// <summary>
        /// Pieniny cameras, ids 86 to 92: two still images (86 and 87), then five Video entries (88
        /// to 92) with .mp4 addresses. This list has no Website entries. As with every list here,
        /// the ids continue straight from the previous list and end one below the first id of the
        /// next list (93).
        /// </summary>
        public static List<Camera> PIENINY_CAMERAS = new List<Camera>
        {
            new CameraImage(
                id: 86,
                name: "Kluszkowce", 
                url: "http://imageserver.webcamera.pl/miniaturki/czorsztynski_cam_27b967.stream.jpg"
            ),

            new CameraImage(
                id: 87,
                name: "Jezioro w Czorsztynie",
                url: "http://imageserver.webcamera.pl/miniaturki/niedzica_cam_a6aff0.stream.jpg"
            ),

            new CameraVideo(
                id: 88,
                name: "Trzy Korony",
                url: "https://imageserver.webcamera.pl/rec/schronisko-trzy-korony/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 89,
                name: "Czorysztyn-Ski Kluszkowce",
                url: "https://imageserver.webcamera.pl/rec/czorsztyn-ski/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 90,
                name: "Szczawnica Palenica",
                url: "https://imageserver.webcamera.pl/rec/szczawnica-palenica/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 91,
                name: "Turbacz",
                url: "https://imageserver.webcamera.pl/rec/turbacz-gorce/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 92,
                name: "Schronisko Orlica",
                url: "https://imageserver.webcamera.pl/rec/schronisko-orlica/latest.mp4",
                VideoType.Video
            ),
        };

        /// <summary>
        /// Sudety cameras, ids 93 to 138, 46 entries: thirty-five still images (93 to 127), ten
        /// Video entries (128 to 137) with .mp4 or .m3u8 addresses, and one Website entry (138).
        /// Still-image addresses here point at a mix of .jpg, .jpeg, .png and .php sources, so code
        /// showing them cannot rely on the file extension to tell the image format. Several
        /// addresses carry fixed query strings, which are sent as written; nothing in this class
        /// changes them.
        /// </summary>
        public static List<Camera> SUDETY_CAMERAS = new List<Camera>
        {
            new CameraImage(
                id: 93,
                name: "Szrenica (Kolej linowa 1)",
                url: "https://imageserver.webcamera.pl/miniaturki/sudetylift_cam_c6b48c.jpg?nc=1623759184"
            ),

            new CameraImage(
                id: 94,
                name: "Bornit",
                url: "https://embed.karkonosze.online/img/bornit.png"
            ),

            new CameraImage(
                id: 95,
                name: "Śnieżka 1",
                url: "https://kamery.humlnet.cz/images/webcams/snezka_pomezky/1024x768.jpg"
            ),

            new CameraImage(
                id: 96,
                name: "Śnieżka 2",
                url: "http://kamery.humlnet.cz/images/webcams/snezka/640x480.jpg"
            ),

            new CameraImage(
                id: 97,
                name: "Śnieżka (Wyciąg)",
                url: "https://kamery.karpacz.pl/karpacz/kamery_karpacz_wyciag_na_sniezke.png"
            ),

            new CameraImage(
                id: 98,
                name: "Špindlerův Mlýn 1",
                url: "http://kamery.humlnet.cz/images/webcams/medvedin/640x480.jpg"
            ),

            new CameraImage(
                id: 99,
                name: "Špindlerův Mlýn 2",
                url: "https://kamery.humlnet.cz/images/webcams/chata_vatra/1024x768.jpg"
            ),

            new CameraImage(
                id: 100,
                name: "Harrachov",
                url: "https://webcam.harrachov-info.cz/1280x1024.jpg"
            ),

            new CameraImage(
                id: 101,
                name: "Korzenow - Szczepanka 1",
                url: "https://webkamera.korenov.cz/kamera11.jpg"
            ),

            new CameraImage(
                id: 102,
                name: "Korzenow - Szczepanka 2",
                url: "https://webkamera.korenov.cz/kamera13.jpeg"
            ),

            new CameraImage(
                id: 103,
                name: "Lysá hora (Widok na południe)",
                url: "https://www.hydronet.cz/lysa-jih/now.jpg"
            ),

            new CameraImage(
                id: 104,
                name: "Lysá hora",
                url: "https://www.hydronet.cz/lysa-sever/now.jpg"
            ),

            new CameraImage(
                id: 105,
                name: "Kamenec",
                url: "https://www.hydronet.cz/kokrhac/now.jpg"
            ),

            new CameraImage(
                id: 106,
                name: "Jablonec nad Izerą",
                url: "https://hydronet.cz/jablonecek/now.jpg"
            ),

            new CameraImage(
                id: 107,
                name: "Liberec - widok na zachód",
                url: "https://hydronet.cz/liberec-zapad/now.jpg"
            ),

            new CameraImage(
                id: 108,
                name: "Korzenow - Rejdice",
                url: "https://www.hydronet.cz/rejdice/now.jpg"
            ),

            new CameraImage(
                id: 109,
                name: "Maderovec (Brumov-Bylnice)",
                url: "https://hydronet.cz/maderovec/now.jpg"
            ),

            new CameraImage(
                id: 110,
                name: "Liberecka Bouda",
                url: "https://libereckabouda.cz/kamera/ip-camera-lb-udoli.jpg"
            ),

            new CameraImage(
                id: 111,
                name: "Moravská bouda",
                url: "https://www.moravskabouda.cz/wp-content/uploads/chata_vatra_webcam_large.jpg"
            ),

            new CameraImage(
                id: 112,
                name: "Brádlerovy boudy",
                url: "https://www.bradlerovy-boudy.cz/webkamery/webcam_3.php"
            ),

            new CameraImage(
                id: 113,
                name: "Benecko",
                url: "https://exports.holidayinfo.cz/loc_cams_lastimage.php?dc=YOUR_HOLIDAYINFO_KEY&camid=3126"
            ),

            new CameraImage(
                id: 114,
                name: "Czarna Dolina",
                url: "https://exports.holidayinfo.cz/loc_cams_lastimage.php?dc=YOUR_HOLIDAYINFO_KEY&camid=2140"
            ),

            new CameraImage(
                id: 115,
                name: "Korzenow - Przichovice",
                url: "https://krkonose-online.com/cams/u-capa-rozhledna.last.jpg"
            ),

            new CameraImage(
                id: 116,
                name: "Łabska bouda",
                url: "https://api.spindleruv-mlyn.com/_kamera/1024x768-cam18.jpg"
            ),

            new CameraImage(
                id: 117,
                name: "Mała Upa",
                url: "https://exports.holidayinfo.cz/loc_cams_lastimage.php?dc=YOUR_HOLIDAYINFO_KEY&camid=3093"
            ),

            new CameraImage(
                id: 118,
                name: "Pec pod Śnieżką",
                url: "https://exports.holidayinfo.cz/loc_cams_lastimage.php?dc=YOUR_HOLIDAYINFO_KEY&camid=2150"
            ),

            new CameraImage(
                id: 119,
                name: "Stachelberg - Babí",
                url: "https://kamery.humlnet.cz/images/webcams/stachelberg/1024x768.jpg"
            ),

            new CameraImage(
                id: 120,
                name: "Strażne",
                url: "https://exports.holidayinfo.cz/loc_cams_lastimage.php?dc=YOUR_HOLIDAYINFO_KEY&camid=3147"
            ),

            new CameraImage(
                id: 121,
                name: "Szpindlerowy Młyn (Stoh)",
                url: "https://kamery.humlnet.cz/images/webcams/stoh/1024x768.jpg"
            ),

            new CameraImage(
                id: 122,
                name: "Wielka Upa (Portasky)",
                url: "https://kamery.humlnet.cz/images/webcams/portasky/1024x768.jpg"
            ),

            new CameraImage(
                id: 123,
                name: "Żaclerz (Prkenný důl)",
                url: "https://kamery.humlnet.cz/images/webcams/prkenak/1024x768.jpg"
            ),

            new CameraImage(
                id: 124,
                name: "Parkoviště",
                url: "https://krkonose-online.com/cams/u-capa-parkoviste.last.jpg"
            ),

            new CameraImage(
                id: 125,
                name: "Rychorska bouda",
                url: "http://kamery.satan.cz/kamery/rychorskab.jpg"
            ),

            new CameraImage(
                id: 126,
                name: "Vrchlabí",
                url: "https://lkvr.cz/wp-content/uploads/cams-img/cam_source_10.jpg"
            ),

            new CameraImage(
                id: 127,
                name: "Luční bouda",
                url: "https://portal.chmi.cz/files/portal/docs/meteo/kam/lucnibouda.jpg"
            ),

            new CameraVideo(
                id: 128,
                name: "Szrenica (Kolej linowa 2)",
                url: "https://imageserver.webcamera.pl/rec/jural/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 129,
                name: "Zieleniec SKI Arena",
                url: "https://imageserver.webcamera.pl/rec/zieleniec/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 130,
                name: "Ski & Sun - Świeradów",
                url: "https://imageserver.webcamera.pl/rec/swieradow/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 131,
                name: "Sudety Lift - widok z górnej stacji narciarskiej",
                url: "https://imageserver.webcamera.pl/rec/sudetylift-gora/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 132,
                name: "Kamienica - Bolesławów",
                url: "https://imageserver.webcamera.pl/rec/kamienica-boleslawow-2/latest.mp4",
                VideoType.Video),

            new CameraVideo(
                id: 133,
                name: "Schronisko Szrenica 1",
                url: "https://streaming.airmax.pl/schronisko_szrenica/preview.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 134,
                name: "Schronisko Szrenica 2",
                url: "https://streaming.airmax.pl/szrenicakam2/preview.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 135,
                name: "Srebrna Góra",
                url: "https://stream1.stimotion.pl/live/stoszowice1.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 136,
                name: "Rzeczka (Stok narciarski)",
                url: "https://streaming.airmax.pl/jarko/preview.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 137,
                name: "Karpacz",
                url: "https://imageserver.webcamera.pl/rec/karpacz/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 138,
                name: "Schronisko Orzeł",
                url: "https://www.youtube.com/watch?v=DhnDbyel0OE4",
                VideoType.Website
            ),
        };

        /// <summary>
        /// Beskidy cameras, ids 139 to 152: one still image (139), then thirteen Video entries (140
        /// to 152) with .mp4 or .m3u8 addresses. Entry 139 uses the same image address as entry 26
        /// in the Slovak list, so one feed appears in two regions under two ids. Removing or
        /// editing one of them leaves the other as it is. This is the last list, so a new camera
        /// added to any region would take id 153 or higher to keep ids unique.
        /// </summary>
        public static List<Camera> BESKIDY_CAMERAS = new List<Camera>
        {
            new CameraImage(
                id: 139,
                name: "Wielka Racza (Oszczadnica)",
                url: "https://www.holidayinfo.sk/camera.cgi?c=20000024&size=9"
            ),

            new CameraVideo(
                id: 140,
                name: "Barania Góra (Widok na Węgierską Górkę",
                url: "https://cdn.wolfstream.app/stream/N4JjMNdo0rEX/manifest.m3u8",
                VideoType.Video
            ),

            new CameraVideo(
                id: 141,
                name: "Pilsko (Hala Miziowa)",
                url: "http://video.itcom.pl/korbielow1/preview.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 142,
                name: "Babia Góra (Zawoja)",
                url: "http://imageserver.webcamera.pl/rec/zawoja-babiagora/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 143,
                name: "Hala Skrzyczeńska (Szczyrk)",
                url: "https://imageserver.webcamera.pl/rec/szczyrk-hala-skrzyczenska-2/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 144,
                name: "Wierch Pośredni (Szczyrk)",
                url: "https://imageserver.webcamera.pl/rec/szczyrk-wierch-posredni/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 145,
                name: "Czantoria",
                url: "https://imageserver.webcamera.pl/rec/czantoria/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 146,
                name: "Jaworzyna Krynicka",
                url: "https://imageserver.webcamera.pl/rec/jaworzyna/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 147,
                name: "Jastrzębica",
                url: "https://mcam.xyz/jastrzebica/preview.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 148,
                name: "Góra Żar",
                url: "https://imageserver.webcamera.pl/rec/gorazar2/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 149,
                name: "Zbójnicja Kopa (Szczyrk)",
                url: "https://imageserver.webcamera.pl/rec/szczyrk-zbojnicka-kopa/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 150,
                name: "Szyndzielnia (Bielsko Biała)",
                url: "https://imageserver.webcamera.pl/rec/szyndzielnia/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 151,
                name: "Hotel Stok (Wisła)",
                url: "https://imageserver.webcamera.pl/rec/wisla-hotelstok-gorna-stacja/latest.mp4",
                VideoType.Video
            ),

            new CameraVideo(
                id: 152,
                name: "Żywiec",
                url: "https://imageserver.webcamera.pl/rec/zywiec-panorama/latest.mp4",
                VideoType.Video
            ),
        };
    }
}

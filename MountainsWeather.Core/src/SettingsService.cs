/*
 * Static accessors over the platform settings store, each under a fixed key: the privacy consent
 * flag, night mode and the favourite camera ids.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace MountainsWeather.Core
{
    public class SettingsService
    {
        private static readonly string IS_PRIVACY_CONFIRMED = "9a676e08-0b3d-4db4-b383-15625c3586e8";

        private static readonly string IS_NIGHT_MODE = "91baed22-1171-4577-9033-209f46792915";

        private static readonly string FAVORITES = "08f0d4f3-c99d-4e30-87b7-3323b872dfe4";

        private static ISettings AppSettings => CrossSettings.Current;

        public static bool IsPrivacyConfirmed
        {
            get => AppSettings.GetValueOrDefault(IS_PRIVACY_CONFIRMED, false);
            set => AppSettings.AddOrUpdateValue(IS_PRIVACY_CONFIRMED, value);
        }

        public static bool IsNightMode
        {
            get => AppSettings.GetValueOrDefault(IS_NIGHT_MODE, false);
            set => AppSettings.AddOrUpdateValue(IS_NIGHT_MODE, value);
        }

        public static List<int> FavoriteIds
        {
            // Ids are kept as a JSON array, "[]" when unset; every read deserializes a new list,
            // so changes to it persist only when the list is assigned back through the setter.
            get => JsonConvert.DeserializeObject<List<int>>(AppSettings.GetValueOrDefault(FAVORITES, JsonConvert.SerializeObject(new List<int>())));
            set => AppSettings.AddOrUpdateValue(FAVORITES, JsonConvert.SerializeObject(value));
        }
    }
}

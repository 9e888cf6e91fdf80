using Android.App;
using MountainsWeather.Core;

namespace MountainsWeather.Droid
{
    public static class AndroidHelper
    {
        /// <summary>
        /// Applies the night or the day app theme, as the settings say; call before anything is inflated.
        /// </summary>
        public static void SetTheme(Activity activity)
        {
            activity.SetTheme(SettingsService.IsNightMode ? Resource.Style.AppTheme_Night : Resource.Style.AppTheme);
        }
    }
}

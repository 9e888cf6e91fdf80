/*
 * Keys for translated user interface strings used with GetTranslation and ShowToast, covering
 * dialog texts, notifications, app labels and mountain range names.
 */
namespace MountainsWeather.Core
{
    public enum LanguageKey
    {
        PrivacyPolicy,
        Favorite,
        MountainRanges,
        Settings,
        AddedToFavorites,
        RemovedFromFavorites,
        Error,
        ApproveThePrivacyPolicyToContinue,
        TheCacheHasBeenCleared,
        Close,
        Version,
        AppName,
        PolishTatras,
        SlovakTatras,
        Bieszczady,
        Pieniny,
        Beskids,
        Sudetes
    }
}

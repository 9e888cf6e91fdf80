/*
 * Helper operations the settings screen calls: version name, market, mail and cache clearing.
 */
namespace MountainsWeather.Core.Services
{
    public interface IHelperService
    {
        string VersionName { get; }
        void ShowMarket();
        void SendMail(string email, string subject);
        bool ClearCache();
    }
}

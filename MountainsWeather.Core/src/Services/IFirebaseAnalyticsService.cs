using System.Collections.Generic;

namespace MountainsWeather.Core.Services
{
    /// <summary>
    /// Analytics events and error reports, sent by the platform's implementation.
    /// </summary>
    public interface IFirebaseAnalyticsService
    {
        void LogEvent(string eventId);
        void LogEvent(string eventId, string paramName, string value);
        void LogEvent(string eventId, IDictionary<string, string> parameters);
        void LogError(string message);
    }
}

/*
 * Analytics backend contract: initialize with an optional key, set user ID, send named properties.
 */
namespace Garviza.SaaS.Core
{
    public interface IAnalyticsService
    {
        void Initialize(string analyticsKey = null);
        void SetUserID(string id);
        void SendProperty(string name, string value);
    }
}

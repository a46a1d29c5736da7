/*
 * Abstracts Firebase Analytics: setting the user id, sending user properties and logging events.
 */
using System.Collections.Generic;

namespace Garviza.SaaS.Core
{
    public interface IFirebaseAnalyticsService
    {
        void SetUserID(string id);
        void SendProperty(string name, string value);
        void LogEvent(string name, Dictionary<string, string> parameters = null);
        /// <summary>
        /// Ecommerce event parameters take object values, while plain events take strings.
        /// </summary>
        void LogEcommerceEvent(string name, Dictionary<string, object> parameters = null);
    }
}

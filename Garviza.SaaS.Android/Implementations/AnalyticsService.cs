// Stand-in for the analytics service, which is not rebuilt here: it only records what it is given.
using System.Collections.Generic;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Android.Implementations
{
    [SolmeTix.Service]
    public class AnalyticsService : IAnalyticsService
    {
        public string Key { get; private set; }

        public string UserId { get; private set; }

        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();

        public void Initialize(string analyticsKey = null)
        {
            Key = analyticsKey;
        }

        public void SetUserID(string id)
        {
            UserId = id;
        }

        public void SendProperty(string name, string value)
        {
            Properties[name] = value;
        }
    }
}

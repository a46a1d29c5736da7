/*
 * Abstracts logging Facebook analytics events, with optional string parameters or an attached
 * numeric value.
 */
using System.Collections.Generic;

namespace Garviza.SaaS.Core.Services
{
    public interface IFacebookAnalyticsService
    {
        void LogFacebookEvent(string name, Dictionary<string, string> parameters = null);

        void LogFacebookEventWithValue(string name, Dictionary<string, string> parameters, double value);
    }
}

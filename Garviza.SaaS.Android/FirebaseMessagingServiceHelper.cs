/*
 * Adds a lookup on a push message's data payload that returns null, not throwing, when the key is
 * absent.
 */
using Firebase.Messaging;

namespace Garviza.SaaS.Android
{
    public static class FirebaseMessagingServiceHelper
    {
        public static string TryGetValue(this RemoteMessage message, string key)
        {
            if (message.Data.ContainsKey(key))
                return message.Data[key];

            return null;
        }
    }
}

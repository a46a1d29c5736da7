/*
 * Classifies a push notification as unknown, an incoming call or an incoming message.
 */
namespace Garviza.SaaS.Core
{
    public enum PushNotificationType
    {
        UNKNOWN,
        INCOMING_CALL,
        INCOMING_MESSAGE
    }
}

/*
 * Carries a chat id, a conference id and a PushNotificationType as public fields.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core
{
	public class NotificationData
	{
        public string					ChatId;
        public string					ConferenceId;
        public PushNotificationType		Type;
	}
}

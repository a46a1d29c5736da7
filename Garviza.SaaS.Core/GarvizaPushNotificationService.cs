/*
 * Registers this device's push token with the server, removes it again, and keeps the latest token
 * in app settings. Register and RemoveRegistration send the device id, the device type name and
 * the token to the API. Blank tokens are skipped.
 */
using System;
using SolmeTix;
using SolmeTix.Device.Core;
using SolmeTix.PushNotifications.Core;
using System.Threading;
using System.Threading.Tasks;

namespace Garviza.SaaS.Core
{
	[Service]
	public class GarvizaPushNotificationService : IPushNotificationService
	{
		public async Task Register(CancellationToken cancellationToken, string token)
		{
			if (token.IsNullOrWhiteSpace()) return;
			var id = CoreContext.DeviceService.DeviceId;
			var type = CoreContext.DeviceService.DeviceType;
			// The device type is sent as its enum name, and the fourth argument is an empty
			// string.
			await CoreContext.Api.UpdatePushToken(id, type.ToString(), token, "", cancellationToken);
		}

		public async Task RemoveRegistration(CancellationToken cancellationToken, string token)
		{
			if (token.IsNullOrWhiteSpace()) return;
			var id = CoreContext.DeviceService.DeviceId;
			var type = CoreContext.DeviceService.DeviceType;
			await CoreContext.Api.DeletePushToken(id, type.ToString(), token, cancellationToken);
		}

		public string GetPushToken()
		{
			return AppSettings.PushToken;
		}

		public void SavePushToken(string pushToken)
		{
			if (pushToken.IsNullOrWhiteSpace()) return;
			// Settings are written only when the token changed, so saving the same token again
			// causes no write.
			if (AppSettings.PushToken != pushToken)
			{
				AppSettings.PushToken = pushToken;
			}
		}
	}
}

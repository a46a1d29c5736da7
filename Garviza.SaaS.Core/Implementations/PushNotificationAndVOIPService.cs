/*
 * Keeps the device's push and VoIP tokens in AppSettings and sends them to the backend API. The
 * save methods ignore null or blank tokens and write only when the value differs, so they can
 * never clear a stored token. Register sends the device id, the device type name and both tokens
 * to UpdatePushToken. RemoveRegistration sends the device id, the type and the push token to
 * DeletePushToken.
 */
using System;
using System.Threading;
using SolmeTix;
using SolmeTix.Device;
using System.Threading.Tasks;

using Garviza.Api;



namespace Garviza.SaaS.Core.Implementations
{
    [Service]
    public class PushNotificationAndVOIPService: IPushNotificationAndVOIPService
    {

        public string GetPushToken()
        {
            return AppSettings.PushToken;
        }

        public void SavePushToken(string pushToken)
        {
            if (pushToken.IsNullOrWhiteSpace())
                return;

            if (AppSettings.PushToken != pushToken)
                AppSettings.PushToken = pushToken;
        }

        public async Task Register(CancellationToken cancellationToken)
        {
            var deviceId = CoreContext.DeviceService.DeviceId;
            var deviceType = CoreContext.DeviceService.DeviceType;
            // Tokens are read from AppSettings at call time, so they must be saved before Register
            // runs to be included.
            var pushToken = GetPushToken();
            var voipToken = GetVoipToken();
            await CoreContext.Api.UpdatePushToken(deviceId, deviceType.ToString(), pushToken, voipToken, cancellationToken);
        }

        public async Task RemoveRegistration(CancellationToken cancellationToken)
        {
            var pushToken = GetPushToken();
            var voipToken = GetVoipToken();
            var deviceId = CoreContext.DeviceService.DeviceId;
            var deviceType = CoreContext.DeviceService.DeviceType;
            await CoreContext.Api.DeletePushToken(deviceId, deviceType.ToString(), pushToken, cancellationToken);
        }

        public void SaveVoipToken(string voipToken)
        {
            if (voipToken.IsNullOrWhiteSpace())
                return;
            if (AppSettings.VoipToken != voipToken)
                AppSettings.VoipToken = voipToken;
        }

        public string GetVoipToken()
        {
            return AppSettings.VoipToken;
        }
    }
}

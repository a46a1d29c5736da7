using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Firebase.Messaging;
using Garviza.SaaS.Android;
using Garviza.SaaS.Android.Implementations;
using Garviza.SaaS.Core;

namespace Garviza.Dalmefen.Android
{
    /// <summary>
    /// Receives the pushes: the app in front hands a push to its application model; otherwise an
    /// incoming call starts the call service with the push's chatId, title and body, and any other
    /// push opens the launcher with its chatId, conferenceId and type, as a tapped notification
    /// does. A new token is kept and, when signed in, registered.
    /// </summary>
    [Service]
    public class PushMessagingService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
            var data = new NotificationData
            {
                ChatId = message.TryGetValue("chatId"),
                ConferenceId = message.TryGetValue("conferenceId"),
                Type = message.TryGetValue("type").ParseToEnumOrDefault(PushNotificationType.UNKNOWN)
            };
            var application = (GarvizaSaaSApplicationVM)SolmeTix.Extended.Core.AppContext.Application.Model;
            if (application.IsVisible())
            {
                SolmeTix.Dispatcher.RunOnMainThread(() => application.ReceiveNotification(data));
                return;
            }
            if (data.Type == PushNotificationType.INCOMING_CALL)
            {
                var call = new Intent(this, typeof(AndroidCallService)).PutExtra("chatId", data.ChatId)
                    .PutExtra("title", message.TryGetValue("title")).PutExtra("body", message.TryGetValue("body"));
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    StartForegroundService(call);
                else
                    StartService(call);
                return;
            }
            var intent = new Intent(this, typeof(LauncherActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("chatId", message.TryGetValue("chatId"));
            intent.PutExtra("conferenceId", message.TryGetValue("conferenceId"));
            intent.PutExtra("type", message.TryGetValue("type"));
            StartActivity(intent);
        }

        public override void OnNewToken(string token)
        {
            CoreContext.PushNotificationService.SavePushToken(token);
            if (CoreContext.SessionService.IsAutentificated)
                CoreContext.PushNotificationService.Register(CancellationToken.None).NoWarning();
        }
    }
}

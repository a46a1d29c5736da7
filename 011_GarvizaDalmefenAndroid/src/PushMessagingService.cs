using System;
using System.Threading;
using Android.App;
using Android.Content;
using Firebase.Messaging;
using Garviza.SaaS.Android;
using Garviza.SaaS.Core;

namespace Garviza.Dalmefen.Android
{
    /// <summary>
    /// Receives the pushes: a push opens the launcher with its chatId, conferenceId and type, as a
    /// tapped notification does; a new token is kept and, when signed in, registered.
    /// </summary>
    [Service]
    public class PushMessagingService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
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

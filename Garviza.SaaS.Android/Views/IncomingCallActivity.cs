using System;
using Android.App;
using Android.OS;
using Garviza.SaaS.Core;
using Garviza.SaaS.Core.ViewModels;
using Garviza.SaaS.Android.Implementations;

namespace Garviza.SaaS.Android.Views
{
    /// <summary>
    /// Opened from the incoming call notification: answering opens the chat with the call of its
    /// cached consultation, declining only stops the ringing, and a tap on the notification opens
    /// the chat.
    /// </summary>
    [Activity]
    public class IncomingCallActivity : Activity
    {
        public const string CHATID_CALL_KEY_NAME = "chatId";
        public const string ACTION_CALL_KEY_NAME = "action";
        public const string ACTION_CALL_VALUE_ANSWER = "answer";
        public const string ACTION_CALL_VALUE_CANCEL = "cancel";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var chatId = Intent.GetStringExtra(CHATID_CALL_KEY_NAME);
            var action = Intent.GetStringExtra(ACTION_CALL_KEY_NAME);
            StopService(new global::Android.Content.Intent(this, typeof(AndroidCallService)));

            if (action == ACTION_CALL_VALUE_ANSWER)
                NavigationHelper.ShowChat(chatId, CoreContext.LazyProvider.FindObject<ConsultationLOM>(x => x.ChatId == chatId)?.Id, PushNotificationType.INCOMING_CALL);
            else if (action != ACTION_CALL_VALUE_CANCEL)
                NavigationHelper.ShowChat(chatId);
            Finish();
        }
    }
}

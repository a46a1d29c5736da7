using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Firebase.Messaging;
using SolmeTix;
using Garviza.Api;
using Garviza.Dalmefen.Android;
using Garviza.SaaS.Android.Implementations;
using Garviza.SaaS.Core;
using Garviza.SaaS.Core.ViewModels;
using Xunit;

namespace Garviza.Tests
{
    /// <summary>
    /// Incoming calls and pushes, and the local cache as a restarted app reads it.
    /// </summary>
    public class ChatCallJobsTests
    {
        [Fact]
        public void APushOpensTheChatAndItsCall()
        {
            ChatJobsTests.Tabs();
            var trueConf = (TrueConfXamarinSDK.TrueConfSDK)CoreContext.TrueConfService;
            App.Run(() => new PushMessagingService().OnMessageReceived(Push("chat-1", "cons-1", "INCOMING_CALL")));

            Assert.True(StartedApp.WaitFor(() => (CoreContext.GlobalNavigationManager.CurrentPageVM as ChatPageVM)?.ChatId == "chat-1"));
            var chat = (ChatPageVM)CoreContext.GlobalNavigationManager.CurrentPageVM;
            Assert.Equal("cons-1", chat.ConferenceId);
            Assert.True(StartedApp.WaitFor(() => !chat.ShouldForceOpenVCS && trueConf.ProtocolLink == "trueconf:cons-1@conf.example"));
        }

        [Fact]
        public void AnIncomingCallRingsUntilAnsweredOrEnded()
        {
            ChatJobsTests.Tabs();
            // The doctor starts the consultation: the socket's event caches it.
            Portal.Staff("PUT", "consultations/cons-1/status", new { Status = ConsultationStatus.Active });
            Assert.True(StartedApp.WaitFor(() => CoreContext.LazyProvider.GetObject<ConsultationLOM>("cons-1")?.Status == ConsultationStatus.Active));

            var notification = StartCall();
            Assert.Equal(new[] { "Ответить", "Отклонить" }, notification.Actions.Select(x => x.Title));
            App.Run(() => Application.Context.StartActivity(notification.Actions[0].Intent.Intent));
            Assert.True(StartedApp.WaitFor(() => (CoreContext.GlobalNavigationManager.CurrentPageVM as ChatPageVM)?.ConferenceId == "cons-1"));
            Assert.False(Ringing());

            // The consultation ends before anyone answers.
            StartCall();
            // The service tracks the socket anew; once it hears the consultation again, it ends.
            Assert.True(StartedApp.WaitFor(() =>
            {
                Portal.Staff("PUT", "consultations/cons-1/status", new { Status = ConsultationStatus.Scheduled });
                return StartedApp.WaitFor(() => CoreContext.LazyProvider.GetObject<ConsultationLOM>("cons-1")?.Status == ConsultationStatus.Scheduled, 1);
            }));
            Portal.Staff("PUT", "consultations/cons-1/status", new { Status = ConsultationStatus.NONE });
            Assert.True(StartedApp.WaitFor(() => !Ringing() && Notifications().Count == 0));
        }

        [Fact]
        public void ChatsMessagesAndConsultationsAreReadBackByAFreshProvider()
        {
            // A photo sent from another device into a fresh chat; opening the chat shows its preview.
            var open = Portal.Patient.Send("POST", "api/v2/chats", new { Type = 1 });
            Portal.Staff("PUT", $"chats/{open["Id"]}/status", new { Status = 1 });
            var chatId = (string)Portal.Patient.Send("POST", "api/v2/chats", new { Type = 1 })["Id"];
            var photo = new byte[] { 0xFF, 0xD8, 4, 5, 6 };
            var sent = Portal.Patient.Send("POST", $"api/v2/chats/{chatId}/attachments", new { FileName = "photo.jpg", Data = Convert.ToBase64String(photo) });
            var messageId = (string)sent["Id"];
            var attachmentId = (string)sent["Attachments"][0]["Id"];
            var chat = ChatJobsTests.OpenFromList(chatId);
            Assert.True(StartedApp.WaitFor(() => chat.Chat.DataSource.OfType<ImageItemVM>().FirstOrDefault()?.Image.Data?.Length == 5));

            // The provider's writes are not awaited: the rows are waited for in the store.
            var store = CoreContext.SQLiteStore.Connection;
            Assert.True(StartedApp.WaitFor(() => store.Find<ChatMessageDBO>(messageId) != null && store.Find<AttachmentDBO>(attachmentId)?.Data != null));

            // A restarted app has a new provider over the same database; the consultation is
            // cached once the socket (tracked anew by other jobs) tells of it.
            var restarted = new GarvizaLazyObjectProvider();
            var message = restarted.GetObject<ChatMessageLOM>(messageId);
            var shown = CoreContext.LazyProvider.GetObject<ChatMessageLOM>(messageId);
            Assert.Equal(new[] { attachmentId }, message.Attachments);
            Assert.Equal((shown.CreatedBy, shown.CreatedDate), (message.CreatedBy, message.CreatedDate));
            var attachment = restarted.GetObject<AttachmentLOM>(attachmentId);
            Assert.Equal("photo.jpg", attachment.Filename);
            Assert.Equal(photo, attachment.Data);
            Assert.True(StartedApp.WaitFor(() =>
            {
                Portal.Staff("PUT", "consultations/cons-1/status", new { Status = ConsultationStatus.Scheduled });
                return StartedApp.WaitFor(() => restarted.GetObject<ConsultationLOM>("cons-1")?.ChatId == "chat-1", 1);
            }));
            Assert.Equal("Сидоров Пётр Алексеевич", restarted.GetObject<ChatLOM>("chat-1").Name);
        }

        private static RemoteMessage Push(string chatId, string conferenceId, string type)
        {
            var message = new RemoteMessage();
            message.Data["chatId"] = chatId;
            message.Data["conferenceId"] = conferenceId;
            message.Data["type"] = type;
            return message;
        }

        /// <summary>
        /// Android's part: the call service made and started with the push's chat, title and body.
        /// </summary>
        private static Notification StartCall()
        {
            App.Run(() =>
            {
                var service = new AndroidCallService();
                service.OnCreate();
                service.OnStartCommand(new Intent(Application.Context, typeof(AndroidCallService))
                    .PutExtra("chatId", "chat-1").PutExtra("title", "Входящий звонок").PutExtra("body", "Сидоров Пётр Алексеевич"), 0, 1);
            });
            Assert.True(Ringing());
            return Notifications().Values.Single(x => x.Title == "Входящий звонок");
        }

        private static System.Collections.Generic.IReadOnlyDictionary<int, Notification> Notifications()
            => ((NotificationManager)Application.Context.GetSystemService(Context.NotificationService)).Notifications;

        private static bool Ringing() => ((Vibrator)Application.Context.GetSystemService(Context.VibratorService)).IsVibrating;
    }
}

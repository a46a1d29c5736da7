using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Media;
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
        public void APushToTheAppInFrontOpensItsChatWithNoStartPage()
        {
            ChatJobsTests.Tabs();
            Assert.True(StartedApp.WaitFor(() => CoreContext.LazyProvider.GetObject<ChatLOM>("chat-1") != null));
            App.Run(() => new PushMessagingService().OnMessageReceived(Push("chat-1", null, "INCOMING_MESSAGE")));
            Assert.True(StartedApp.WaitFor(() => (CoreContext.GlobalNavigationManager.CurrentPageVM as ChatPageVM)?.ChatId == "chat-1"));
            Assert.Null(App.Run(() => CoreContext.GlobalNavigationManager.FindView<MainPageVM>()));
        }

        [Fact]
        public void AConsultationThatStartsAsksWhetherToAnswer()
        {
            ChatJobsTests.Tabs();
            SetStatus(ConsultationStatus.Active);
            App.Dialog("Входящий звонок");
            // Asked once: the consultation's next update asks no second time.
            Portal.Staff("PUT", "consultations/cons-1/status", new { Status = ConsultationStatus.Active });
            Assert.False(StartedApp.WaitFor(() => Dialog.Showing.OfType<AlertDialog>().Count(x => x.Title == "Входящий звонок") > 1, 2));
            SetStatus(ConsultationStatus.Scheduled);
            Assert.True(StartedApp.WaitFor(() => !Dialog.Showing.OfType<AlertDialog>().Any(x => x.Title == "Входящий звонок")));

            // A call pushed to the app in front asks the same way; answering opens the chat and its call.
            var trueConf = (TrueConfXamarinSDK.TrueConfSDK)CoreContext.TrueConfService;
            App.Run(() => new PushMessagingService().OnMessageReceived(Push("chat-1", "cons-1", "INCOMING_CALL")));
            App.Dialog("Входящий звонок", DialogButtonType.Positive);
            Assert.True(StartedApp.WaitFor(() => (CoreContext.GlobalNavigationManager.CurrentPageVM as ChatPageVM)?.ConferenceId == "cons-1"));
            Assert.True(StartedApp.WaitFor(() => trueConf.ProtocolLink == "trueconf:cons-1@conf.example"));
        }

        [Fact]
        public void AConsultationCachedAsActiveAsksAfterSignIn()
        {
            ChatJobsTests.Tabs();
            SetStatus(ConsultationStatus.Scheduled);
            App.SignedOut();
            // Left active in the cache, as by an earlier run, while no one was signed in.
            App.Run(() => CoreContext.LazyProvider.Update("cons-1", new ConsultationLOM { Id = "cons-1", ChatId = "chat-1", Status = ConsultationStatus.Active }));
            App.SignedIn();
            App.Dialog("Входящий звонок");
            SetStatus(ConsultationStatus.Scheduled);
        }

        [Fact]
        public void AnIncomingCallPushRingsUntilAnsweredDeclinedOrEnded()
        {
            ChatJobsTests.Tabs();
            // The doctor starts the consultation: the socket's event caches it.
            SetStatus(ConsultationStatus.Active);

            // Declining only stops the ringing: no page is shown. A second push while it rings,
            // and the system killing and restarting the service, still leave one call to decline.
            StartCall();
            App.Run(() => new PushMessagingService().OnMessageReceived(Push("chat-1", "cons-1", "INCOMING_CALL")));
            App.Run(() => Service.Restart(typeof(AndroidCallService)));
            Assert.True(Ringing());
            var notification = Notifications().Values.Single(x => x.Title == "Входящий звонок");
            Assert.Equal(new[] { "Ответить", "Отклонить" }, notification.Actions.Select(x => x.Title));
            var shown = StartedApp.PagesShown.Count;
            App.Run(() => Application.Context.StartActivity(notification.Actions[1].Intent.Intent));
            Assert.True(StartedApp.WaitFor(() => !Ringing()));
            Assert.False(StartedApp.WaitFor(() => StartedApp.PagesShown.Count > shown, 1));

            // The consultation ends before anyone answers.
            StartCall();
            SetStatus(ConsultationStatus.Scheduled);
            Portal.Staff("PUT", "consultations/cons-1/status", new { Status = ConsultationStatus.NONE });
            Assert.True(StartedApp.WaitFor(() => !Ringing() && Notifications().Count == 0));

            notification = StartCall();
            App.Run(() => Application.Context.StartActivity(notification.Actions[0].Intent.Intent));
            Assert.True(StartedApp.WaitFor(() => (CoreContext.GlobalNavigationManager.CurrentPageVM as ChatPageVM)?.ConferenceId == "cons-1"));
            Assert.False(Ringing());
            // Back in front, the app hears the portal again.
            SetStatus(ConsultationStatus.Scheduled);
        }

        [Fact]
        public void TheSocketStopsWhileTheAppIsInTheBackground()
        {
            ChatJobsTests.Tabs();
            SetStatus(ConsultationStatus.Scheduled);
            // Before its first activity came up, a push found the app in the background too.
            Assert.Equal(FrameState.Disabled, StartedApp.StateBeforeActivities);
            App.Run(Activity.PressHome);
            Assert.False(CoreContext.ApiSocketTracker.IsEnabled);
            // Back in front, the app hears the portal again.
            App.Run(CoreContext.ApplicationService.AwakeApplicationFromBackground);
            SetStatus(ConsultationStatus.NONE);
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
            // A message whose lists are empty reads back with no attachment and no forward.
            App.Run(() => CoreContext.LazyProvider.Update("message-no-lists", new ChatMessageLOM { Id = "message-no-lists", Attachments = new string[0], Forwarded = new string[0] }));
            Assert.True(StartedApp.WaitFor(() => store.Find<ChatMessageDBO>("message-no-lists") != null));
            var bare = restarted.GetObject<ChatMessageLOM>("message-no-lists");
            Assert.Equal((0, 0), (bare.Attachments.Length, bare.Forwarded.Length));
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
            message.Data["title"] = "Входящий звонок";
            message.Data["body"] = "Сидоров Пётр Алексеевич";
            return message;
        }

        /// <summary>
        /// The doctor sets the consultation's status until the app hears it: a socket tracked anew
        /// (by the call service, or once the app is back in front) misses what comes before it connects.
        /// </summary>
        private static void SetStatus(ConsultationStatus status)
        {
            Assert.True(StartedApp.WaitFor(() =>
            {
                Portal.Staff("PUT", "consultations/cons-1/status", new { Status = status });
                return StartedApp.WaitFor(() => CoreContext.LazyProvider.GetObject<ConsultationLOM>("cons-1")?.Status == status, 1);
            }));
        }

        /// <summary>
        /// An incoming call pushed to the app in the background starts the call service.
        /// </summary>
        private static Notification StartCall()
        {
            App.Run(Activity.PressHome);
            App.Run(() => new PushMessagingService().OnMessageReceived(Push("chat-1", "cons-1", "INCOMING_CALL")));
            Assert.True(StartedApp.WaitFor(Ringing));
            return Notifications().Values.Single(x => x.Title == "Входящий звонок");
        }

        private static System.Collections.Generic.IReadOnlyDictionary<int, Notification> Notifications()
            => ((NotificationManager)Application.Context.GetSystemService(Context.NotificationService)).Notifications;

        private static bool Ringing() => ((Vibrator)Application.Context.GetSystemService(Context.VibratorService)).IsVibrating
            || Ringtone.Playing.Count > 0;
    }
}

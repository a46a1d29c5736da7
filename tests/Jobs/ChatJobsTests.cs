/*
 * Drives the app's chat screens against a running portal: each test reaches a page through Tabs,
 * ChatsTab or OpenFromList, acts through App, and checks view models against what Portal reads
 * back. Portal plays the other sides: Patient is one cookie session kept for the whole run, and
 * Staff sends requests under a "staff/" prefix with no cookie. Socket updates and cache writes
 * arrive later than the action that caused them, so checks poll with StartedApp.WaitFor; a WaitFor
 * that must stay false gets a short timeout to show that nothing changes in that time.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using Android.App;
using Newtonsoft.Json.Linq;
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.Extended.Core;
using Garviza.Api;
using Garviza.SaaS.Core;
using Garviza.SaaS.Core.ViewModels;
using Xunit;

namespace Garviza.Tests
{
    /// <summary>
    /// The chat jobs: the chats tab, a chat's history and live messages, sending, attachments, bot
    /// forms, support chats and video consultations.
    /// </summary>
    public class ChatJobsTests
    {
        [Fact]
        public void TheChatsTabListsActiveChatsNewestFirstAndAddsCreatedOnes()
        {
            var chats = ChatsTab();
            // Once the cached chats are shown, a refresh's indicator goes when the refresh ends.
            Assert.True(StartedApp.WaitFor(() => !chats.LoadingIndicator.Exists));
            // The refresh starts only after the cached list has settled, so the second indicator
            // check below belongs to this refresh.
            App.Run(() => chats.Refreshable.StartRefresh());
            // The portal's active chats, newest activity first; chat-3 is closed.
            var active = Portal.Patient.Send("GET", "api/v2/chats").Where(x => (int)x["Status"] == 0)
                .OrderByDescending(x => (DateTime)x["LastActivityDate"]).Select(x => (string)x["Id"]).ToList();
            Assert.DoesNotContain("chat-3", active);
            // SequenceEqual compares position by position, so the app's list must hold exactly the
            // portal's active chats in the same newest-first order.
            Assert.True(StartedApp.WaitFor(() => Ids(chats).SequenceEqual(active)));
            Assert.True(StartedApp.WaitFor(() => !chats.LoadingIndicator.Exists));
            var second = chats.Chats.DataSource.First(x => x.As<ChatItemPart>().ChatId == "chat-2");
            Assert.True(StartedApp.WaitFor(() => second.Title.Text == "Помощник поликлиники"));

            // A chat made on another device comes through the socket at the top.
            var created = Portal.Patient.Send("POST", "api/v2/chats", new { Type = 5 });
            // No refresh follows the POST, so only the socket can put the new chat at the top.
            Assert.True(StartedApp.WaitFor(() => Ids(chats).FirstOrDefault() == (string)created["Id"]));
        }

        [Fact]
        public void AGuestIsOfferedToSignInOnTheChatsTab()
        {
            App.SignedOut();
            // ClearStack leaves the tabs as the only page, so the chats page is built for the
            // signed-out state.
            App.Run(() => CoreContext.GlobalNavigationManager.ShowView<TabsPageVM>(NavParams.ClearStack));
            var chats = (ConsultationsPageVM)App.Page<TabsPageVM>().Pages.DataSource[0];
            Assert.True(chats.Authorization.IsVisible() && chats.EmptyMessage.IsVisible());
            Assert.Equal("Нет активных чатов", chats.EmptyMessage.Text);

            App.Press(chats.Authorization);
            // The main page's start-up checks may go on over it to the region prompt.
            Assert.True(StartedApp.WaitFor(() => App.Run(() => CoreContext.GlobalNavigationManager.FindView<MainPageVM>() != null)));
        }

        [Fact]
        public void AChatShowsItsHistoryPageByPageAndNewMessagesLive()
        {
            // 25 messages exceed one page of 20: the first load shows 20 and the next page adds
            // the remaining 5.
            var chatId = NewChat(25);
            var chat = OpenFromList(chatId);
            Assert.Equal("Поддержка", chat.Title.Text);
            Assert.True(StartedApp.WaitFor(() => chat.Chat.DataSource.Count == 20));
            // The list is newest first, so index 0 holds the last message sent, "Сообщение 25".
            Assert.Equal("Сообщение 25", Text(chat.Chat.DataSource[0]));

            // Scrolled to the end, the list asks for the next page.
            App.Run(() => chat.Chat.GetChatManager().LoadNextPage());
            Assert.True(StartedApp.WaitFor(() => chat.Chat.DataSource.Count >= 25));
            // After the second page the oldest message, "Сообщение 1", is the last item.
            Assert.True(StartedApp.WaitFor(() => Text(chat.Chat.DataSource.Last()) == "Сообщение 1"));

            Portal.Staff("POST", $"chats/{chatId}/messages", new { Message = "Чем могу помочь?" });
            // The staff message reaches index 0 with no reload, so it came through the live
            // connection.
            Assert.True(StartedApp.WaitFor(() => Text(chat.Chat.DataSource[0]) == "Чем могу помочь?"));

            // When the operator closes the chat, the app goes back to the tabs.
            Portal.Staff("PUT", $"chats/{chatId}/status", new { Status = 1 });
            App.Page<TabsPageVM>();
        }

        [Fact]
        public void ClosingAChatLeftEarlierLeavesTheOpenChatOpen()
        {
            // The id is kept so the staff side can close this chat after the patient has moved on
            // to another.
            var left = (string)Portal.Patient.Send("POST", "api/v2/chats", new { Type = 1, Mcod = "500002" })["Id"];
            OpenFromList(left);
            var chat = OpenFromList(NewChat(0));

            // The operator closes the chat left earlier: once the app knows, the open chat stays.
            // The list's refresh, still being cached, may write the chat back as active, so the
            // operator closes it until the app has it closed.
            Assert.True(StartedApp.WaitFor(() =>
            {
                Portal.Staff("PUT", $"chats/{left}/status", new { Status = 1 });
                return StartedApp.WaitFor(() => CoreContext.LazyProvider.GetObject<ChatLOM>(left)?.Status == ChatStatus.Closed, 1);
            }));
            // For two seconds the current page must stay the chat opened last.
            Assert.False(StartedApp.WaitFor(() => CoreContext.GlobalNavigationManager.CurrentPageVM != chat, 2));
        }

        [Fact]
        public void ASentTextShowsAtOnceAndReachesThePortal()
        {
            var chatId = NewChat(0);
            var chat = OpenFromList(chatId);
            Assert.True(StartedApp.WaitFor(() => chat.EmptyMessage.IsVisible()));

            // A blank text is not sent.
            App.Type(chat.MessageEditor, "   ");
            // Three spaces leave the send command inactive, and pressing it anyway must add
            // nothing to the list.
            Assert.False(chat.SendCommand.IsVisible(FrameState.Active));
            App.Press(chat.SendCommand);
            Assert.Empty(chat.Chat.DataSource);

            App.Type(chat.MessageEditor, " Добрый день ");
            App.Press(chat.SendCommand);
            // Spaces around the text are trimmed before it shows, and the editor is emptied after
            // sending.
            Assert.Equal("Добрый день", Text(chat.Chat.DataSource[0]));
            Assert.Equal("", chat.MessageEditor.Text);
            var sent = chat.Chat.DataSource[0].As<ChatMessageItemPart>();
            // The message shows before it has an id; once the id is set it must match the one
            // message the portal lists for the chat.
            Assert.True(StartedApp.WaitFor(() => sent.MessageLOM.Id != null));
            Assert.Equal((string)sent.MessageLOM.Id, (string)Portal.Patient.Send("GET", $"api/v2/chats/{chatId}/messages")[0]["Id"]);
        }

        [Fact]
        public void AttachmentsAreSentShownAndDownloaded()
        {
            var chatId = NewChat(0);
            var chat = OpenFromList(chatId);
            // Each file gets its own new folder, so its name stays as given, which the file row
            // and the saved download are checked against.
            var photo = TempFile("photo.jpg", new byte[] { 0xFF, 0xD8, 1, 2, 3 });
            var report = TempFile("report.pdf", Encoding.UTF8.GetBytes("%PDF analysis"));
            try
            {
                // The variable is set before the attachment dialog is used; the finally block
                // clears both variables so later tests start without them.
                Environment.SetEnvironmentVariable("GARVIZA_PHOTO_FILE", photo);
                Attach(chat, DialogButtonType.Neutral);
                Assert.True(StartedApp.WaitFor(() => chat.Chat.DataSource.FirstOrDefault() is ImageItemVM));
                Environment.SetEnvironmentVariable("GARVIZA_PICK_FILE", report);
                Attach(chat, DialogButtonType.Positive);
                Assert.True(StartedApp.WaitFor(() => chat.Chat.DataSource.FirstOrDefault() is AttachmentItemVM));
                // Each attachment is its own message, so the portal lists two.
                Assert.True(StartedApp.WaitFor(() => Portal.Patient.Send("GET", $"api/v2/chats/{chatId}/messages").Count() == 2));

                // Opened again, the image comes from the portal and the file row names the file.
                Tabs();
                chat = OpenFromList(chatId);
                // Length 5 is the five bytes written into photo.jpg, read back through the portal.
                Assert.True(StartedApp.WaitFor(() => chat.Chat.DataSource.OfType<ImageItemVM>().FirstOrDefault()?.Image.Data?.Length == 5));
                var file = chat.Chat.DataSource.OfType<AttachmentItemVM>().Single();
                Assert.True(StartedApp.WaitFor(() => file.Filename.Text == "report.pdf"));

                var saved = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "report.pdf");
                // The file is deleted first so a copy left by an earlier run cannot pass the
                // check.
                File.Delete(saved);
                App.Press(file.ClickCommand);
                Assert.True(StartedApp.WaitFor(() => File.Exists(saved) && File.ReadAllText(saved) == "%PDF analysis"));

                // A photo of zero bytes is refused.
                File.WriteAllBytes(photo, new byte[0]);
                Attach(chat, DialogButtonType.Negative);
                App.Dialog("Размер файла равен 0 килобайт", DialogButtonType.Positive);
            }
            finally
            {
                Environment.SetEnvironmentVariable("GARVIZA_PHOTO_FILE", null);
                Environment.SetEnvironmentVariable("GARVIZA_PICK_FILE", null);
            }
        }

        [Fact]
        public void AnImageIsShrunkToFitBothSidesOfItsViewAndNeverEnlarged()
        {
            // Worked case: 2000x1000 into 1000x100; the height limits the scale to 100/1000 = 0.1,
            // giving 200x100.
            var wide = Garviza.SaaS.Android.ImageSizeHelper.GetAspectFitSize(2000, 1000, 1000, 100);
            Assert.Equal((200, 100), (wide.Width, wide.Height));
            // 400x300 already fits 500x300, so it keeps its size rather than growing to fill the
            // width.
            var fits = Garviza.SaaS.Android.ImageSizeHelper.GetAspectFitSize(400, 300, 500, 300);
            Assert.Equal((400, 300), (fits.Width, fits.Height));
        }

        [Fact]
        public void BotFormsAreAnsweredFromThePanelAndFromAMessage()
        {
            var chat = OpenFromList("chat-2");
            // The panel's two commands and the form's three controls come from chat-2's bot data
            // on the portal.
            Assert.True(StartedApp.WaitFor(() => chat.CommandsPanel.IsVisible() && chat.CommandsPanel.DataSource.Count == 2));
            // The bot's commands hide the message input.
            Assert.False(chat.InputViewVisibility.Exists);
            var group = (BotControlGroupItemVM)null;
            // group is assigned inside the poll so the control group found there is kept for the
            // steps below.
            Assert.True(StartedApp.WaitFor(() => (group = chat.Chat.DataSource.OfType<BotControlGroupItemVM>().FirstOrDefault())?.Controls.DataSource?.Count == 3));

            // Nothing chosen: the answer is not sent.
            var answer = group.Controls.DataSource.OfType<BotButtonItemVM>().Single();
            App.Press(answer.Click);
            App.Dialog("Необходимо указать хотя бы одно значение", DialogButtonType.Positive);

            App.Run(() => group.Controls.DataSource.OfType<BotCheckBoxItemVM>().First(x => x.Name.Text == "Да").Check.Checked = true);
            App.Press(answer.Click);
            // A sent answer empties the form's controls and ends its indicator.
            Assert.True(StartedApp.WaitFor(() => group.Controls.DataSource.Count == 0 && !group.LoadingIndicator.Exists));

            App.Press(chat.CommandsPanel.DataSource[1].Click);
            // The portal closes the form, and its socket update hides the panel.
            Assert.True(StartedApp.WaitFor(() => !chat.CommandsPanel.IsVisible() && chat.InputViewVisibility.Exists));
            var messages = Portal.Patient.Send("GET", "api/v2/chats/chat-2/messages");
            // The message's form stores the checked "Да"; the chat's own form stores "Мои записи",
            // the panel command pressed above.
            Assert.Equal("Да", (string)messages.First(x => x["Form"] != null)["Form"]["Submitted"][0]["Values"][0]);
            Assert.Equal("Мои записи", (string)Portal.Patient.Send("GET", "api/v2/chats/chat-2")["Form"]["Submitted"][0]["Values"][0]);
        }

        [Fact]
        public void SupportChatsOpenFromTheProfileTheChatsPageAndAClinic()
        {
            var tabs = Tabs();
            // Index 2 of the tab pages is the profile page; index 0 is the chats page.
            App.Press(((ProfilePageVM)tabs.Pages.DataSource[2]).TechnicalSupportCommand);
            Assert.True(StartedApp.WaitFor(() => (CoreContext.GlobalNavigationManager.CurrentPageVM as ChatPageVM)?.Title.Text == "Техническая поддержка"));

            tabs = Tabs();
            App.Press(((ConsultationsPageVM)tabs.Pages.DataSource[0]).AddNewSupportChat);
            Assert.True(StartedApp.WaitFor(() => (CoreContext.GlobalNavigationManager.CurrentPageVM as ChatPageVM)?.Title.Text == "Поддержка"));

            // The clinic's administrator: the button is hidden, its command still works.
            Tabs();
            // The bundle supplies the values the clinic page is built from; its Name becomes the
            // title of the chat opened below.
            App.Run(() => CoreContext.GlobalNavigationManager.ShowView<MedicalOrganizationsInfoPageVM>(NavParams.ShouldGoForward, null, bundle =>
            {
                bundle.SetString("Name", "Подольская городская поликлиника № 1");
                bundle.SetString("Mcod", "500001");
                bundle.SetAsJson("Location", new Location(55.43, 37.54));
            }));
            App.Press(App.Page<MedicalOrganizationsInfoPageVM>().WriteToAdministratorButton);
            Assert.True(StartedApp.WaitFor(() => (CoreContext.GlobalNavigationManager.CurrentPageVM as ChatPageVM)?.Title.Text == "Подольская городская поликлиника № 1"));

            App.SignedOut();
            App.Run(() => CoreContext.GlobalNavigationManager.ShowView<TabsPageVM>(NavParams.ClearStack));
            // A guest pressing technical support gets a sign-in prompt instead of a chat.
            App.Press(((ProfilePageVM)App.Page<TabsPageVM>().Pages.DataSource[2]).TechnicalSupportCommand);
            App.Dialog("Чтобы написать в техническую поддержку", DialogButtonType.Positive);
            // The main page shows, and its start-up checks go on over it to the region prompt.
            Assert.True(StartedApp.WaitFor(() => CoreContext.GlobalNavigationManager.FindView<MainPageVM>() != null
                && CoreContext.GlobalNavigationManager.CurrentPageVM is RegionSelectionPageVM));
        }

        [Fact]
        public void AVideoConsultationIsJoinedFromTheCallMessage()
        {
            var trueConf = (TrueConfXamarinSDK.TrueConfSDK)CoreContext.TrueConfService;
            var chat = OpenFromList("chat-1");
            MessageItemVM call = null;
            // call is assigned inside the poll, keeping the first message that carries a
            // conference button.
            Assert.True(StartedApp.WaitFor(() => (call = chat.Chat.DataSource.OfType<MessageWithButtonItemVM>().FirstOrDefault()) != null));

            App.Press(call.ConfButton);
            // The protocol link is built from the conference id cons-1.
            Assert.True(StartedApp.WaitFor(() => trueConf.ProtocolLink == "trueconf:cons-1@conf.example"));
            // The stand-in reports the conference started, which ends the indicator.
            Assert.True(StartedApp.WaitFor(() => !chat.TrueConfLoadingIndicator.Exists));

            // A null conference id opens nothing and shows an error dialog instead.
            App.Run(() => chat.VCSManager.OpenVCS(null));
            App.Dialog("Отсутствует Id конференции", DialogButtonType.Positive);
        }

        [Fact]
        public void ASecondStartFindsTheCachedChatsTheSessionAndTheRegion()
        {
            var chats = ChatsTab();
            App.Run(() => chats.Refreshable.StartRefresh());
            // The region is stored as JSON under CurrentRegion, which the second start checks so
            // that it skips region selection.
            CoreContext.KeyValueStore["CurrentRegion"] = new RegionDTO { Name = "Московская область", Cities = new[] { "Подольск" } }.AsJson();

            // A restarted app reads the chats tab's cache with a new provider over the same database.
            Assert.True(StartedApp.WaitFor(() => new GarvizaLazyObjectProvider().FindAll<ChatLOM>().Any(x => x.Id == "chat-2")));
            // A second start over the same data folder goes straight to the tabs.
            var start = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("dotnet", $"run --no-build --project example -- {StartedApp.PortalUrl}")
                { WorkingDirectory = StartedApp.Root, RedirectStandardOutput = true });
            var output = start.StandardOutput.ReadToEnd();
            Assert.Contains("current page: TabsPageVM", output);
            Assert.DoesNotContain("RegionSelectionPageVM", output);
        }

        private static void Attach(ChatPageVM chat, DialogButtonType choice)
        {
            // Opens the attachment choice and presses the given button, which picks the
            // attachment's source.
            App.Press(chat.SelectAttachmentActionCommand);
            App.Dialog("Прикрепить", choice);
        }

        /// <summary>
        /// Signed in, the tabs alone: no chat left open by an earlier job is reused.
        /// </summary>
        internal static TabsPageVM Tabs()
        {
            App.SignedIn();
            // ClearStack drops any chat left open by an earlier test.
            App.Run(() => CoreContext.GlobalNavigationManager.ShowView<TabsPageVM>(NavParams.ClearStack));
            return App.Page<TabsPageVM>();
        }

        private static ConsultationsPageVM ChatsTab()
        {
            var tabs = Tabs();
            // Index 0 selects the chats page, the same page that is returned.
            App.Run(() => tabs.Pages.SelectedItemsIndexes = new[] { 0 });
            return (ConsultationsPageVM)tabs.Pages.DataSource[0];
        }

        internal static ChatPageVM OpenFromList(string chatId)
        {
            var chats = ChatsTab();
            // A refresh makes the list pick up chats created on the portal just before.
            App.Run(() => chats.Refreshable.StartRefresh());
            ShortInfoItemVM item = null;
            Assert.True(StartedApp.WaitFor(() => (item = chats.Chats.DataSource?.FirstOrDefault(x => x.As<ChatItemPart>().ChatId == chatId)) != null));
            App.Run(() => chats.Chats.ItemClick(item));
            // The chat page is returned only once it is the current page, so callers can read it
            // at once.
            Assert.True(StartedApp.WaitFor(() => (CoreContext.GlobalNavigationManager.CurrentPageVM as ChatPageVM)?.ChatId == chatId));
            return (ChatPageVM)CoreContext.GlobalNavigationManager.CurrentPageVM;
        }

        /// <summary>
        /// A fresh operator chat (a new chat of the same type is made once the open one closes)
        /// with the operator's numbered messages.
        /// </summary>
        private static string NewChat(int messages)
        {
            var open = Portal.Patient.Send("POST", "api/v2/chats", new { Type = 1 });
            // Status 1 closes the open type 1 chat, so the next POST makes a new chat with no
            // history.
            Portal.Staff("PUT", $"chats/{open["Id"]}/status", new { Status = 1 });
            var chatId = (string)Portal.Patient.Send("POST", "api/v2/chats", new { Type = 1 })["Id"];
            // Messages are numbered from 1 in the order they are sent, so the newest one has the
            // highest number.
            for (var i = 1; i <= messages; i++)
                Portal.Staff("POST", $"chats/{chatId}/messages", new { Message = $"Сообщение {i}" });
            return chatId;
        }

        private static System.Collections.Generic.List<string> Ids(ConsultationsPageVM chats)
            => App.Run(() => chats.Chats.DataSource?.Select(x => x.As<ChatItemPart>().ChatId).ToList() ?? new System.Collections.Generic.List<string>());

        /// <summary>
        /// Items that are not text messages, such as image rows, give null.
        /// </summary>
        private static string Text(IChatMessageItemVM item) => (item as MessageItemVM)?.Message.Text;

        private static string TempFile(string name, byte[] data)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
            return path;
        }
    }

    /// <summary>
    /// The portal as others reach it: the patient on another device, and the staff's side.
    /// </summary>
    internal class Portal
    {
        /// <summary>
        /// One HttpClient serves every request, from the patient and from the staff side.
        /// </summary>
        private static readonly HttpClient _client = new HttpClient();
        private static Portal _patient;
        /// <summary>
        /// Set only for the patient session; staff requests send no cookie.
        /// </summary>
        private string _cookie;

        public static Portal Patient
        {
            get
            {
                // The first use signs in and keeps the cookie; later uses reuse the same session.
                if (_patient == null)
                {
                    var portal = new Portal();
                    var response = portal.Request("POST", "api/v2/auth/patient", new { Login = App.Email, Password = App.Password });
                    // Keeps the first Set-Cookie value up to its first ';', so "sid=abc; Path=/"
                    // becomes "sid=abc".
                    portal._cookie = response.Headers.GetValues("Set-Cookie").First().Split(';')[0];
                    _patient = portal;
                }
                return _patient;
            }
        }

        /// <summary>
        /// A new Portal each time has no cookie, so staff requests never carry the patient's
        /// session.
        /// </summary>
        public static JToken Staff(string method, string path, object body) => new Portal().Send(method, "staff/" + path, body);

        public JToken Send(string method, string path, object body = null)
        {
            using var response = Request(method, path, body);
            // The response is read in full before the using statement disposes it.
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        private HttpResponseMessage Request(string method, string path, object body)
        {
            // Ensure runs before PortalUrl is read to build the address.
            StartedApp.Ensure();
            // The path is relative and is resolved against PortalUrl by the usual URI rules.
            var request = new HttpRequestMessage(new HttpMethod(method), new Uri(StartedApp.PortalUrl, path));
            if (_cookie != null)
                request.Headers.Add("Cookie", _cookie);
            if (body != null)
                request.Content = new StringContent(JObject.FromObject(body).ToString(), Encoding.UTF8, "application/json");
            var response = _client.SendAsync(request).Result;
            // Any failing status fails the test at once, with the method, the path and the
            // response body in the message.
            Assert.True(response.IsSuccessStatusCode, $"{method} {path}: {response.Content.ReadAsStringAsync().Result}");
            return response;
        }
    }
}

/*
 * Drives the chat page's state and its video conference handling. When the page becomes active it
 * loads the chat, first restoring authorization if the session is not authenticated, and sets the
 * title and whether the chat is open. A socket event reporting this chat as closed navigates back
 * to the root instead. A conference starts either from a conference id, through the IVCSManager
 * interface the frame is extended with, or from a URL broadcast on the global message bus. Both
 * paths ask the API for a TrueConf link and hand it to the TrueConf service, whose start and
 * reject events hide the conference loading indicator.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using TrueConfXamarinSDK;
using Garviza.Api;
using System.Threading.Tasks;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ChatStateAndVCSController : FrameController<ChatPageVM>, IVCSManager
    {
        ConsultationLOM GetConsultation(string consultationId) => CoreContext.LazyProvider.GetObject<ConsultationLOM>(consultationId);
        VirtuallyScrollableFrame ScrollableFrame { get => Frame.Chat.AsVirtuallyScrollable(); }

        protected override void Bind()
        {
            // Exposes this controller through the frame as its IVCSManager, which routes calls to
            // OpenVCS below.
            Frame.ExtendBy<IVCSManager>(this);
            SubscribeOn<ConfUrlGlobalMessage>(OnConfStartedFromUrl);
            // Creates the Token that the restore-authorization and delayed chat-load calls below
            // pass along.
            RecreateToken();
            // Start and reject both hide the conference loading indicator, and the change is
            // posted through RunOnUIThread.
            SubscribeOnEvent(CoreContext.TrueConfService, nameof(CoreContext.TrueConfService.OnConferenceStartEvent), new OnConferenceStart(() => { RunOnUIThread(() => { Frame.TrueConfLoadingIndicator.Exists = false; }); }));
            SubscribeOnEvent(CoreContext.TrueConfService, nameof(CoreContext.TrueConfService.OnRejectEvent), new OnReject((userId, userName) => { Log.Message("===> TrueConf Call REJECTED"); RunOnUIThread(() => { Frame.TrueConfLoadingIndicator.Exists = false; }); }));
            SubscribeOnEvent(CoreContext.TrueConfService, nameof(CoreContext.TrueConfService.OnStateChangedEvent), new OnStateChanged(() => { Log.Message("OnServerStateChanged " + CoreContext.TrueConfService.IsConnectedToServer()); }));
            SubscribeOnEvent(CoreContext.TrueConfService, nameof(CoreContext.TrueConfService.OnServerStatusEvent), new OnServerStatus((connected, serverName, port) => { Log.Message($"OnServerStatus {connected} {serverName}:{port}"); }));
            SubscribeOnPropertyChanged(Frame, nameof(Frame.Active), OnActiveChanged);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ChatStatusUpdated), OnChatUpdated);
        }

        void OnActiveChanged()
        {
            // Only activation triggers a refresh; deactivation is ignored.
            if (Frame.Active)
            {
                UpdateState();
            }
        }

        void UpdateState()
        {
            if (CoreContext.SessionService.IsAutentificated)
            {
                UpdateConsultationData();
            }
            else
            {
                // Without an authenticated session the stored authorization is restored first. On
                // success the consultation data is loaded, the chat list is reloaded with virtual
                // scrolling enabled, and the socket joins this chat's room; a failure forces a
                // logout.
                CoreContext.SessionService.RestoreAuthorization(Token)
                    .OnCompletedOnUI(UpdateConsultationData)
                    .OnCompletedOnUI(() =>
                    {
                        Frame.Chat.GetChatManager().Reload();
                        Frame.Chat.WithVirtualScrolling();
                        ScrollableFrame.Enabled = true;
                    }).OnCompletedOnUI(() =>
                    {
                        CoreContext.ApiSocketTracker.JoinRoom(Frame.ChatId);
                    }).OnFaultOnUI(ex =>
                    {
                        CoreContext.SessionService.ForceLogout().NoWarning();
                    }).AttachIndicator(Frame.LoadingIndicator, "restoreAuth");
            }
        }

        void UpdateConsultationData()
        {
            // Uses the cached chat if present; otherwise it shows the "chat" indicator and, after
            // a 300 ms delay, fetches the chat from the API, updates the view and refreshes the
            // lazy provider.
            var chat = Frame.ChatLOM.Get();
            if (chat == null)
            {
                Frame.LoadingIndicator.ShowAndEnable("chat");
                Task.Delay(300, Token).OnCompleted(() =>
                {
                    CoreContext.Api.GetChat(Token, Frame.ChatId, Frame.InstanceId)
                        .OnContinueOnUI(() => Frame.LoadingIndicator.Hide("chat"))
                        .OnCompletedOnUI(x =>
                    {
                        UpdateView(x.ToLOM());
                        x.UpdateLazyProvider();
                    });
                });
            }
            else
            {
                UpdateView(chat);
            }

            // This check runs right away, not after the delayed fetch, so a forced conference open
            // does not wait for the chat to load.
            if (Frame.ShouldForceOpenVCS)
            {
                OpenVCS(Frame.ConferenceId);
            }
        }

        void UpdateView(ChatLOM chat)
        {
            Frame.ChangeableTitle.Text = ChatMessagesHelper.BuildTitle(chat);
            // IsChatOpened is true only for ChatStatus.Active; any other status marks the chat as
            // not open.
            Frame.IsChatOpened.Value = chat.Status == ChatStatus.Active;
        }

        void IVCSManager.OpenVCS(string conferenceId) => OpenVCS(conferenceId);

        /// <summary>
        /// A non-empty confUrl takes precedence over the conference id. The IVCSManager path passes
        /// no URL, so it always goes by id.
        /// </summary>
        void OpenVCS(string conferenceId = null, string confUrl = null)
        {
            if (!confUrl.IsNullOrEmpty())
            {
                StartUrl(confUrl); return;
            }

            StartConference(conferenceId);
        }

        void OnConfStartedFromUrl(ConfUrlGlobalMessage message)
        {
            // The message bus is global, so URLs meant for other chats are ignored.
            if (message.ChatId != Frame.ChatId)
            {
                return;
            }

            OpenVCS(confUrl: message.ConfUrl);
        }

        void StartUrl(string url)
        {
            if (url.IsNullOrWhiteSpace())
            {
                Frame.SimpleInteractions.ShowError("Отсутствует URL конференции");
                return;
            }

            // Cleared before the request so the forced open is not repeated on the next
            // activation, even if the request fails.
            Frame.ShouldForceOpenVCS = false;
            // The request gets a fresh token from RecreateToken. Failures are attached to the
            // TrueConf loading indicator and passed to Frame.HandleException; success hands the
            // link to OnTrueConfUrlReady.
            CoreContext.Api.GetTrueConfUrl(RecreateToken(), url)
                .AttachFaultIndicator(Frame.TrueConfLoadingIndicator)
                .OnFaultOnUI(Frame.HandleException)
                .OnCompletedOnUI(OnTrueConfUrlReady);
        }

        void StartConference(string conferenceId)
        {
            if (conferenceId.IsNullOrWhiteSpace())
            {
                Frame.SimpleInteractions.ShowError("Отсутствует Id конференции");
                return;
            }
            Frame.ShouldForceOpenVCS = false;
            // Same flow as StartUrl, but the link is requested by chat id and conference id.
            CoreContext.Api.GetTrueConfUrl(RecreateToken(), Frame.ChatId, conferenceId)
                .AttachFaultIndicator(Frame.TrueConfLoadingIndicator)
                .OnFaultOnUI(Frame.HandleException)
                .OnCompletedOnUI(OnTrueConfUrlReady);
        }

        void OnTrueConfUrlReady(TrueConfUrlDTO dto)
        {
            Log.Message("===> TrueConfService ParseProtocolLink called ");
            Log.Message("===> ConfUrlMobile " + dto.Url);
            CoreContext.TrueConfService.ParseProtocolLink(dto.Url);
        }

        void OnChatUpdated(ChatStateDTO chatState)
        {
            // Only a closed status for this page's chat matters; services are reopened through the
            // global bus and navigation returns to the root.
            if (chatState.Status == ChatStatus.Closed && chatState.Id == Frame.ChatId)
            {
                GlobalMessageBus.Publish(new OpenServicesGlobalMessage());
                NavigationHelper.GetPresentedManager().GoBackToRoot();
            }
        }
    }
}

/*
 * Hooks the controller onto the shared TrueConf video-call service. Bind turns on background type
 * extraction and attaches one handler to each of eleven service events. Unbind detaches the same
 * eleven handlers and then hands over to the base class. Each handler is a private method whose
 * parameters follow the delegate of its event, so Bind and Unbind must name the same method for
 * each event.
 */
using SolmeTix;
using Garviza.Api;
using System.Security;
using TrueConfXamarinSDK;
using SolmeTix.Extended.Core;
using SolmeTix.WebSocket;
using SolmeTix.Http;
using Cookies.Core;
using SolmeTix.Cookies.Core;
using SolmeTix.Session;
using SolmeTix.Network.Core;
using SolmeTix.LazyProvider;
using SolmeTix.CasAuth.Core;
using SolmeTix.Device.Core;
using SolmeTix.Extended;

namespace Garviza.SaaS.Core
{
    public class ApplicationInitController : FrameController<GarvizaSaaSApplicationVM>
    {
        protected override void Bind()
        {
            // The flag is assigned before the extraction call below starts, so it is already in
            // place when ExtractTypesInBackground runs.
            PageHelper.ShouldExtractOnlyAttributedAssemblies = true;
            PageHelper.ExtractTypesInBackground();

            // CoreContext.TrueConfService resolves the service anew on each read, and the handlers
            // are attached to whatever instance it returns at bind time.
            CoreContext.TrueConfService.OnServerStatusEvent += TrueConfSDK_OnServerStatusEvent;
            CoreContext.TrueConfService.OnLoginEvent += TrueConfSDK_OnLoginEvent;
            CoreContext.TrueConfService.OnLogoutEvent += TrueConfSDK_OnLogoutEvent;
            CoreContext.TrueConfService.OnInviteEvent += TrueConfSDK_OnInviteEvent;
            CoreContext.TrueConfService.OnRejectEvent += TrueConfSDK_OnRejectEvent;
            CoreContext.TrueConfService.OnRejectTimeOutEvent += TrueConfSDK_OnRejectTimeOutEvent;
            CoreContext.TrueConfService.OnStateChangedEvent += TrueConfSDK_OnStateChangedEvent;
            CoreContext.TrueConfService.OnAcceptEvent += TrueConfSDK_OnAcceptEvent;
            CoreContext.TrueConfService.OnConferenceEndEvent += TrueConfSDK_OnConferenceEndEvent;
            CoreContext.TrueConfService.OnConferenceStartEvent += TrueConfSDK_OnConferenceStartEvent;
            CoreContext.TrueConfService.OnUserStatusUpdateEvent += TrueConfSDK_OnUserStatusUpdateEvent;
        }

        /// <summary>
        /// Changing the parameter list of any handler below breaks both its += in Bind and its -=
        /// in Unbind, since each must match the delegate type of its event.
        /// </summary>
        private void TrueConfSDK_OnUserStatusUpdateEvent(string userID, TUserPresStatus status)
        {
        }

        private void TrueConfSDK_OnConferenceStartEvent()
        {
        }

        private void TrueConfSDK_OnConferenceEndEvent()
        {
        }

        private void TrueConfSDK_OnAcceptEvent(string userID, string userName)
        {
        }

        private void TrueConfSDK_OnStateChangedEvent()
        {
        }

        private void TrueConfSDK_OnRejectTimeOutEvent(string userID, string userName)
        {
        }

        private void TrueConfSDK_OnRejectEvent(string userID, string userName)
        {
        }

        private void TrueConfSDK_OnInviteEvent(string userID, string userName)
        {
        }

        private void TrueConfSDK_OnLogoutEvent()
        {
        }

        private void TrueConfSDK_OnLoginEvent(bool loggedIn, string userID)
        {
        }

        private void TrueConfSDK_OnServerStatusEvent(bool connected, string serverName, int serverPort)
        {
        }

        protected override void Unbind()
        {
            // Delegate removal matches by method and target. These lines therefore detach only
            // what Bind attached, and only if the service property returns the same instance it
            // returned then.
            CoreContext.TrueConfService.OnServerStatusEvent -= TrueConfSDK_OnServerStatusEvent;
            CoreContext.TrueConfService.OnLoginEvent -= TrueConfSDK_OnLoginEvent;
            CoreContext.TrueConfService.OnLogoutEvent -= TrueConfSDK_OnLogoutEvent;
            CoreContext.TrueConfService.OnInviteEvent -= TrueConfSDK_OnInviteEvent;
            CoreContext.TrueConfService.OnRejectEvent -= TrueConfSDK_OnRejectEvent;
            CoreContext.TrueConfService.OnRejectTimeOutEvent -= TrueConfSDK_OnRejectTimeOutEvent;
            CoreContext.TrueConfService.OnStateChangedEvent -= TrueConfSDK_OnStateChangedEvent;
            CoreContext.TrueConfService.OnAcceptEvent -= TrueConfSDK_OnAcceptEvent;
            CoreContext.TrueConfService.OnConferenceEndEvent -= TrueConfSDK_OnConferenceEndEvent;
            CoreContext.TrueConfService.OnConferenceStartEvent -= TrueConfSDK_OnConferenceStartEvent;
            CoreContext.TrueConfService.OnUserStatusUpdateEvent -= TrueConfSDK_OnUserStatusUpdateEvent;

            // The base Unbind runs only after all eleven handlers are detached.
            base.Unbind();
        }
    }
}

// Stand-in for the TrueConf Xamarin video SDK, which no registry serves here: it keeps the call state and reaches no server.
using System;

namespace TrueConfXamarinSDK
{
    /// <summary>
    /// Opening a conference link starts the engine and enters the conference at once. It never
    /// connects to a server.
    /// </summary>
    public class TrueConfSDK : ITrueConfXamarinSDK
    {
        private bool _started;
        private bool _inConference;

        public event OnServerStatus OnServerStatusEvent;
        public event Action<bool, string> OnLoginEvent;
        public event Action OnLogoutEvent;
        public event Action<string, string> OnInviteEvent;
        public event OnReject OnRejectEvent;
        public event Action<string, string> OnRejectTimeOutEvent;
        public event Action<string, string> OnAcceptEvent;
        public event OnStateChanged OnStateChangedEvent;
        public event OnConferenceStart OnConferenceStartEvent;
        public event OnConferenceEnd OnConferenceEndEvent;
        public event Action<string, TUserPresStatus> OnUserStatusUpdateEvent;

        /// <summary>
        /// The last link given to ParseProtocolLink.
        /// </summary>
        public string ProtocolLink { get; private set; }

        public bool IsStarted()
        {
            return _started;
        }

        public bool IsConnectedToServer()
        {
            return false;
        }

        public bool IsInConference()
        {
            return _inConference;
        }

        public void ParseProtocolLink(string link)
        {
            ProtocolLink = link;
            _started = true;
            _inConference = true;
            OnConferenceStartEvent?.Invoke();
        }
    }
}

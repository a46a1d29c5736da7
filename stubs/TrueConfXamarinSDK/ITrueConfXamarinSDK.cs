// Stand-in for the TrueConf Xamarin video SDK, which no registry serves here: the interface, delegates and enum the app uses.
using System;

namespace TrueConfXamarinSDK
{
    public delegate void OnServerStatus(bool connected, string serverName, int serverPort);

    public delegate void OnReject(string userID, string userName);

    public delegate void OnStateChanged();

    public delegate void OnConferenceStart();

    public delegate void OnConferenceEnd();

    public enum TUserPresStatus
    {
    }

    public interface ITrueConfXamarinSDK
    {
        event OnServerStatus OnServerStatusEvent;
        event Action<bool, string> OnLoginEvent;
        event Action OnLogoutEvent;
        event Action<string, string> OnInviteEvent;
        event OnReject OnRejectEvent;
        event Action<string, string> OnRejectTimeOutEvent;
        event Action<string, string> OnAcceptEvent;
        event OnStateChanged OnStateChangedEvent;
        event OnConferenceStart OnConferenceStartEvent;
        event OnConferenceEnd OnConferenceEndEvent;
        event Action<string, TUserPresStatus> OnUserStatusUpdateEvent;

        bool IsStarted();

        bool IsConnectedToServer();

        bool IsInConference();

        void ParseProtocolLink(string link);
    }
}

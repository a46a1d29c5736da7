/*
 * Abstracts the video conference call flow: server signals start, cancel or accept a call, while
 * user actions accept, reject, enter, end or start one. Properties report conference and
 * full-screen state, the chat id and VCS type.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Garviza.Api.Enums;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Services
{
    public interface IVCSService
    {
        event Action OnConferenceStartEvent;
        event Action OnConferenceEndEvent;
        event Action<bool> FullScreenEvent;

        bool IsFullScreen { get; }
        bool IsInConference { get; }
        string ChatId { get; }
        VCSType VCSType { get; }
        /// <summary>
        /// androidContext is typed as object and is optional.
        /// </summary>
        void ServerStartCall(NotificationData data, object androidContext = null);
        void ServerCancelCall(object androidContext = null);
        void ServerAcceptCall(object androidContext = null);
        void UserAcceptCall();
        void UserRejectCall();
        void UserEnterVCS();
        void UserEndVCS();
        /// <summary>
        /// Starts a call in the given chat and reports success as a Boolean.
        /// </summary>
        Task<bool> UserStartCall(CancellationToken ct, string chatId);
    }
}

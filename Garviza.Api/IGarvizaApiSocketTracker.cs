/*
 * Declares the contract for the portal's push socket: tracking starts against a base URL with
 * session cookies, chat rooms are joined and left by chat id, and each pushed change surfaces as a
 * typed event grouped by chats, messages, services, consultations, terms, authorization and user.
 */
using System;
using System.Collections.Generic;

namespace Garviza.Api
{
    /// <summary>
    /// The portal's socket: raises one event per pushed change. Chat and message events arrive
    /// for the chats whose rooms were joined.
    /// </summary>
    public interface IGarvizaApiSocketTracker
    {
        bool IsEnabled { get; }

        void StartTracking(Uri baseUrl, Dictionary<string, string> cookies);

        /// <summary>
        /// With useSession the current session's cookies are sent, otherwise the cookie header
        /// given.
        /// </summary>
        void StartTracking(Uri baseUrl, bool useSession, string cookieHeader);

        void StopTracking();

        void JoinRoom(string chatId);

        void LeaveRoom(string chatId);

        event Action<ChatDTO> ChatCreated;
        event Action<ChatStateDTO> ChatStatusUpdated;
        event Action<ChatNotificationStateDTO> ChatNotificationCountUpdated;
        event Action<ChatFormDTO> ChatFormUpdated;

        event Action<ChatMessageCreatedDTO> MessageCreated;
        event Action<MessageFormDTO> MessageFormUpdated;

        event Action<MedServiceDTO> ServiceCreated;
        event Action<MedServiceDTO> ServiceStatusUpdated;
        event Action<MedServiceDTO> ServiceScheduleDateUpdated;
        event Action<MedServiceDTO> ServiceScheduleUpdated;
        event Action<MedServiceDTO> ServiceDoctorUpdated;
        event Action<MedServiceDTO> ServiceAddressUpdated;
        event Action<MedServiceDTO> ServicePositionInQueueUpdated;

        event Action<ConsultationDTO> ConsultationScheduled;
        event Action<ConsultationDTO> ConsultationInitiated;
        event Action<ConsultationDTO> ConsultationOngoing;
        event Action<ConsultationDTO> ConsultationEnded;
        /// <summary>
        /// Unlike the four consultation events above, this one carries only the state the
        /// consultation moved to, not the consultation itself.
        /// </summary>
        event Action<ConferenceDTO> ConferenceUpdated;

        /// <summary>
        /// The whole AppDTO is passed; its TermsOfUse holds the new version and URL.
        /// </summary>
        event Action<AppDTO> TermsOfUseUpdated;

        /// <summary>
        /// These carry no payload: which event fires is all a handler learns.
        /// </summary>
        event Action UnauthorizedNoSnils;
        event Action UnauthorizedNoUser;
        event Action UnauthorizedNoSession;

        event Action<UserDTO> UserCreated;
        event Action<UserStateDTO> UserStatusUpdated;
        event Action<UserDTO> UserUnfoUpdated;
    }
}

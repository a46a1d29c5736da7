/*
 * Turns the portal's socket events into typed .NET events. StartTracking creates a channel,
 * attaches a handler for each event name through On, which parses the payload text with
 * GarvizaApi.JsonSettings, and then swaps the new channel in under a lock before connecting it.
 * StopTracking disconnects and clears the channel. JoinRoom and LeaveRoom emit on whichever
 * channel is current and send nothing when there is none. Each handler invokes its event with
 * ?.Invoke, so an event that has no subscribers is skipped.
 */
using System;
using System.Collections.Generic;
using Cookies.Core;
using Newtonsoft.Json;
using SolmeTix;
using SolmeTix.Session;
using SolmeTix.WebSocket;

namespace Garviza.Api
{
    /// <summary>
    /// Listens to the portal's socket.io events on one channel and raises each as its event, with
    /// the payload read as the event's DTO.
    /// </summary>
    [Service]
    public class GarvizaApiSocketTracker : IGarvizaApiSocketTracker
    {
        /// <summary>
        /// Guards the disconnect-and-replace of _channel in StartTracking and StopTracking.
        /// </summary>
        private readonly object _sync = new object();
        /// <summary>
        /// The channel currently in use, or null when not tracking; IsEnabled reports on it.
        /// </summary>
        private IChannel _channel;

        public bool IsEnabled
        {
            get { return _channel != null; }
        }

        /// <summary>
        /// A tracking already running is stopped first, so each call leaves one connection.
        /// </summary>
        public void StartTracking(Uri baseUrl, Dictionary<string, string> cookies)
        {
            // Each call builds a new channel, and every handler is attached to it before Connect,
            // so events that arrive right after connecting are already handled.
            var channel = Service<IWebSocketService>.GetInstance().CreateChannel(baseUrl, cookies);

            // Each lambda reads its event field when the event fires, so subscribers added after
            // StartTracking still receive events.
            On<ChatDTO>(channel, "chat:created", x => ChatCreated?.Invoke(x));
            On<ChatStateDTO>(channel, "chat:status-updated", x => ChatStatusUpdated?.Invoke(x));
            On<ChatNotificationStateDTO>(channel, "chat:notification-count-updated", x => ChatNotificationCountUpdated?.Invoke(x));
            On<ChatFormDTO>(channel, "chat:form-updated", x => ChatFormUpdated?.Invoke(x));
            On<ChatMessageCreatedDTO>(channel, "message:created", x => MessageCreated?.Invoke(x));
            On<MessageFormDTO>(channel, "message:form-updated", x => MessageFormUpdated?.Invoke(x));

            // All seven service events carry a MedServiceDTO and differ only in which event is
            // raised.
            On<MedServiceDTO>(channel, "service:created", x => ServiceCreated?.Invoke(x));
            On<MedServiceDTO>(channel, "service:status-updated", x => ServiceStatusUpdated?.Invoke(x));
            On<MedServiceDTO>(channel, "service:schedule-date-updated", x => ServiceScheduleDateUpdated?.Invoke(x));
            On<MedServiceDTO>(channel, "service:schedule-updated", x => ServiceScheduleUpdated?.Invoke(x));
            On<MedServiceDTO>(channel, "service:doctor-updated", x => ServiceDoctorUpdated?.Invoke(x));
            On<MedServiceDTO>(channel, "service:address-updated", x => ServiceAddressUpdated?.Invoke(x));
            On<MedServiceDTO>(channel, "service:position-in-queue-updated", x => ServicePositionInQueueUpdated?.Invoke(x));

            On<ConsultationDTO>(channel, "consultation:scheduled", x => ConsultationScheduled?.Invoke(x));
            On<ConsultationDTO>(channel, "consultation:initiated", x => ConsultationInitiated?.Invoke(x));
            On<ConsultationDTO>(channel, "consultation:ongoing", x => ConsultationOngoing?.Invoke(x));
            On<ConsultationDTO>(channel, "consultation:ended", x => ConsultationEnded?.Invoke(x));
            On<ConferenceDTO>(channel, "conference:updated", x => ConferenceUpdated?.Invoke(x));

            // A terms-of-use change arrives as an AppDTO, whose TermsOfUse holds the new version
            // and URL.
            On<AppDTO>(channel, "terms-of-use:updated", x => TermsOfUseUpdated?.Invoke(x));

            // These events carry no payload to parse, so they use channel.On directly instead of
            // On<T>.
            channel.On("unauthorized:no-snils", x => UnauthorizedNoSnils?.Invoke());
            channel.On("unauthorized:no-user", x => UnauthorizedNoUser?.Invoke());
            channel.On("unauthorized:no-session", x => UnauthorizedNoSession?.Invoke());

            On<UserDTO>(channel, "user:created", x => UserCreated?.Invoke(x));
            On<UserStateDTO>(channel, "user:status-updated", x => UserStatusUpdated?.Invoke(x));
            On<UserDTO>(channel, "user:info-updated", x => UserUnfoUpdated?.Invoke(x));

            // The previous channel, if any, is disconnected and replaced in one locked step.
            lock (_sync)
            {
                _channel?.Disconnect();
                _channel = channel;
            }
            // Connect runs outside the lock, so a slow connect does not hold up StopTracking.
            channel.Connect();
        }

        public void StartTracking(Uri baseUrl, bool useSession, string cookieHeader)
        {
            // With useSession set, the session token's text replaces the cookieHeader argument,
            // which is then ignored.
            if (useSession)
                cookieHeader = Service<ISessionService<UserDTO>>.GetInstance().Token.MarshalToString();
            // The header text is turned into the cookie dictionary that the other overload passes
            // to CreateChannel.
            StartTracking(baseUrl, CookieHelper.ExtractCookies(cookieHeader));
        }

        public void StopTracking()
        {
            lock (_sync)
            {
                // With no channel running, nothing is disconnected and _channel simply stays null.
                _channel?.Disconnect();
                _channel = null;
            }
        }

        public void JoinRoom(string chatId)
        {
            // Emits join with the chat id; nothing is sent when not tracking.
            _channel?.Emit("join", chatId);
        }

        public void LeaveRoom(string chatId)
        {
            // Emits leave with the chat id; nothing is sent when not tracking.
            _channel?.Emit("leave", chatId);
        }

        private static void On<T>(IChannel channel, string @event, Action<T> raise)
        {
            // The payload's text from ToString is parsed with the same settings as the REST
            // answers, so its dates come out in local time.
            channel.On(@event, input => raise(JsonConvert.DeserializeObject<T>(input.ToString(), GarvizaApi.JsonSettings)));
        }

        public event Action<ChatDTO> ChatCreated;
        public event Action<ChatStateDTO> ChatStatusUpdated;
        public event Action<ChatNotificationStateDTO> ChatNotificationCountUpdated;
        public event Action<ChatFormDTO> ChatFormUpdated;

        public event Action<ChatMessageCreatedDTO> MessageCreated;
        public event Action<MessageFormDTO> MessageFormUpdated;

        public event Action<MedServiceDTO> ServiceCreated;
        public event Action<MedServiceDTO> ServiceStatusUpdated;
        public event Action<MedServiceDTO> ServiceScheduleDateUpdated;
        public event Action<MedServiceDTO> ServiceScheduleUpdated;
        public event Action<MedServiceDTO> ServiceDoctorUpdated;
        public event Action<MedServiceDTO> ServiceAddressUpdated;
        public event Action<MedServiceDTO> ServicePositionInQueueUpdated;

        public event Action<ConsultationDTO> ConsultationScheduled;
        public event Action<ConsultationDTO> ConsultationInitiated;
        public event Action<ConsultationDTO> ConsultationOngoing;
        public event Action<ConsultationDTO> ConsultationEnded;
        public event Action<ConferenceDTO> ConferenceUpdated;

        public event Action<AppDTO> TermsOfUseUpdated;

        /// <summary>
        /// These three take no arguments, since their socket events have no payload.
        /// </summary>
        public event Action UnauthorizedNoSnils;
        public event Action UnauthorizedNoUser;
        public event Action UnauthorizedNoSession;

        public event Action<UserDTO> UserCreated;
        public event Action<UserStateDTO> UserStatusUpdated;
        public event Action<UserDTO> UserUnfoUpdated;
    }
}

/*
 * A chat as returned by the chat calls in GarvizaApi and by the chat:created socket event. It
 * carries its participants, its activity and update times (read as local time), its last message
 * and an optional bot form.
 */
using System;

namespace Garviza.Api
{
    public class ChatDTO
    {
        public string Id { get; set; }
        public ChatType Type { get; set; }
        public string Name { get; set; }
        public ChatStatus Status { get; set; }
        public int NotificationCount { get; set; }
        public string[] Participants { get; set; }
        public string CreateBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime LastActivityDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public ChatMessageDTO LastMessage { get; set; }
        public string Specialization { get; set; }
        public string Mcod { get; set; }
        public string TapId { get; set; }
        public Form Form { get; set; }
        public string InstanceId { get; set; }
    }
}

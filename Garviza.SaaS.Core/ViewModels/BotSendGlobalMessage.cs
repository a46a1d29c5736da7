/*
 * Payload for one bot form submission. FromCommandsPanel picks the submission path in
 * ChatBotEventsController, and ControlGroupItemVM is read only when it is false.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class BotSendGlobalMessage
    {
        public string ChatId { get; set; }

        public BotControlGroupItemVM ControlGroupItemVM { get; set; }

        public Form Form { get; set; }

        public Element Element { get; set; }

        public bool FromCommandsPanel { get; set; }
    }
}

/*
 * Message payload carrying a conference URL for a chat and consultation.
 */
namespace Garviza.SaaS.Core.ViewModels
{
    public class ConfUrlGlobalMessage
    {
        public string ChatId { get; set; }

        public string ConsultationId { get; set; }

        public string ConfUrl { get; set; }
    }
}

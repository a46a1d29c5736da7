/*
 * Stores the consultation given in the lazy provider through its UpdateLazyProvider extension.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core
{
    public partial class SocketConsultationEventsController
    {
        void UpdateConsultation(ConsultationDTO consultation)
        {
            consultation.UpdateLazyProvider();
        }
    }
}

using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    /// <summary>
    /// Holds a garvizaicine consultation DTO for an item.
    /// </summary>
    public class ConsultationGarvizaItemPart
    {
        public ConsultationGarvizaItemPart(ConsultationGarvizaDTO dto)
        {
            ConsultationGarvizaDTO = dto;
        }

        public ConsultationGarvizaDTO ConsultationGarvizaDTO { get; }
    }

}

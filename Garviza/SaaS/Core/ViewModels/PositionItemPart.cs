/*
 * Wraps a single DoctorPositionDTO in a read-only property that is set once by the constructor.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class PositionItemPart
    {
        public DoctorPositionDTO DoctorPositionDTO {get; }

        public PositionItemPart(DoctorPositionDTO dto)
        {
            DoctorPositionDTO = dto;
        }
    }
}

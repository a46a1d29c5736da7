/*
 * Item part that carries one doctor position DTO.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class PositionItemPart
    {

        public PositionItemPart(DoctorPositionDTO dto)
        {
            DoctorPositionDTO = dto;
        }

        public DoctorPositionDTO DoctorPositionDTO { get; }
    }
}

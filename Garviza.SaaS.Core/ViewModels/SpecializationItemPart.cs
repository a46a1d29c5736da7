/*
 * Item part that holds a specialization DTO.
 */
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class SpecializationItemPart
    {
        public SpecializationItemPart(SpecializationDTO dto)
        {
            SpecializationDTO = dto;
        }

        /// <summary>
        /// Builds a new specialization from a position's id and name, so positions can be shown as
        /// specializations.
        /// </summary>
        public SpecializationItemPart(DoctorPositionDTO dto)
        {
            SpecializationDTO = new SpecializationDTO {Id = dto.Id, Name = dto.Name};
        }

        public SpecializationDTO SpecializationDTO { get; }
    }
}

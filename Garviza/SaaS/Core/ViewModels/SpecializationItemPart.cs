/*
 * Wraps a SpecializationDTO, which is either taken as given or built from a doctor position.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class SpecializationItemPart
    {
        public SpecializationDTO SpecializationDTO { get; }

        public SpecializationItemPart(SpecializationDTO dto)
        {
            SpecializationDTO = dto;
        }

        /// <summary>
        /// Builds a new SpecializationDTO that copies only the position's Id and Name, so a null
        /// dto throws here.
        /// </summary>
        public SpecializationItemPart(DoctorPositionDTO dto)
        {
            SpecializationDTO = new SpecializationDTO { Id = dto.Id, Name = dto.Name };
        }
    }
}

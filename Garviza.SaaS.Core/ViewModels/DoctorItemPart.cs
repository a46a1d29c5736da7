/*
 * Item part that carries one doctor DTO.
 */
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class DoctorItemPart
    {

        public DoctorItemPart(DoctorDTO dto)
        {
            DoctorDTO = dto;
        }

        public DoctorDTO DoctorDTO { get; }

    }
}

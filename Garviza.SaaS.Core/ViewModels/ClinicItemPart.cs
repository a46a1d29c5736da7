/*
 * Item part that carries one clinic DTO.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ClinicItemPart
    {

        public ClinicItemPart(ClinicDTO dto)
        {
            ClinicDTO = dto;
        }

        public ClinicDTO ClinicDTO { get; }

    }
}

/*
 * Item part that carries one available medical services DTO for the item.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class AvailableMedServiceItemPart
    {
        public AvailableMedServiceItemPart(AvailableMedServicesDTO dto)
        {
            AvailableMedServices = dto;
        }

        public AvailableMedServicesDTO AvailableMedServices { get; }
    }
}

/*
 * Payload objects for list items; other files attach such parts with WithPart and read them back
 * with As. Each holds one chosen value: an address type with optional address text, a payment
 * method, a medical service id with a lazy model, an examination service DTO, or a consultation
 * type. Everything is set in constructors; only InternalPageTitle stays writable.
 */
using Garviza.Api;
using SolmeTix.LazyProvider;

using Garviza.SaaS.Core;

namespace Garviza.SaaS.Core
{
    public class AddressTypeItemPart
    {
        public AddressType AddressType { get; }

        public string Address { get; }

        public AddressTypeItemPart(AddressType type, string address = null)
        {
            AddressType = type;
            Address = address;
        }
    }

    public class PayMethodItemPart
    {
        public PayMethodType Method { get; }

        public PayMethodItemPart(PayMethodType method)
        {
            Method = method;
        }
    }

    public class MedServiceItemPart
    {
        public string InternalPageTitle { get; set; }

        public LazyObjectModel<MedServiceLOM> MedServiceLOM { get; }

        public string MedServiceId { get; }

        public MedServiceItemPart(string medServiceId)
        {
            MedServiceId = medServiceId;
            // The lazy model is keyed by the same id, so MedServiceId and MedServiceLOM always
            // refer to the same service.
            MedServiceLOM = new LazyObjectModel<MedServiceLOM>(medServiceId);
        }
    }

    public class ServiceItemPart
    {
        public ExaminationServiceDTO ExaminationServiceDTO { get; }

        public ServiceItemPart(ExaminationServiceDTO dto)
        {
            ExaminationServiceDTO = dto;
        }
    }

    public class GarvizaConsultationTypeItemPart
    {
        public GarvizaConsultationType ConsultationType { get; }

        public GarvizaConsultationTypeItemPart(GarvizaConsultationType type)
        {
            ConsultationType = type;
        }
    }
}

/*
 * List item with a service name and a service type.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class TitleWithIconItemVM : ExtendedItemVM
    {
        public TextFrame ServiceNameTitle { get; } = new TextFrame();
        /// <summary>
        /// The frame itself has a public setter, so code can replace the object that the
        /// constructor filled.
        /// </summary>
        public ValueFrame<MedServiceType> ServiceType { get; set; } = new ValueFrame<MedServiceType>();

        public TitleWithIconItemVM(string serviceName, MedServiceType serviceType)
        {
            ServiceNameTitle.Text = serviceName;
            ServiceType.Value = serviceType;
        }
    }
}

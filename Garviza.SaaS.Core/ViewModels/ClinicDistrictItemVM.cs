/*
 * List item with text for a clinic, district, address, doctor and specialization.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ClinicDistrictItemVM : ExtendedItemVM
    {
        public TextFrame ClinicName { get; } = new TextFrame();
        public TextFrame District { get; } = new TextFrame();
        public TextFrame Address { get; } = new TextFrame();
        public TextFrame DoctorName { get; } = new TextFrame();
        public TextFrame Specialization { get; } = new TextFrame();
    }
}

/*
 * Fills a district item once, at bind time, from its part's clinic, district number and doctor. It
 * hides the address and specialization fields when their text is null or empty.
 */
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class ClinicDistrictUpdateController : PartController<ClinicDistrictItemVM, DistrictItemPart>
    {
        protected override void Bind()
        {
            Frame.Address.Text = Part.Clinic?.Address;
            Frame.Address.SetHidden(Frame.Address.Text.IsNullOrEmpty());
            Frame.ClinicName.Text = Part.Clinic?.Name;
            // Label is "Участок №" followed by the number, so number 12 gives "Участок №12".
            Frame.District.Text = $"Участок №{Part.Number}";
            Frame.DoctorName.Text = Part.Doctor?.BuildName();
            Frame.Specialization.Text = Part.Doctor?.Position;
            Frame.Specialization.SetHidden(Frame.Specialization.Text.IsNullOrEmpty());
        }
    }
}

/*
 * Turns a tapped district doctor into scenario values and completes the scenario step. A missing
 * doctor or clinic stores nulls instead of throwing.
 */
using System;

using Garviza.Api;
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class ClinicDistrictsBindingController : FrameController<ClinicDistrictsPageVM>
    {
        protected override void Bind()
        {
            this.Frame.Districts.ItemClick = this.OnItemClick;

			this.Frame.Districts.AttachEmptySourceFrame(this.Frame.EmptyMessage);
        }

        private void OnItemClick(ClinicDistrictItemVM itemVM)
        {
            var districtItem = itemVM.As<DistrictItemPart>();
            var sessionData = new MedServiceSessionData()
            {
                Type = MedServiceType.DISTRICT_CONSULTATION,
                DoctorId = districtItem.Doctor?.Id,
                ClinicId = districtItem.Clinic?.Id,
                SpecializationId = districtItem.Doctor?.PositionId
            };

            // The doctor's name, position and ids, plus the clinic id, are stored in the scenario
            // for later steps.
            this.Frame.Scenario.Set("DOCTOR_NAME", districtItem.Doctor?.BuildName());
            this.Frame.Scenario.Set("DOCTOR_POSITION", districtItem.Doctor?.Position);
            this.Frame.Scenario.Set("DOCTOR_ID", districtItem.Doctor?.Id);
            this.Frame.Scenario.Set("CLINIC_ID", districtItem.Clinic?.Id);
            this.Frame.Scenario.Set("SPECIALIZATION_ID", districtItem.Doctor?.PositionId);

            this.Frame.Scenario.Complete(this.Frame);
        }
    }
}

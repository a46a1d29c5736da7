/*
 * Shows selectable rows whose source depends on the scenario's med service type, and stores the
 * chosen row's id in the scenario. LoadData shows the loading indicator on the main thread, then
 * calls one of three ShowSpecialization overloads: the compiler picks between the two task
 * overloads by result type (DoctorPositionDTO for waitlist, SpecializationDTO for appointment and
 * home service), and the consultation case uses the overload that makes its own request. Each
 * overload sends faults to the frame's exception handler, replaces all rows on success and then
 * hides the indicator. OnItemClick reads the clicked row's part type to decide which scenario keys
 * to write.
 */
using System.Linq;
using System.Threading;
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Lists specializations, waitlist positions or garviza consultations, depending on the service
    /// type.
    /// </summary>
    public class SpecializationSelectionBindingController : BaseSelectionController<SpecializationSelectionPageVM>
    {
        protected override void Bind()
        {
            base.Bind();

            Frame.ChangeableTitle.Text = "Выберите направление";
            Frame.EmptyMessage.Text = "Нет доступных направлений";
        }

        protected override void OnItemClick(ExtendedItemVM itemVM)
        {
            // Rows from both task overloads carry a SpecializationItemPart, so waitlist positions
            // and specializations both take this branch.
            if (itemVM.Is<SpecializationItemPart>())
            {
                Frame.Scenario.Set("SPECIALIZATION_ID", itemVM.As<SpecializationItemPart>().SpecializationDTO.Id);
                Frame.Scenario.Set("SPECIALIZATION_NAME", itemVM.As<SpecializationItemPart>().SpecializationDTO.Name);
            }
            else if (itemVM.Is<ConsultationGarvizaItemPart>())
            {
                // Consultation rows write only SPECIALIZATION_ID; SPECIALIZATION_NAME is not
                // written on this branch.
                Frame.Scenario.Set("SPECIALIZATION_ID", itemVM.As<ConsultationGarvizaItemPart>().ConsultationGarvizaDTO.Id);
            }

            // Complete runs for every clicked row, even one with neither part.
            Frame.Scenario.Complete(Frame);
        }

        protected override void LoadData(CancellationToken cancelationToken)
        {
            string sessionId = Frame.Scenario.GetSessionId();

            // Without a session id the indicator is not shown and no request is made.
            if (sessionId.IsNullOrEmpty())
            {
                return;
            }

            // The indicator is shown before the request starts; each overload hides it once its
            // task has finished.
            SolmeTix.Dispatcher.RunOnMainThread(() =>
            {
                Frame.LoadingIndicator.ShowIndicator();
            });

            string clinicId = Frame.Scenario.GetClinicId();

            switch (Frame.Scenario.GetMedServiceType())
            {
                case MedServiceType.Appointment:
                    // Appointment passes the scenario's consultation type, while HomeService below
                    // passes the enum's default value.
                    ShowSpecialization(cancelationToken, CoreContext.Api.GetAppointmentSpecializations(cancelationToken, sessionId, clinicId, Frame.Scenario.GetGarvizaConsultationType(), null));

                    break;
                case MedServiceType.CONSULTATION:
                    // Garviza rows come from a separate consultations call that also shows the
                    // price.
                    ShowSpecialization(cancelationToken);

                    break;
                case MedServiceType.HomeService:
                    ShowSpecialization(cancelationToken, CoreContext.Api.GetAppointmentSpecializations(cancelationToken, sessionId, clinicId, default(GarvizaConsultationType), null));

                    break;

                case MedServiceType.Waitlist:
                    // GetWaitlistPositions returns DoctorPositionDTO[], so this call resolves to
                    // the first overload.
                    ShowSpecialization(cancelationToken, CoreContext.Api.GetWaitlistPositions(cancelationToken, sessionId, clinicId));

                    break;
            }
        }

        /// <summary>
        /// Renders waitlist positions; each row shows only the name and carries the DTO in a
        /// SpecializationItemPart.
        /// </summary>
        private void ShowSpecialization(CancellationToken cancelationToken, System.Threading.Tasks.Task<DoctorPositionDTO[]> getSpecializations)
        {
            getSpecializations
                .OnFaultOnUI(Frame.HandleException)
                .OnCompletedOnUI(specializations =>
                {
                    Frame.Items.DataSource = specializations.Select(x =>
                        new TitleWithLabelItemVM(x.Name)
                            .WithPart(new SpecializationItemPart(x)))
                        .ToObservableCollection<ExtendedItemVM>();
                })
                .HideIndicator(Frame.LoadingIndicator);
        }

        /// <summary>
        /// Renders specializations for appointment and home service, with only the name as title.
        /// </summary>
        private void ShowSpecialization(CancellationToken cancelationToken, System.Threading.Tasks.Task<SpecializationDTO[]> getSpecializations)
        {
            getSpecializations
                .OnFaultOnUI(Frame.HandleException)
                .OnCompletedOnUI(specializations =>
                {
                    Frame.Items.DataSource = specializations.Select(x =>
                            new TitleWithLabelItemVM(x.Name)
                                .WithPart(new SpecializationItemPart(x)))
                        .ToObservableCollection<ExtendedItemVM>();
                })
                .HideIndicator(Frame.LoadingIndicator);
        }

        /// <summary>
        /// Reads the session id and clinic id from the scenario again instead of receiving them
        /// from LoadData.
        /// </summary>
        private void ShowSpecialization(CancellationToken cancelationToken)
        {
            CoreContext.Api.GetGarvizaConsultations(cancelationToken, Frame.Scenario.GetSessionId(), Frame.Scenario.GetClinicId(), Frame.Scenario.GetGarvizaConsultationType(), null)
                .OnFaultOnUI(Frame.HandleException)
                .OnCompletedOnUI(specializations =>
                {
                    // Each consultation row shows its price as the label and carries a
                    // ConsultationGarvizaItemPart, which OnItemClick handles separately.
                    Frame.Items.DataSource = specializations.Select(x =>
                            new TitleWithLabelItemVM(x.Name, x.Price)
                                .WithPart(new ConsultationGarvizaItemPart(x)))
                        .ToObservableCollection<ExtendedItemVM>();
                })
                .HideIndicator(Frame.LoadingIndicator);
        }
    }
}

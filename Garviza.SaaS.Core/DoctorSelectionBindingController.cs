/*
 * Lists doctors and stores the picked doctor's id, built name and position in the scenario before
 * completing the frame. LoadData first checks for an examination service in the scenario: if there
 * is one, its providers for the current clinic give the doctors without a request. Otherwise the
 * med service type selects an API call, and ShowDoctors renders the returned array on the UI
 * thread. The loading indicator is turned on on the main thread before either path and turned off
 * when it ends. Search matches against a row's title and label together.
 */
using System.Linq;
using System.Threading;
using SolmeTix.Extended.Core;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class DoctorSelectionBindingController : BaseSelectionController<DoctorSelectionPageVM>
    {
        protected override void Bind()
        {
            base.Bind();

            Frame.ChangeableTitle.Text = "Выберите врача";
            Frame.EmptyMessage.Text = "Нет доступных врачей";
        }

        protected override bool FilterItem(ExtendedItemVM itemVM, string searchWord)
        {
            var item = itemVM as TitleWithLabelItemVM;
            // Title and label are joined with no separator, so a word can match across the join,
            // for example the end of a name plus the start of a position; every row built here is
            // a TitleWithLabelItemVM.
            return (item.Title.Text + item.Label.Text).FastIgnoreCaseContains(searchWord);
        }

        protected override void OnItemClick(ExtendedItemVM itemVM)
        {
            DoctorDTO doctor = itemVM.As<DoctorItemPart>().DoctorDTO;
            // The three values are set before Complete so they are in the scenario when the frame
            // completes.
            Frame.Scenario.Set("DOCTOR_ID", doctor.Id);
            Frame.Scenario.Set("DOCTOR_NAME", doctor.BuildName());
            Frame.Scenario.Set("DOCTOR_POSITION", doctor.Position);

            Frame.Scenario.Complete(Frame);
        }

        protected override void LoadData(CancellationToken cancelationToken)
        {
            string sessionId = Frame.Scenario.GetSessionId();

            // Without a session id no request is made and the loading indicator is never shown.
            if (sessionId.IsNullOrEmpty())
            {
                return;
            }

            SolmeTix.Dispatcher.RunOnMainThread(() =>
            {
                Frame.LoadingIndicator.Exists = true;
            });

            ExaminationServiceDTO service = Frame.Scenario.GetExaminationService();
            string clinicId = Frame.Scenario.GetClinicId();

            // Examination path: only providers whose clinic id equals the scenario's clinic id
            // contribute; with two providers, one matching with three doctors, the list has three
            // rows.
            if (service != null)
            {
                var doctors = new System.Collections.Generic.List<ExtendedItemVM>();

                foreach (AvailableProviderDTO provider in service.AvailableProviders.Where(x => x.Clinic.Id == clinicId))
                {
                    doctors.AddRange(provider.Doctors.Select(doctor =>
                      new TitleWithLabelItemVM(doctor.BuildName(), doctor.Position)
                      .WithPart(new DoctorItemPart(doctor))));
                }

                // Here the rows are assigned directly rather than through a UI continuation as in
                // ShowDoctors.
                Frame.Items.DataSource = doctors.ToObservableCollection();

                SolmeTix.Dispatcher.RunOnMainThread(() =>
                {
                    Frame.LoadingIndicator.Exists = false;
                });

                return;
            }

            string specializationId = Frame.Scenario.GetSpecializationId();

            // Appointment and HomeService make the same call; med service types not listed here
            // make no request.
            switch (Frame.Scenario.GetMedServiceType())
            {
                case MedServiceType.Appointment:
                    ShowDoctors(CoreContext.Api.GetAppointmentDoctors(cancelationToken, sessionId, specializationId, null, null));

                    break;
                case MedServiceType.CONSULTATION:
                    ShowDoctors(CoreContext.Api.GetGarvizaDoctors(cancelationToken, sessionId, specializationId));

                    break;
                case MedServiceType.HomeService:
                    ShowDoctors(CoreContext.Api.GetAppointmentDoctors(cancelationToken, sessionId, specializationId, null, null));

                    break;

                case MedServiceType.Waitlist:
                    ShowDoctors(CoreContext.Api.GetWaitlistDoctors(cancelationToken, sessionId, specializationId));

                    break;
            }
        }

        /// <summary>
        /// Faults go to the frame's exception handler, a successful result replaces all rows, and
        /// the last continuation hides the loading indicator.
        /// </summary>
        private void ShowDoctors(System.Threading.Tasks.Task<DoctorDTO[]> getDoctors)
        {
            getDoctors
                .OnFaultOnUI(Frame.HandleException)
                .OnCompletedOnUI(doctors =>
                {
                    Frame.Items.DataSource = doctors.Select(x =>
                            new TitleWithLabelItemVM(x.BuildName(), x.Position)
                              .WithPart(new DoctorItemPart(x)))
                        .ToObservableCollection<ExtendedItemVM>();
                })
                .OnContinueOnUI(() =>
                {
                    Frame.LoadingIndicator.Exists = false;
                });
        }
    }
}

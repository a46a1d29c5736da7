/*
 * Fills a selection list with clinics and, when one is tapped, stores its id and name in the
 * scenario and then completes it. LoadData takes the clinics from the scenario's chosen
 * examination if there is one. Otherwise it sends an API request picked by medical service type
 * and passes the resulting task to ShowClinics. ShowClinics applies the outcome on the UI thread:
 * a fault goes to the frame's exception handler, and a result becomes list items. Each item
 * carries a ClinicItemPart holding its ClinicDTO, and OnItemClick reads the clicked clinic back
 * from that part.
 */
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.Extended.Core;
using SolmeTix.LazyProvider;
using System.Threading;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;
using System.Linq;

namespace Garviza.SaaS.Core
{
    public class ClinicSelectionBindingController : BaseSelectionController<ClinicSelectionPageVM>
    {
        protected override void Bind()
        {
            base.Bind();

            this.Frame.ChangeableTitle.Text = "Выберите медорганизацию";
            this.Frame.EmptyMessage.Text = "Нет доступных больниц";
        }

        /// <summary>
        /// Only works on items built in this file, because the As&lt;ClinicItemPart&gt;() lookups
        /// rely on every item carrying that part.
        /// </summary>
        protected override void OnItemClick(ExtendedItemVM itemVM)
        {
            // Clinic id and name are both stored before completing the scenario.
            this.Frame.Scenario.Set("CLINIC_ID", itemVM.As<ClinicItemPart>().ClinicDTO.Id);
            this.Frame.Scenario.Set("CLINIC_NAME", itemVM.As<ClinicItemPart>().ClinicDTO.Name);
            this.Frame.Scenario.Complete(this.Frame);
        }

        protected override void LoadData(CancellationToken cancelationToken)
        {
            // Without a session id, nothing loads and the list stays empty.
            if(this.Frame.Scenario.GetSessionId().IsNullOrEmpty())
            {
                return;
            }
            ExaminationServiceDTO examination = this.Frame.Scenario.GetExaminationService();

            // An already chosen examination supplies its own providers, and no request is sent.
            if (examination != null)
            {
                // Provider items use the same layout as the API path, with the clinic name as
                // title and its address as label, so clicks behave the same either way.
                this.Frame.Items.DataSource = examination.AvailableProviders
                    .Select(
                          x => new TitleWithLabelItemVM(x.Clinic.Name, x.Clinic.Address)
                          .WithPart(new ClinicItemPart(x.Clinic))).ToObservableCollection<ExtendedItemVM>();

                return;
            }

            // Hidden again by ShowClinics once the request ends, whether it succeeded or failed.
            this.Frame.LoadingIndicator.Exists = true;

            // All four values are read before the switch, but each request uses only some of them:
            // CONSULTATION sends insuranceId but not userId, and Waitlist sends userId but not
            // insuranceId.
            PayMethodType payMethod = this.Frame.Scenario.GetPayMethodType();
            var sessionId = this.Frame.Scenario.GetSessionId();
            var insuranceId = this.Frame.Scenario.GetInsuranceId();
            var userId = this.Frame.Scenario.GetUserId();


            // Other service types make no request, so the indicator shown above stays visible.
            switch (this.Frame.Scenario.GetMedServiceType())
            {
                case MedServiceType.Appointment:

                    this.ShowClinics(CoreContext.Api.GetAppointmentClinics(cancelationToken, sessionId, payMethod, userId, insuranceId));
                    break;

                case MedServiceType.CONSULTATION:
                    this.ShowClinics(CoreContext.Api.GetGarvizaClinics(cancelationToken, sessionId, payMethod, insuranceId));
                    break;

                case MedServiceType.HomeService:
                    // HomeService reuses the appointment request with no user or insurance filter.
                    this.ShowClinics(CoreContext.Api.GetAppointmentClinics(cancelationToken, sessionId, payMethod, null, null));
                    break;

                case MedServiceType.Waitlist:
                    this.ShowClinics(CoreContext.Api.GetWaitlistClinics(cancelationToken, sessionId, payMethod, userId));
                    break;
            }
        }

        private void ShowClinics(System.Threading.Tasks.Task<ClinicDTO[]> getClinics)
        {
            // The continuations are chained on the given task, so ShowClinics returns at once and
            // the list fills in later.
            getClinics
                .OnFaultOnUI(this.Frame.HandleException)
                .OnCompletedOnUI(
                    (ClinicDTO[] clinics) =>
                    {
                        // The whole DataSource is replaced, so a result drops any earlier items
                        // rather than adding to them, and an empty array shows the empty message
                        // set in Bind.
                        this.Frame.Items.DataSource = clinics
                        .Select(x => new TitleWithLabelItemVM(x.Name, x.Address)
                            .WithPart(new ClinicItemPart(x))).ToObservableCollection<ExtendedItemVM>();
                    })
                .OnContinueOnUI(() => this.Frame.LoadingIndicator.Exists = false);
        }
    }
}

/*
 * Lists the examination services available to the scenario's patient and completes with the chosen
 * one. LoadData builds a UserDTO from the scenario's patient, starts an examination with it, and
 * only then fetches the services, turning each into a row labelled as required or optional. The
 * loading indicator follows the whole chain. On click, the service id and name are stored, and the
 * complete ExaminationServiceDTO is passed on as JSON under "EXAMINATION_SERVICE".
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class ServiceSelectionBindingController : BaseSelectionController<ServiceSelectionPageVM>
    {
        protected override void Bind()
        {
            base.Bind();

            Frame.ChangeableTitle.Text = "Услуги медосмотра";
            Frame.EmptyMessage.Text = "Нет доступных услуг";
        }

        protected override void OnItemClick(ExtendedItemVM itemVM)
        {
            var examService = itemVM.As<ServiceItemPart>();
            Frame.Scenario.Set("SERVICE_ID", examService.ExaminationServiceDTO.Service.Id);
            Frame.Scenario.Set("SERVICE_NAME", examService.ExaminationServiceDTO.Service.Name);

            // The whole DTO is serialized to JSON, so later steps get the service together with
            // its other fields, not only the id and name stored above.
            Frame.Scenario.Complete(Frame, "EXAMINATION_SERVICE", examService.ExaminationServiceDTO.AsJson());
        }

        protected override void LoadData(CancellationToken cancelationToken)
        {
            string sessionId = Frame.Scenario.GetSessionId();

            // Without a session id neither InitExamination nor the services request is made.
            if (sessionId.IsNullOrEmpty())
            {
                return;
            }

            var currentPatientSO = Frame.Scenario.GetPatient();

            // The patient's scenario fields are copied into the user DTO that InitExamination
            // needs; the OMS number is wrapped in its own OmsDTO.
            var user = new UserDTO()
            {
                BirthDate = currentPatientSO.BirthdayDate,
                Oms = new OmsDTO { Number = currentPatientSO.OmsNumber },
                FirstName = currentPatientSO.FirstName,
                LastName = currentPatientSO.LastName,
                MiddleName = currentPatientSO.MiddleName,
                Phone = currentPatientSO.Phone,
                Sex = currentPatientSO.SexEnum,
                Snils = currentPatientSO.Snils,
            };

            // Services are requested only after InitExamination succeeds; if it fails, its fault
            // goes to the frame's exception handler, as the continuation is then cancelled.
            CoreContext.Api.InitExamination(cancelationToken, sessionId, user, null)
                    .OnFaultOnUI(Frame.HandleException)
                    .ContinueWith(task => CoreContext.Api.GetExaminationServices(cancelationToken, sessionId, null), cancelationToken, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext())
                    .Unwrap().InflateListFrame(Frame.Items, spec => spec.Services.Select(x =>
               new TitleWithLabelItemVM(x.Service.Name, x.Required ? "Обязательно" : "Не обязательно")
                     .WithPart(new ServiceItemPart(x))))
                    .OnFaultOnUI(Frame.HandleException)
                    .AttachIndicator(Frame.LoadingIndicator);
        }
    }
}

/*
 * Builds the confirmation page for a medical service being booked and, on confirm, sends the
 * create call that matches the scenario's service type. Bind sets the loading text and title,
 * wires the confirm command, derives a heading label, doctor labels and an address string from
 * Frame.Scenario, then fills Items with a row set chosen by service type. ConfirmAppointment reads
 * the identifiers from the same scenario and branches on the type again. Appointments,
 * consultations and examinations go through CompleteServiceCreation, which caches the returned
 * service, publishes its status and returns to root. Doctor requests show a notice and return to
 * root, and waiting-list entries complete the scenario.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolmeTix;
using SolmeTix.Extended.Core;
using Scenario = SolmeTix.Extended.Core.Scenario;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    /// <summary>
    /// Builds the summary rows for the pending service and sends the matching create request on
    /// confirm.
    /// </summary>
    public class ServiceConfirmBindingController : FrameController<ServiceConfirmPageVM>
    {
        /// <summary>
        /// Every value shown is read from Frame.Scenario once, at bind time, and stored as plain
        /// strings in new row objects, so later scenario changes do not update the rows.
        /// </summary>
        protected override void Bind()
        {
            // This message belongs to the loading indicator that CompleteServiceCreation shows
            // while a create request runs.
            Frame.LoadingIndicator.Message.Text = "Запись выполняется...";
            Frame.ChangeableTitle.Text = "Подтверждение";

            // The handler reads the scenario again when it runs, not the values captured below, so
            // it sends whatever the scenario holds at confirm time.
            Frame.ConfirmAppointment.Execute = ConfirmAppointment;

            // Fallback label for any service type not listed below.
            string serviceTypeName = "Услуга";
            // This switch only chooses the heading text for the icon row; the switch further down
            // chooses which rows exist. An unlisted type keeps the fallback label, but that switch
            // has no default either, so such a type gets no rows at all.
            switch (Frame.Scenario.GetMedServiceType())
            {
                case MedServiceType.Appointment:
                    serviceTypeName = "Запись на прием";
                    break;

                case MedServiceType.CONSULTATION:
                    serviceTypeName = "Телемедицинская консультация";
                    break;

                case MedServiceType.DOCTOR_REQUEST:
                    serviceTypeName = "Вызов врача";
                    break;

                case MedServiceType.EXAMINATION:
                    serviceTypeName = "Запись на профосмотр";
                    break;

                case MedServiceType.Waitlist:
                    serviceTypeName = "Запись в лист ожидания";
                    break;
            }
            // Null specialization or doctor means none was chosen, shown as generic labels.
            var specializationName = Frame.Scenario.GetSpecializationName() ?? "Врач";
            var doctorName = Frame.Scenario.GetDoctorName() ?? "Любой доктор";

            // Only the doctor-request rows use addressString. For example, an address with City
            // "A" and every other part null gives "г. A, ул. , д. , кв. ".
            var address = Frame.Scenario.GetAddress();
            // Each missing address part becomes empty text, so a null address still yields the
            // fixed prefixes.
            var addressString = $"г. {address?.City}, ул. {address?.Street}, д. {address?.House}, кв. {address?.Apartment}";

            // This reads the same scenario value as the first switch; it is kept in type because
            // the icon row also receives the enum itself.
            var type = Frame.Scenario.GetMedServiceType();

            // Each service type has its own row set; an unlisted type leaves Items unchanged.
            switch (type)
            {
                // Appointment rows, in order: heading with icon, specialization with doctor,
                // patient, clinic, then the date in the culture's full date and short time pattern
                // ("f").
                case MedServiceType.Appointment:
                    var patientName = Frame.Scenario.GetPatient().BuildName();
                    var clinic = Frame.Scenario.GetClinicName().ToDashIfNull();
                    // A missing schedule date falls back to DateTime.MinValue before conversion to
                    // local time.
                    var date = (Frame.Scenario.GetScheduleDate() ?? DateTime.MinValue).ToLocalTime().ToString("f");
                    // Each case replaces DataSource with a whole new observable collection instead
                    // of editing existing rows.
                    Frame.Items.DataSource = new List<ExtendedItemVM>
                    {
                        new TitleWithIconItemVM(serviceTypeName, type),
                        new TitleWithLabelItemVM(specializationName, doctorName, true),
                        new TitleWithLabelItemVM("Пациент", patientName, true),
                        new TitleWithLabelItemVM("Медорганизация", clinic, true),
                        new TitleWithLabelItemVM("Дата и время приема", date, true),
                    }.ToObservableCollection();
                    break;
                // A consultation shows the same five rows as an appointment; only the title of the
                // last row differs.
                case MedServiceType.CONSULTATION:
                    var patientNameLabel = Frame.Scenario.GetPatient().BuildName();
                    var clinicNameLabel = Frame.Scenario.GetClinicName().ToDashIfNull();
                    var scheduleDateLabel = (Frame.Scenario.GetScheduleDate() ?? DateTime.MinValue).ToLocalTime().ToString("f");
                    Frame.Items.DataSource = new List<ExtendedItemVM>
                    {
                        new TitleWithIconItemVM(serviceTypeName, type),
                        new TitleWithLabelItemVM(specializationName, doctorName, true),
                        new TitleWithLabelItemVM("Пациент", patientNameLabel, true),
                        new TitleWithLabelItemVM("Медорганизация", clinicNameLabel, true),
                        new TitleWithLabelItemVM("Время консультации", scheduleDateLabel, true),
                    }.ToObservableCollection();
                    break;
                case MedServiceType.DOCTOR_REQUEST:
                    // Home visits additionally show the address row built above.
                    var doctorRequestPatientName = Frame.Scenario.GetPatient().BuildName();
                    var doctorRequestClinicName = Frame.Scenario.GetClinicName().ToDashIfNull();
                    var doctorRequestDate = (Frame.Scenario.GetScheduleDate() ?? DateTime.MinValue).ToLocalTime().ToString("f");
                    Frame.Items.DataSource = new List<ExtendedItemVM>
                    {
                        new TitleWithIconItemVM(serviceTypeName, type),
                        new TitleWithLabelItemVM(specializationName, doctorName, true),
                        new TitleWithLabelItemVM("Пациент", doctorRequestPatientName, true),
                        new TitleWithLabelItemVM("Медорганизация", doctorRequestClinicName, true),
                        new TitleWithLabelItemVM("Адрес", addressString, true),
                        new TitleWithLabelItemVM("Дата", doctorRequestDate, true),
                    }.ToObservableCollection();
                    break;
                // An examination shows the same five rows as an appointment, with the date row
                // titled "Дата".
                case MedServiceType.EXAMINATION:
                    var examinationPatientName = Frame.Scenario.GetPatient().BuildName();
                    var examinationClinicName = Frame.Scenario.GetClinicName().ToDashIfNull();
                    var examinationDate = (Frame.Scenario.GetScheduleDate() ?? DateTime.MinValue).ToLocalTime().ToString("f");
                    Frame.Items.DataSource = new List<ExtendedItemVM>
                    {
                        new TitleWithIconItemVM(serviceTypeName, type),
                        new TitleWithLabelItemVM(specializationName, doctorName, true),
                        new TitleWithLabelItemVM("Пациент", examinationPatientName, true),
                        new TitleWithLabelItemVM("Медорганизация", examinationClinicName, true),
                        new TitleWithLabelItemVM("Дата", examinationDate, true),
                    }.ToObservableCollection();
                    break;
                // The waiting list has no clinic or single date; it shows four rows, and the
                // wanted date range and time range share one row.
                case MedServiceType.Waitlist:
                    var waitlistPatientName = Frame.Scenario.GetPatient().BuildName();
                    var startDate = Frame.Scenario.GetStartDate();
                    var endDate = Frame.Scenario.GetEndDate();
                    var startTime = Frame.Scenario.GetStartTime();
                    var endTime = Frame.Scenario.GetEndTime();

                    // A null start date or time is shown as "any"; the end values are read only
                    // when the start is present.
                    var datesInfo = startDate == null ? "Любая дата" : $"С {startDate?.ToLocalTime().ToString("d")} по {endDate?.ToLocalTime().ToString("d")}";
                    // The end value is not checked on its own. For example, if startTime is set
                    // and endTime is null, this gives "С 10:00 до " with nothing after "до"; the
                    // date text behaves the same way.
                    var timesInfo = startTime == null ? "Любое время" : $"С {startTime?.ToLocalTime().ToString("t")} до {endTime?.ToLocalTime().ToString("t")}";

                    // When start date and start time are both null, the last row reads "Любая
                    // дата, Любое время".
                    Frame.Items.DataSource = new List<ExtendedItemVM>
                    {
                        new TitleWithIconItemVM(serviceTypeName, type),
                        new TitleWithLabelItemVM(specializationName, doctorName, true),
                        new TitleWithLabelItemVM("Пациент", waitlistPatientName, true),
                        new TitleWithLabelItemVM("Время приема", $"{datesInfo}, {timesInfo}", true),
                    }.ToObservableCollection();
                    break;
            }
        }

        /// <summary>
        /// All identifiers are read up front; each service type uses only the subset its API call
        /// needs.
        /// </summary>
        private void ConfirmAppointment()
        {
            // The same token goes to every API call below and is also handed to
            // CompleteServiceCreation.
            var token = RecreateToken();
            var sessionId = Frame.Scenario.GetSessionId();
            var clinicId = Frame.Scenario.GetClinicId();
            var scheudleId = Frame.Scenario.GetScheduleId();
            var userId = Frame.Scenario.GetUserId();
            var doctorId = Frame.Scenario.GetDoctorId();
            var serviceId = Frame.Scenario.GetServiceId();
            var slotId = Frame.Scenario.GetSlotId();
            // A missing date is sent as DateTime.MinValue; only the examination request uses it.
            DateTime scheduleDateTime = Frame.Scenario.GetScheduleDate() ?? DateTime.MinValue;
            
            // The type is read again here, so the request sent follows the scenario at confirm
            // time. An unlisted type matches no case and does nothing.
            switch (Frame.Scenario.GetMedServiceType())
            {
                // Appointment and consultation pass the same four arguments (token, session,
                // schedule, user); they differ only in the API method called.
                case MedServiceType.Appointment:
                    var requestAppointment = CoreContext.Api.CreateAppointment(token,
                                                                               sessionId,
                                                                               scheudleId,
                                                                               userId);
                    CompleteServiceCreation(requestAppointment, token);
                    break;

                case MedServiceType.CONSULTATION:
                    var requestConsultation = CoreContext.Api.CreateGarvizaConsultation(token,
                                                                                        sessionId,
                                                                                        scheudleId,
                                                                                        userId);
                    CompleteServiceCreation(requestConsultation, token);
                    break;
                case MedServiceType.EXAMINATION:
                    // Examination is the only branch that sends the clinic, doctor and service ids
                    // and the schedule date.
                    var requestExamination = CoreContext.Api.CreateExamination(token,
                                                                               sessionId,
                                                                               clinicId,
                                                                               doctorId,
                                                                               serviceId,
                                                                               scheudleId,
                                                                               scheduleDateTime);
                    CompleteServiceCreation(requestExamination, token);
                    break;
                // This is the only branch that sends slotId. It does not switch on the loading
                // indicator the way CompleteServiceCreation does.
                case MedServiceType.DOCTOR_REQUEST:
                    // A doctor request returns no service to cache, so it shows a notice, asks the
                    // services list to open, then returns to root.
                    CoreContext
                        .Api
                        .PostDoctorRequest(token, sessionId, slotId)
                        .OnFaultOnUI(Frame.HandleException)
                        .OnCompletedOnUI(x => Frame
                                            .SimpleInteractions
                                            .ShowFastNotification("Запрос на вызов врача отправлен!")
                                            .WaitForResult()
                                            .OnCompletedOnUI(y =>
                                            {
                                                // This runs only after the notification's result
                                                // arrives, so the services list is requested and
                                                // root is shown after the user has seen the notice.
                                                GlobalMessageBus.Publish(new OpenServicesGlobalMessage());
                                                Frame.GetDefaultNavigationManager().GoBackToRoot();
                                            }));
                    break;

                // No API call is made and no indicator is shown for this type.
                case MedServiceType.Waitlist:
                    // The waiting-list entry is not posted here; completing the scenario hands the
                    // result back to its caller.
                    Frame.Scenario.Complete(Frame);
                    break;
            }

        }


        /// <summary>
        /// Shared completion for requests that return a created service: cache it, broadcast its
        /// status, return to root.
        /// </summary>
        private void CompleteServiceCreation(Task<MedServiceDTO> requestToCreate, System.Threading.CancellationToken token)
        {
            // Shown explicitly because this path does not use AttachIndicator; the continuation
            // hides it on success and on fault.
            Dispatcher.RunOnMainThread(() => Frame.LoadingIndicator.Exists = true);
            // A fault goes to Frame.HandleException and skips the success callback. OnContinueOnUI
            // runs in both cases, so the indicator switched on above is always turned off again.
            requestToCreate.
                OnFaultOnUI(Frame.HandleException).
                OnCompletedOnUI(service =>
                {
                    // The steps run in this order: cache the service, publish a message holding
                    // only its Id and Status, then navigate to root.
                    service.UpdateLazyProvider();
                    GlobalMessageBus.Publish(new MedServiceGlobalMessage { ServiceId = service.Id, Status = service.Status });
                    Frame.GetDefaultNavigationManager().GoBackToRoot();
                }).
            OnContinueOnUI(() => Frame.LoadingIndicator.Exists = false);
        }
    }
}

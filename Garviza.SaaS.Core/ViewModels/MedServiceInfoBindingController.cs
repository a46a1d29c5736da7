/*
 * Shows the details of one medical service and lets the user who created it cancel it. Bind loads
 * the service from the lazy provider by Frame.AppointmentId. It then sets the page title from the
 * service type, fills the item list with rows chosen by that type, and sets whether the cancel
 * button is shown and whether it is wired or disabled. CancelAppointment asks for confirmation,
 * deletes the service through the API, publishes a cancelled-status message on the global message
 * bus and navigates back.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class MedServiceInfoBindingController
        : FrameController<MedServiceInfoPageVM>
    {
        protected override void Bind()
        {
            var service = CoreContext.LazyProvider.GetObject<MedServiceLOM>(Frame.AppointmentId);
            // The loading indicator's message is prepared here for the cancel flow; the indicator
            // itself is shown only in CancelAppointment.
            Frame.LoadingIndicator.Message.Text = "Запись отменяется...";

            // A type not matched below keeps this generic caption as the title.
            var type = "Услуга";
            switch (service.Type)
            {
                case MedServiceType.CONSULTATION: type = "Телемедицинская консультация"; break;
                case MedServiceType.Appointment: type = "Запись на прием"; break;
                case MedServiceType.DOCTOR_REQUEST: type = "Вызов врача"; break;
                case MedServiceType.EXAMINATION: type = "Запись на профосмотр"; break;
                case MedServiceType.Waitlist: type = "Запись в лист ожидания"; break;
            }
            Frame.ChangeableTitle.Text = type;

            // Only the user who created the service gets the cancel handler; anyone else sees the
            // button disabled.
            if (service.CreatedBy == CoreContext.SessionService.Data.Id)
            {
                Frame.CancelAppointment.Execute = CancelAppointment;
            }
            else
            {
                Frame.CancelAppointment.SetState(FrameState.Disabled);
            }

            // A service with no doctor gets placeholder position and name labels instead of the
            // doctor's data.
            var position = service.Doctor.IsNull() ? "Врач" : service.Doctor.Position;
            var doctor = service.Doctor.IsNull() ? "Любой доктор" : service.Doctor.BuildName();
            var address = service.Address;
            // Every type gets an icon row, a doctor row and a patient row. Appointment,
            // consultation and examination add the clinic, while a doctor request shows the
            // address instead. Dates are converted to local time and formatted with "f" (long
            // date, short time). A type outside these five cases leaves the list unset.
            switch (service.Type)
            {
                case MedServiceType.Appointment:
                    Frame.Items.DataSource = new ExtendedItemVM[]
                    {
                        new TitleWithIconItemVM(type, service.Type),
                        new TitleWithLabelItemVM(position, doctor),
                        new TitleWithLabelItemVM("Пациент", service.Patient.BuildName()),
                        new TitleWithLabelItemVM("Больница", service.Clinic?.Name),
                        new TitleWithLabelItemVM("Дата и время приема", service.ScheduleDate.Value.ToLocalTime().ToString("f")),
                    }
                    .ToObservableCollection();
                    break;
                case MedServiceType.CONSULTATION:
                    Frame.Items.DataSource = new ExtendedItemVM[]
                    {
                        new TitleWithIconItemVM(type, service.Type),
                        new TitleWithLabelItemVM(position, doctor),
                        new TitleWithLabelItemVM("Пациент", service.Patient.BuildName()),
                        new TitleWithLabelItemVM("Больница", service.Clinic?.Name),
                        new TitleWithLabelItemVM("Время консультации", service.ScheduleDate.Value.ToLocalTime().ToString("f"))
                    }
                    .ToObservableCollection();
                    break;
                case MedServiceType.DOCTOR_REQUEST:
                    Frame.Items.DataSource = new ExtendedItemVM[]
                    {
                        new TitleWithIconItemVM(type, service.Type),
                        new TitleWithLabelItemVM(position, doctor),
                        new TitleWithLabelItemVM("Пациент", service.Patient.BuildName()),
                        new TitleWithLabelItemVM("Адрес", address),
                        new TitleWithLabelItemVM("Дата", service.ScheduleDate.Value.ToLocalTime().ToString("f")),
                    }
                    .ToObservableCollection();
                    break;
                case MedServiceType.EXAMINATION:
                    Frame.Items.DataSource = new ExtendedItemVM[]
                    {
                        new TitleWithIconItemVM(type, service.Type),
                        new TitleWithLabelItemVM(position, doctor),
                        new TitleWithLabelItemVM("Пациент", service.Patient.BuildName()),
                        new TitleWithLabelItemVM("Больница", service.Clinic?.Name),
                        new TitleWithLabelItemVM("Дата", service.ScheduleDate.Value.ToLocalTime().ToString("f")),
                    }
                    .ToObservableCollection();
                    break;
                case MedServiceType.Waitlist:
                    // Waitlist entries carry a schedule range instead of a single date. With
                    // StartDate set, the dates read as a from–to range in short date format;
                    // without it they read as any date. An empty StartTime gives an any-time text,
                    // otherwise a from–to time range. The two parts are joined with a comma, and a
                    // missing schedule gives an unknown text.
                    string dateText;
                    if (service.Schedule != null)
                    {
                        var datesText = service.Schedule.StartDate.HasValue ? string.Format("С {0} по {1}", service.Schedule.StartDate?.ToLocalTime().ToString("d"), service.Schedule.EndDate?.ToLocalTime().ToString("d")) : "Любая дата";
                        var timesText = service.Schedule.StartTime.IsNullOrEmpty() ? "Любое время" : string.Format("С {0} до {1}", service.Schedule.StartTime, service.Schedule.EndTime);
                        dateText = $"{datesText}, {timesText}";
                    }
                    else
                    {
                        dateText = "Неизвестно";
                    }

                        Frame.Items.DataSource = new ExtendedItemVM[]
                        {
                        new TitleWithIconItemVM(type, service.Type),
                        new TitleWithLabelItemVM(position, doctor),
                        new TitleWithLabelItemVM("Пациент", service.Patient.BuildName()),
                        new TitleWithLabelItemVM("Время приема", dateText)
                        }
                        .ToObservableCollection();
                    break;
            }

            // Finished or cancelled services hide the button. Any other status shows it, enabled
            // for the creator only.
            if (service.Status == MedServiceStatus.COMPLETED || service.Status == MedServiceStatus.CANCELLED)
            {
                Frame.CancelAppointment.Hide();
            }
            else
            {
                Frame.CancelAppointment.SetHidden(false);
            }
        }

        /// <summary>
        /// A Yes answer shows the indicator and deletes the service using a fresh token. On
        /// success, a message carrying the service id and CANCELLED status is published before
        /// navigating back, and OnContinueOnUI hides the indicator again. Any other answer does
        /// nothing.
        /// </summary>
        private void CancelAppointment()
        {
            Frame.SimpleInteractions.AskUser("Вы уверены, что хотите отменить запись?", null, "Нет", "Да")
                .WaitForResult()
                .OnCompletedOnUI(result =>
                {
                    if (result == NotificationResult.Yes)
                    {
                        Dispatcher.RunOnMainThread(() =>
                        {
                            Frame.LoadingIndicator.Exists = true;
                        });

                        CoreContext.Api.DeleteServices(RecreateToken(), Frame.AppointmentId)
                            .OnCompletedOnUI(() =>
                            {
                                GlobalMessageBus.Publish(new MedServiceGlobalMessage()
                                {
                                    ServiceId = Frame.AppointmentId,
                                    Status = MedServiceStatus.CANCELLED
                                });
                                Frame.GetDefaultNavigationManager().GoBack();
                            })
                            .OnContinueOnUI(() =>
                            {
                                Frame.LoadingIndicator.Exists = false;
                            });
                    }
                });
        }
    }
}

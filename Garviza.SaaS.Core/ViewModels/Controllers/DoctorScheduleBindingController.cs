/*
 * Shows the free appointment slots for the doctor chosen in the current scenario and hands the
 * picked slot back to that scenario. Bind wires the click handler, starts LoadData with a fresh
 * token and fills the page's text fields and back command. LoadData reads ids from the scenario
 * and picks an API call by med service type, looking 30 days ahead. Each branch shows the loading
 * indicator first and feeds the result into the Schedules list, either through ShowScheduleDate or
 * an inline chain. ItemClick writes the slot's ids and date into the scenario, then either
 * completes the scenario or offers to open the services tab.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SolmeTix;
using SolmeTix.Extended.Core;
using Newtonsoft.Json;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
	public class DoctorScheduleBindingController : FrameController<DoctorSchedulePageVM>
	{
		protected override void Bind()
		{
			Frame.Schedules.ItemClick = ItemClick;
			// LoadData runs before the name fields are set and returns early without a session id,
			// so in that case the list is never filled.
			LoadData(RecreateToken());
			Frame.DoctorName.Text = Frame.Scenario.GetDoctorName();
			Frame.DoctorSpecialization.Text = Frame.Scenario.GetSpecializationName();
			Frame.EmptyMessage.Text = "Нет доступного времени";
			Frame.GoBack.Execute = () => Frame.GetDefaultNavigationManager().GoBackToRoot();
			Frame.Schedules.AttachEmptySourceFrame(Frame.EmptyMessage);
		}

		public void ItemClick(ScheduleTimeItemVM itemVM)
		{
			var scheduleTimeItemPart = itemVM.As<ScheduleItemPart>();
			// The slot id is stored as a JSON string. Items from ShowScheduleDate and the district
			// branch carry a null SlotIdDTO, which Json.NET serializes as the text "null". Only
			// doctor-request items hold a real object, such as {"SlotId":…}.
			Frame.Scenario.Set("SLOT_ID", JsonConvert.SerializeObject(scheduleTimeItemPart.SlotIdDTO));
			Frame.Scenario.Set("SCHEDULE_ID", scheduleTimeItemPart.ScheduleDTO.Id);
			Frame.Scenario.Set("SCHEDULE_DATE", scheduleTimeItemPart.ScheduleDTO.ScheduleDate);
			// Schedule lookups and district consultations cannot be booked from here: the user is sent
			// to the services tab instead of completing the scenario.
			switch (Frame.Scenario.GetMedServiceType())
			{
				case MedServiceType.HomeService:
				case MedServiceType.DISTRICT_CONSULTATION:
					// Only a Yes answer publishes the message that switches tabs and returns to
					// the root page. On cancel the user stays on this page, and the values set
					// above remain in the scenario.
					Frame.SimpleInteractions.AskUser("Для записи на прием перейдите на вкладку Услуги", null, "Отмена", "Перейти")
					.WaitForResult()
					.OnCompletedOnUI(result =>
					{
						if (result == NotificationResult.Yes)
						{
							GlobalMessageBus.Publish(new OpenServicesGlobalMessage());
							Frame.GetDefaultNavigationManager().GoBackToRoot();
						}
					});
					break;
				default:
					// Completion relies on the SLOT_ID, SCHEDULE_ID and SCHEDULE_DATE values set
					// just above.
					Frame.Scenario.Complete(Frame);
					break;
			}
		}

		public void LoadData(CancellationToken cancelationToken)
		{
			var sessionId = Frame.Scenario.GetSessionId();

			// Without a session no request is made and the indicator is never shown.
			if (sessionId.IsNullOrEmpty())
				return;

			// The show is posted to the main thread. Each branch below hides the indicator again
			// when its chain ends, and the default branch hides it directly.
			Dispatcher.RunOnMainThread(() => Frame.LoadingIndicator.ShowIndicator());
			var doctorId = Frame.Scenario.GetDoctorId();
			var clinicId = Frame.Scenario.GetClinicId();
			var specializationId = Frame.Scenario.GetSpecializationId();
			var serviceId = Frame.Scenario.GetServiceId();
			var medServiceType = Frame.Scenario.GetMedServiceType();
			switch (medServiceType)
			{
				case MedServiceType.CONSULTATION:
					// The window runs from now to exactly 30 days later: a call at 10:00 on the
					// 1st of a 31-day month ends at 10:00 on the 31st. Appointment and HomeService
					// both use GetAppointmentSchedule.
					ShowScheduleDate(CoreContext.Api.GetGarvizaSchedule(cancelationToken, sessionId, doctorId,
						 DateTime.Now, DateTime.Now.Add(new TimeSpan(30, 0, 0, 0))), cancelationToken);
					break;
				case MedServiceType.Appointment:
					ShowScheduleDate(CoreContext.Api.GetAppointmentSchedule(cancelationToken, sessionId, doctorId,
						 DateTime.Now, DateTime.Now.Add(new TimeSpan(30, 0, 0, 0))), cancelationToken);
					break;
				case MedServiceType.HomeService:
					ShowScheduleDate(CoreContext.Api.GetAppointmentSchedule(cancelationToken, sessionId, doctorId,
						 DateTime.Now, DateTime.Now.Add(new TimeSpan(30, 0, 0, 0))), cancelationToken);
					break;
				case MedServiceType.DISTRICT_CONSULTATION:
					// District schedules take no session id; faults go to the frame's exception
					// handler, as for the other types.
					CoreContext.Api.GetDistrictsSchedule(cancelationToken, specializationId, doctorId, clinicId, DateTime.Now, DateTime.Now.Add(new TimeSpan(30, 0, 0, 0)))
									.OnFaultOnUI(Frame.HandleException).InflateListFrame(Frame.Schedules, x => new ScheduleTimeItemVM(x.ScheduleDate)
									.WithPart(new ScheduleItemPart(x, null))).HideIndicator(Frame.LoadingIndicator);
					break;
				case MedServiceType.DOCTOR_REQUEST:
					// The request is built from three sources: the applicant from the logged-in
					// session user, the address from the scenario (stored there as "ADDRESS" by
					// the address form), and the patient and reason from the scenario. The
					// patient's OmsNumber is wrapped in an OmsDTO.
					var appointment = new PosibleAppointmentRequestDTO();
					var user = CoreContext.SessionService.Data;
					appointment.Applicant = new ApplicantDTO { FirstName = user.FirstName, LastName = user.LastName, MiddleName = user.MiddleName, Phone = user.Phone, Snils = user.Snils, Email = user.Email };
					var address = Frame.Scenario.GetAddress();
					appointment.Address = new AddressDTO { Apartment = address.Apartment, City = address.City, House = address.House, Housing = address.Housing, Notes = address.Notes, Region = address.Region, Street = address.Street, Structure = address.Structure, Zip = address.Zip };
					var patient = Frame.Scenario.GetPatient();
					appointment.Patient = new PatientDTO { BirthdayDate = patient.BirthdayDate, FirstName = patient.FirstName, LastName = patient.LastName, MiddleName = patient.MiddleName, Oms = new OmsDTO { Number = patient.OmsNumber }, Phone = patient.Phone, SexEnum = patient.SexEnum, Snils = patient.Snils };
					appointment.Reason = Frame.Scenario.GetReason();
					// The schedule request needs the doctor id returned by the init call, so it
					// runs only after init completes; a failed init goes to the exception handler.
					var doctorRequestSchedule = CoreContext.Api.PostDoctorRequestInit(cancelationToken, sessionId, appointment)
						.OnFaultOnUI(Frame.HandleException)
						.ContinueWith(task => CoreContext.Api.GetDoctorRequestShedule(cancelationToken, sessionId, task.Result.Doctor.Id), cancelationToken, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Current)
						.Unwrap().OnFaultOnUI(Frame.HandleException);
					// Unlike the other branches, these items carry a SlotIdDTO built from each
					// returned Id, and the indicator is removed by setting Exists to false.
					doctorRequestSchedule.InflateListFrame(Frame.Schedules, timeAndID => new ScheduleTimeItemVM(timeAndID.ScheduleDate)
					.WithPart(new ScheduleItemPart(timeAndID, new SlotIdDTO { SlotId = timeAndID.Id })))
						.OnContinueOnUI(() => { Frame.LoadingIndicator.Exists = false; });
					break;
				case MedServiceType.EXAMINATION:
					ShowScheduleDate(CoreContext.Api.GetExaminationSchedule(cancelationToken, sessionId, clinicId, doctorId, serviceId,
						DateTime.Now, DateTime.Now.Add(new TimeSpan(30, 0, 0, 0))), cancelationToken);
					break;
				default:
					// Any service type not listed above gets no request; the indicator is hidden
					// and an error message is shown.
					Dispatcher.RunOnMainThread(() =>
					{
						Frame.LoadingIndicator.HideIndicator();
						Frame.SimpleInteractions.ShowError("Данный экран в стадии разработки");
					});
					break;
			}
		}

		/// <summary>
		/// Faults go to the frame's exception handler on the UI thread. Each returned DTO becomes a
		/// list item titled by its ScheduleDate, with a part holding the DTO and no slot id, and
		/// the indicator is hidden after the list is inflated.
		/// </summary>
		private void ShowScheduleDate(Task<DoctorScheduleShortDTO[]> getScheduleDate, CancellationToken cancelationToken)
		{
			getScheduleDate.OnFaultOnUI(Frame.HandleException).InflateListFrame(Frame.Schedules, x => new ScheduleTimeItemVM(x.ScheduleDate)
			.WithPart(new ScheduleItemPart(x, null))).HideIndicator(Frame.LoadingIndicator);
		}
	}
}

/*
 * Builds the doctor-appointment booking flow as one chain of steps, each a lambda that receives
 * the current frame and the shared scenario object. A step either shows a selection page with
 * NavParams.WaitResult or calls Complete, sometimes with a key and value such as CLINIC_ID. Later
 * steps read earlier choices back through getters like GetClinicId and GetSpecializationId, so the
 * order of the Then calls matters. Skip flags from singleChoicesSkip make some steps fetch data
 * from CoreContext.Api and pick automatically. Appointment-change mode bypasses several steps and
 * moves clinic selection after specialization, and the chain ends in CompletingServiceRecording.
 */
using SolmeTix;
using SolmeTix.DialogFrameModel;
using SolmeTix.Extended.Core;
using SolmeTix.Maps.Core;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Linq;
using System.Net.Http;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;
using Garviza.SaaS.Core.ViewModels.AnalyticClouds;

namespace Garviza.SaaS.Core {
	public static partial class Scenarios {

		/// <summary>
		/// The chain is started at once by Run. withRelative widens the allowed patient age from
		/// Adult to AnyAgeOrAdult, and appoinmentChange is passed on to the user-or-child scenario;
		/// features may be null.
		/// </summary>
		public static void Appointment(ExtendedPageVM pageVM, PayMethodSO[] payMethodsInfo, SingleChoiceScenario[] singleChoicesSkip, FeaturesDTO[] features = null, Boolean withRelative = false, bool appoinmentChange = false) {
			CreateSelectUserOrChildScenario(pageVM, withRelative ? UserAgeType.AnyAgeOrAdult : UserAgeType.Adult, payMethodsInfo, MedServiceType.Doctor, singleChoicesSkip, features, appoinmentChange: appoinmentChange)
				.Then((frame, scenario) => {
					PayMethodType paymethod = scenario.GetSelectedPayMethod();
					PatientDTO user = scenario.GetPatient();
					// Only the Agreement pay method needs an insurance choice. Any other method
					// completes the step with nothing stored, and OpenAndSaveDmsPage follows
					// either way.
					if (paymethod == PayMethodType.Agreement) {
						scenario.Show<InsuranceSelectionPageVM>(frame.GetDefaultNavigationManager(), NavParams.WaitResult);
					}
					else
						scenario.Complete(frame);
				}).Then((frame, scenario) => OpenAndSaveDmsPage(frame, scenario)).Then((frame, scenario) => {
					// In change mode clinic selection is deferred to the step after
					// specialization, so this step passes straight through.
					if (scenario.GetAppointmentChangeInfo()) {
						scenario.Complete(frame);
						return;
					}
					if (scenario.GetSkipSteps().Any(x => x == SingleChoiceScenario.GetClinics)) {
		// With the clinic step skipped, the first clinic returned is taken without a page; an
		// empty result shows an error and leaves the scenario on this step.
		System.CoreContext.Api.GetAppointmentClinics(scenario.Token, scenario.GetSessionId(), scenario.GetSelectedPayMethod(), scenario.GetInstanceId(), scenario.GetUserId(), scenario.GetInsuranceId(), UserType.Patient, AppSettings.CurrentRegion?.Name).OnCompletedOnUI(clinics => {
							var clinic = clinics.FirstOrDefault();
							if (clinic.IsNull())
								frame.SimpleInteractions.ShowError("Клиники не найдены");
							else
								scenario.Complete(frame, "CLINIC_ID", clinic.MoId);
						}).OnFaultOnUI(ex => frame.HandleException(ex)).AttachIndicator((frame as DefaultPageVM).LoadingIndicator);
						// Returning here keeps the clinic page from being shown on top of the
						// automatic pick.
						return;
					}
					scenario.Show<ClinicSelectionPageVM>(frame.GetDefaultNavigationManager(), NavParams.WaitResult);
				}).Then((frame, scenario) => {
					// Only in change mode are clinics requested here, without insurance id or
					// region, and the result is ignored. The step completes once the call
					// succeeds, while a fault goes to HandleException and does not complete.
					if (!scenario.GetAppointmentChangeInfo()) {
						scenario.Complete(frame);
						return;
					}
		System.CoreContext.Api.GetAppointmentClinics(scenario.Token, scenario.GetSessionId(), scenario.GetSelectedPayMethod(), scenario.GetInstanceId(), scenario.GetUserId(), null, UserType.Patient).OnCompletedOnUI(x => {
			scenario.Complete(frame);
		}).OnFaultOnUI(ex => frame.HandleException(ex)).AttachIndicator((frame as DefaultPageVM).LoadingIndicator);
				}).Then((frame, scenario) => {
					if (scenario.GetAppointmentChangeInfo()) {
						scenario.Complete(frame);
						return;
					}		
					// The server scenario list decides whether the department and schedule-type
					// steps apply. A null list means neither is needed, and each such step
					// completes with nothing stored.
					var scenarios = scenario.GetServerScenarios();
					if (scenarios == null) {
						scenario.Complete(frame);
						return;
					}

					if (scenarios.Any(x => x == ScenarioType.Departments)) {
						// The department auto-pick is tied to the clinic skip flag, not to a
						// department flag of its own.
						if (scenario.GetSkipSteps().Any(x => x == SingleChoiceScenario.GetClinics)) {
							CoreContext.Api.GetAppointmentDepartments(scenario.Token, scenario.GetSessionId(), scenario.GetClinicId()).OnFaultOnUI(ex => frame.HandleException(ex)).OnCompletedOnUI(departments => {
								// Even with the step marked skipped, more than one department
								// shows the page, so three departments still need a user choice.
								// Exactly one is stored with its id, name and address, and none
								// shows an error and stops the chain.
								if (departments.Length > 1) {
									scenario.Show<DepartmentSelectionPageVM>(frame.GetDefaultNavigationManager(), NavParams.WaitResult);
								}
								else {
									DepartmentDTO department = departments.FirstOrDefault();
									if (department.IsNull()) {
										frame.SimpleInteractions.ShowError("Подразделения не найдены");
									}
									else {
										scenario.Set("DEPARTMENT_ID", department.Id);
										scenario.Set("DEPARTMENT_NAME", department.Name);
										scenario.Set("DEPARTMENT_ADDRESS", department.Address);
										scenario.Complete(frame);
									}
								}
							}).AttachIndicator((frame as DefaultPageVM).LoadingIndicator);
						} else
							scenario.Show<DepartmentSelectionPageVM>(frame.GetDefaultNavigationManager(), NavParams.WaitResult);
					}
					else
						scenario.Complete(frame);
					}).Then((frame, scenario) => {
						var scenarios = scenario.GetServerScenarios();
						if (scenarios == null) {
							scenario.Complete(frame);
							return;
						}

						if (scenarios.Any(x => x == ScenarioType.ScheduleType)) {
							// Skipping the checkup-type step fixes the appointment type to
							// Offline, which the specialization request then reads through
							// GetAppointmentType.
							if (scenario.GetSkipSteps().Any(x => x == SingleChoiceScenario.GetCheckoupType)) {
								scenario.Complete(frame, "APPOINTMENT_TYPE", AppointmentType.Offline);
							}
							else
								scenario.Show<ConsultationTypeSelectionPageVM>(frame.GetDefaultNavigationManager(), NavParams.WaitResult);
						}
						else
							scenario.Complete(frame);
					}).Then((frame, scenario) => {
						// This step follows the same rule as departments: more than one
						// specialization shows the page, a single one is stored, and none shows an
						// error. clinic?.MoId passes null when no clinic DTO was selected.
						bool skipSpeciality = scenario.GetSkipSteps().Any(x => x == SingleChoiceScenario.GetSpecialization);
						var clinic = scenario.GetSelectedClinicDTO();
						if (skipSpeciality) {
							System.CoreContext.Api.GetAppointmentSpecializations(scenario.Token, scenario.GetSessionId(), scenario.GetClinicId(), scenario.GetDepartmentId(), scenario.GetAppointmentType(), scenario.GetInstanceId(), clinic?.MoId).OnFaultOnUI(ex => frame.HandleException(ex)).OnCompletedOnUI(specializations => {
								if (specializations.Length > 1) {
									scenario.Show<SpecializationSelectionPageVM>(frame.GetDefaultNavigationManager(), NavParams.WaitResult);
								}
								else {
									SpecializationDTO specialization = specializations.FirstOrDefault();
									if (specialization.IsNull()) {
										frame.SimpleInteractions.ShowError("Специализации не найдены");
									}
									else {										
										// The PRICE stored here is replaced at the doctor step
										// whenever a single doctor is picked automatically.
										scenario.Set("PRICE", specialization.Price);
										scenario.Set("SPECIALIZATION_ID", specialization.Id);
										scenario.Set("SPECIALIZATION_NAME", specialization.Name);
										scenario.Complete(frame);
									}
								}
							}).AttachIndicator((frame as DefaultPageVM).LoadingIndicator);
						} else
							scenario.Show<SpecializationSelectionPageVM>(frame.GetDefaultNavigationManager(), NavParams.WaitResult);
					}).Then((frame, scenario) => {
						// Change mode selects the clinic here, after specialization, sending the
						// specialization id in addition to the arguments of the earlier clinic
						// request.
						if (!scenario.GetAppointmentChangeInfo()) {
							scenario.Complete(frame);
							return;
						}
						if (scenario.GetSkipSteps().Any(x => x == SingleChoiceScenario.GetClinics)) {
		System.CoreContext.Api.GetAppointmentClinics(scenario.Token, scenario.GetSessionId(), scenario.GetSelectedPayMethod(), scenario.GetInstanceId(), scenario.GetUserId(), scenario.GetInsuranceId(), UserType.Patient, AppSettings.CurrentRegion?.Name, scenario.GetSpecializationId()).OnCompletedOnUI(clinics => {
							var clinic = clinics.FirstOrDefault();
							if (clinic.IsNull())
								frame.SimpleInteractions.ShowError("Клиники не найдены");
							else
								scenario.Complete(frame, "CLINIC_ID", clinic.MoId);
					}).OnFaultOnUI(ex => frame.HandleException(ex)).AttachIndicator((frame as DefaultPageVM).LoadingIndicator);
						}
						else
							scenario.Show<ClinicSelectionPageVM>(frame.GetDefaultNavigationManager(), NavParams.WaitResult);
					}).Then((frame, scenario) => {
						bool skipDoctor = scenario.GetSkipSteps().Any(x => x == SingleChoiceScenario.GetDoctor);
						// Outside change mode the doctor request gets an empty clinic id instead
						// of the selected one. In change mode it gets the clinic chosen in the
						// previous step.
						string rewriteClinicId = scenario.GetClinicId();
						bool appoinmentChange = scenario.GetAppointmentChangeInfo();
						if (skipDoctor) {
							CoreContext.Api.GetAppointmentDoctors(scenario.Token, scenario.GetSessionId(), scenario.GetInstanceId(), scenario.GetSpecializationId(), null, appoinmentChange ? rewriteClinicId : "").OnFaultOnUI(ex => frame.HandleException(ex)).OnCompletedOnUI(doctors => {
								// For example, two doctors show the selection page. A single
								// doctor is stored with price, id, full name and position, and the
								// step completes without a page.
								if (doctors.Length > 1) {
									scenario.Show<DoctorSelectionPageVM>(frame.GetDefaultNavigationManager(), NavParams.WaitResult);
								}
								else {
									// Zero doctors shows an error and stops the chain here.
									DoctorDTO doctor = doctors.FirstOrDefault();
									if (doctor.IsNull()) {
										frame.SimpleInteractions.ShowError("Врачи не найдены");
									}
									else {
										scenario.Set("PRICE", doctor.Price);
										scenario.Set("DOCTOR_ID", doctor.Id);
										scenario.Set("DOCTOR_NAME", doctor.BuildFullName());
										scenario.Set("DOCTOR_POSITION", doctor.Position);
										scenario.Complete(frame);
									}
								}
							}).AttachIndicator((frame as DefaultPageVM).LoadingIndicator);
						} else
						scenario.Show<DoctorSelectionPageVM>(frame.GetDefaultNavigationManager(), NavParams.WaitResult);
					}).Then((frame, scenario) => {
						// A null server scenario list falls back to the standard
						// DoctorSchedulePageVM, as does any list without SelectDateTimeCustom.
						ScenarioType[] serverScenarios = scenario.GetServerScenarios();
						if (serverScenarios.NotNull()) {
							if (serverScenarios.Any(x => x == ScenarioType.SelectDateTimeCustom)) {
								scenario.Show<CustomSchedulePageVM>(frame.GetDefaultNavigationManager(), NavParams.WaitResult);
							}
							else
								scenario.Show<DoctorSchedulePageVM>(frame.GetDefaultNavigationManager(), NavParams.WaitResult);
						}
						else
							scenario.Show<DoctorSchedulePageVM>(frame.GetDefaultNavigationManager(), NavParams.WaitResult);

					}).Then(CompletingServiceRecording).Run();
		}
	}
}

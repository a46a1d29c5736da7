/*
 * Builds the app's multi-step booking and profile flows as fluent Scenario chains. Each chain
 * seeds scenario values such as a fresh SESSION_ID, the service type and the allowed pay methods,
 * then shows pages in order; Run starts it. A Then lambda picks the next move: it shows a page, or
 * it calls Complete to go on to the next step. Most booking flows share a head built by
 * CreateSelectUserOrChildScenario, which picks the patient and pay method. OpenAndSaveOmsPage and
 * OpenAndSaveDmsPage run child scenarios that ask for a policy number only when one is missing,
 * then return to the parent. The last three methods edit one profile field and go back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolmeTix.Extended.Core;
using SolmeTix.Network.Core;
using Plugin.FilePicker.Abstractions;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public static class Scenarios
    {
        
        /// <summary>
        /// Starts its own session without patient or pay-method selection. It goes from a
        /// platform-specific address page to the clinic districts page, then ends on the doctor
        /// schedule page with no confirmation page.
        /// </summary>
        public static void District(ExtendedPageVM pageVM)
        {
            //Выбрали страницу выбора адреса 
            Scenario.InitWithValue(pageVM, "SESSION_ID", Guid.NewGuid().ToString()).
                ThenAddValue("MED_SERVICE_TYPE", MedServiceType.DISTRICT_CONSULTATION).
            ThenShowOfPlatformType<AddressSelectionPageVM>().ThenSelectAddress().
            ThenShow<ClinicDistrictsPageVM>().ThenShow<DoctorSchedulePageVM>().Run();
        }

        /// <summary>
        /// Uses the shared patient and pay-method head, then collects an address and a phone number
        /// before the reason page. It ends on the confirmation page.
        /// </summary>
        public static void DoctorRequest(ExtendedPageVM pageVM, PayMethodType payMethodTypes)
        {
            //Выбрали страницу выбора адреса
            //Пользователь попал страницу с причиной вызова врача 
            pageVM.CreateSelectUserOrChildScenario(payMethodTypes, UserAgeType.Adult | UserAgeType.Child).
            ThenAddValue("MED_SERVICE_TYPE", MedServiceType.DOCTOR_REQUEST).
            ThenShow<AddressSelectionPageVM>().ThenSelectAddress().
            ThenAddOrSelectPhone().
            ThenShow<AddReasonCallingDoctorPageVM>().ThenShow<DoctorSchedulePageVM>().
            ThenShow<ServiceConfirmPageVM>().
            Run();
        }

        public static void Appointment(ExtendedPageVM pageVM, PayMethodType payMethodTypes)
        {
            // When the pay method is DMS, the first lambda shows insurance selection.
            // OpenAndSaveDmsPage runs for every pay method; its own match step skips the DMS page
            // unless DMS is chosen and the policy is missing.
            pageVM.CreateSelectUserOrChildScenario(payMethodTypes, UserAgeType.Adult | UserAgeType.Child).
            ThenAddValue("MED_SERVICE_TYPE", MedServiceType.Appointment).
            Then((frame, scenario) => { if (scenario.GetPayMethodType() == PayMethodType.DMS)
            { scenario.Show<InsuranceSelectionPageVM>(frame.NavigationManager); }
            else { scenario.Complete(frame); } }).
            Then((frame, scenario) => Scenarios.OpenAndSaveDmsPage(frame, scenario)).ThenShow<ClinicSelectionPageVM>().
            ThenShow<ConsultationTypeSelectionPageVM>().ThenShow<SpecializationSelectionPageVM>().ThenShow<DoctorSelectionPageVM>().
            ThenShow<DoctorSchedulePageVM>().ThenShow<ServiceConfirmPageVM>().
            Run();
        }
          


        public static void DoctorSchedule(ExtendedPageVM pageVM)
        {
            // Like District, this starts a fresh session with no patient or pay-method selection,
            // tagged HomeService. It then walks clinic, specialization, doctor and schedule.
            Scenario.InitWithValue(pageVM, "SESSION_ID", Guid.NewGuid().ToString()).ThenAddValue("MED_SERVICE_TYPE", MedServiceType.HomeService).
            ThenShowOfPlatformType<ClinicSelectionPageVM>().ThenShow<SpecializationSelectionPageVM>().ThenShow<DoctorSelectionPageVM>().
            ThenShow<DoctorSchedulePageVM>().
            Run();
        }

        
        public static void Examination(ExtendedPageVM pageVM, PayMethodType payMethodTypes)
        {
            // Unlike the other booking flows, this one also offers OtherAdult. A DMS choice shows
            // insurance selection but never runs OpenAndSaveDmsPage, and the service is chosen
            // before the clinic.
            pageVM.CreateSelectUserOrChildScenario(payMethodTypes, UserAgeType.Adult | UserAgeType.OtherAdult | UserAgeType.Child).
            ThenAddValue("MED_SERVICE_TYPE", MedServiceType.EXAMINATION).
            Then((frame, scenario) => { if (scenario.GetPayMethodType() == PayMethodType.DMS)
            { scenario.Show<InsuranceSelectionPageVM>(frame.NavigationManager); }
            else { scenario.Complete(frame); } }).
            ThenShow<ServiceSelectionPageVM>().ThenShow<ClinicSelectionPageVM>().ThenShow<DoctorSelectionPageVM>().
            ThenShow<DoctorSchedulePageVM>().ThenShow<ServiceConfirmPageVM>().Run();
        }

        public static void Waitlist(ExtendedPageVM pageVM, PayMethodType payMethodTypes)
        {
            // Collects a waitlist request: patient, phone, clinic, specialization and doctor, then
            // a date preference and a time preference. The last step sends it to the server
            // instead of booking a slot.
            pageVM.CreateSelectUserOrChildScenario(payMethodTypes, UserAgeType.Adult | UserAgeType.Child).
            ThenAddValue("MED_SERVICE_TYPE", MedServiceType.Waitlist).
            ThenAddOrSelectPhone().
            ThenShow<ClinicSelectionPageVM>().ThenShow<SpecializationSelectionPageVM>().
            ThenShow<DoctorSelectionPageVM>().
            ThenShowWithParameter<DateRangeTypeSelectionPageVM>("Type", InputFormPageType.WaitList_Date).
            Then((frame, scenario) =>
            {
                // The value read here is the choice made on the date-range page shown just before.
                DateRangeType dateRangeTime = scenario.GetDateRangeTime();
                switch (dateRangeTime)
                {
                    // AnyDate, and any value not listed, skip the pickers. The weekday and date
                    // values read in the final step then stay as whatever the scenario already
                    // holds.
                    case DateRangeType.AnyDate:
                        scenario.Complete(frame);
                        break;
                    case DateRangeType.ChooseWeekdays:

                        scenario.Show<WeekdaysPickerPageVM>(frame.NavigationManager);
                        break;
                    case DateRangeType.InputDateTimeRange:
                        scenario.ShowInputFormPage(frame.NavigationManager, InputFormPageType.WaitList_Date);
                        break;
                    default:
                        scenario.Complete(frame);
                        break;

                }
            }).
            ThenShowWithParameter<DateRangeTypeSelectionPageVM>("Type", InputFormPageType.WaitList_Time, NavigationManagerType.Default, NavParams.Animated | NavParams.RemovePrevious).
            Then((frame, scenario) => { if (scenario.GetDateRangeTime() == DateRangeType.InputDateTimeRange)
            { scenario.ShowInputFormPage(frame.NavigationManager, InputFormPageType.WaitList_Time); }
            else { scenario.Complete(frame); } }).
            ThenShow<ServiceConfirmPageVM>().
            Then((frame, scenario) =>
            {
                // The schedule is built from the values left by whichever pickers actually ran.
                DoctorScheduleDTO doctorSchedule = new DoctorScheduleDTO()
                {
                    Weekdays = scenario.GetWeekdays(),
                    StartDate = scenario.GetStartDate(),
                    EndDate = scenario.GetEndDate(),
                    StartTimeValue = scenario.GetStartTime(),
                    EndTimeValue = scenario.GetEndTime()
                };
                CreateWaitlistDTO createWaitListData = new CreateWaitlistDTO
                {
                    ClinicId = scenario.GetClinicId(),
                    DoctorId = scenario.GetDoctorId(),
                    Phone = scenario.GetPatient()?.Phone,
                    SpecializationId = scenario.GetSpecializationId(),
                    ScheduleDate = doctorSchedule
                };
                // This runs after the confirmation page completes. On failure the exception is
                // handled on the frame, and the scenario is not completed.
                CoreContext.Api.CreateWaitlist(scenario.Token, scenario.GetSessionId(), createWaitListData, scenario.GetUserId()).
                OnFaultOnUI(ex =>
                {
                    ex.HandleException(frame);
                }).
            OnCompletedOnUI(x =>
            {
                // The user must dismiss the notification before the continuation runs.
                frame.SimpleInteractions.ShowFastNotification("Запрос на запись в лист ожидания отправлен.").WaitForResult().
                OnCompletedOnUI(y =>
            {
                // The message is published before navigation returns to the root page.
                SolmeTix.GlobalMessageBus.Publish(new OpenServicesGlobalMessage());
                frame.GetDefaultNavigationManager().GoBackToRoot(); 
            });
            }); 
                      
            }).Run();
        }

        public static void Garvizaicine(ExtendedPageVM pageVM, PayMethodType payMethodTypes)
        {
            // This chain matches Appointment step for step; only the MED_SERVICE_TYPE value
            // differs.
            pageVM.CreateSelectUserOrChildScenario(payMethodTypes, UserAgeType.Adult | UserAgeType.Child).
            ThenAddValue("MED_SERVICE_TYPE", MedServiceType.CONSULTATION).
            Then((frame, scenario) => { if (scenario.GetPayMethodType() == PayMethodType.DMS)
            { scenario.Show<InsuranceSelectionPageVM>(frame.NavigationManager); }
            else { scenario.Complete(frame); } }).
            Then((frame, scenario) => Scenarios.OpenAndSaveDmsPage(frame, scenario)).ThenShow<ClinicSelectionPageVM>().
            ThenShow<ConsultationTypeSelectionPageVM>().ThenShow<SpecializationSelectionPageVM>().ThenShow<DoctorSelectionPageVM>().
            ThenShow<DoctorSchedulePageVM>().ThenShow<ServiceConfirmPageVM>().
            Run();
        }

        public static void OpenAndSaveOmsPage(this ExtendedPageVM pageVM, Scenario parent)
        {
            // The child scenario is linked to the parent and to the frame that launched it. Its
            // match step decides whether the OMS page is needed, or whether control goes straight
            // back to the parent.
            Scenario.InitChild(parentScenario: parent, parentFrame: pageVM, match: (frame, scenario) =>
            {
                string userId = scenario.GetUserId();
                // A user object is looked up only when a user id is set. Otherwise user stays
                // null, and the child-policy check below is skipped.
                UserLOM user = userId.IsNullOrEmpty() ? null : CoreContext.LazyProvider.GetObject<UserLOM>(userId);

                UserAgeType ageType = scenario.GetUserAgeType();

                // For a known child with no OMS record, the error is shown and this branch neither
                // shows a page nor completes the step.
                if (ageType == UserAgeType.Child && !user.IsNull() && user.Oms.IsNull())
                {
                    frame.SimpleInteractions.ShowError("Номер полиса ОМС ребенка не найден. Добавьте его через Госуслуги", "Ошибка", "Ок");
                    return;
                }
                UserDTO sessionUser = CoreContext.SessionService.Data;
                // The OMS page is shown when the patient has no OMS number. It is also shown when
                // both the stored setting and the session user lack one. For example, a patient
                // holding a number still sees the page if PatientOms is empty and the session user
                // has no OMS.
                if ((scenario.GetPatient()?.OmsNumber).IsNullOrEmpty() || (string.IsNullOrEmpty(AppSettings.PatientOms) && (sessionUser?.Oms == null || string.IsNullOrEmpty(sessionUser.Oms.Number))))
                {
                    scenario.Show<AddOmsPageVM>(frame.NavigationManager);
                }
                else
                {
                    // Returning here skips the save step below, so nothing is written.
                    scenario.CompleteAndReturnToParent(frame);
                }
            }).Then((frame, scenario) =>
            {
                string omsNumber = scenario.GetOMS();
                
                // The entered number is saved in the setting and on the patient only. No server
                // update is sent here, unlike the DMS flow.
                AppSettings.PatientOms = omsNumber;
                scenario.Update<PatientSO>("PATIENT", x => x.OmsNumber = omsNumber);
                scenario.Complete(frame);
            }).ThenReturnToParent().Run();
        }
        public static void OpenAndSaveDmsPage(this ExtendedPageVM pageVM, Scenario parent)
        {
            Scenario.InitChild(parentScenario: parent, parentFrame: pageVM, match: (frame, scenario) =>
            {
                PayMethodType payMethod = scenario.GetPayMethodType();
                // With no session data the list is null, which counts as no saved policy.
                DmsNumber[] dmsNumbers = CoreContext.SessionService.Data?.Dms;
                var currentInsuranceId = scenario.GetInsuranceId();

                // The DMS page appears only when paying by DMS and no saved policy matches the
                // chosen insurance id.
                if (payMethod == PayMethodType.DMS && (dmsNumbers.IsNull() || !dmsNumbers.Any(x => x.InsuranceId == currentInsuranceId)))
                {
                    scenario.Show<AddDMSPageVM>(frame.NavigationManager);
                }
                else
                {
                    scenario.CompleteAndReturnToParent(frame);
                }
            }).Then((frame, scenario) =>
            {
                string insuranceId = scenario.GetInsuranceId();
                // The new policy pairs the insurance chosen earlier with the number entered on the
                // DMS page.
                DmsNumber dmsNumder = new DmsNumber()
                {
                    InsuranceId = insuranceId,
                    Number = scenario.GetDMS()
                };

                scenario.Update<PatientSO>("PATIENT", x => x.DmsNumber = dmsNumder);
               
                var dmsUpdateDTO = new UserUpdateDTO() 
                {
                    DMS = dmsNumder,
                };
                // The policy is sent to the server. Only after success are the cached user data
                // refreshed and the step completed; a failure leaves the step open.
                CoreContext.Api.UpdateUser(scenario.Token, CoreContext.SessionService.Data.Id, dmsUpdateDTO)
                    .OnFaultOnUI(ex => { ex.HandleException(frame); })
                    .OnCompletedOnUI(dto =>
                    {

                        DataHelper.UpdateUserData(dto);
                        scenario.Complete(frame);
                    });
            }).ThenReturnToParent().Run();
        }

        /// <summary>
        /// Returns the chain without running it, so callers can append their own steps and call
        /// Run. It stores the allowed pay methods, the allowed age types and a new session id, then
        /// shows the age-type selection page.
        /// </summary>
        private static Scenario CreateSelectUserOrChildScenario(this ExtendedPageVM pageVM, PayMethodType payMethodTypes, UserAgeType userAgeTypes)
        {
            return Scenario.InitWithValue(pageVM, "PAY_METHOD_TYPE", payMethodTypes).ThenAddValue("USER_AGE_TYPE_FOR_CHOICE", userAgeTypes).ThenAddValue("SESSION_ID", Guid.NewGuid().ToString()).
                ThenShow<UserAgeTypeSelectionPageVM>().Then((frame, scenario) =>
                {
                    UserAgeType userAgeType = scenario.GetUserAgeType();
                    // The switch matches single values. Any other value falls to default, which
                    // completes without setting a patient.
                    switch (userAgeType)
                    {
                        case UserAgeType.Adult:
                            // The patient is copied from the signed-in user. OmsNumber is null
                            // when that user has no OMS record.
                            UserDTO user = CoreContext.SessionService.Data;
                            PatientSO patient = new PatientSO()
                            {
                                FirstName = user.FirstName,
                                LastName = user.LastName,
                                MiddleName = user.MiddleName,
                                Phone = user.Phone,
                                Snils = user.Snils,
                                OmsNumber = user.Oms?.Number,
                                BirthdayDate = user.BirthDate,
                                SexEnum = user.Sex
                            };
                            scenario.Set("PATIENT", patient);
                            scenario.Complete(frame);
                            break;
                        case UserAgeType.OtherAdult:
                            // The personal data form receives the OtherAdult flag.
                            scenario.ShowWithParameter<FillPersonalDataPageVM>(frame.NavigationManager, "UserAgeTypeFlags", UserAgeType.OtherAdult);
                            break;
                        case UserAgeType.Child:
                            scenario.Show<ChildSelectionPageVM>(frame.NavigationManager);
                            break;
                        default:
                            scenario.Complete(frame);
                            break;
                    }
                }).
                ThenShow<PayMethodSelectionPageVM>().Then((frame, scenario) =>
                {
                    // Only OMS starts the OMS child scenario, and this scenario is passed as its
                    // parent. Every other pay method continues at once.
                    if (scenario.GetPayMethodType() == PayMethodType.OMS)
                    {
                        Scenarios.OpenAndSaveOmsPage(frame, scenario);
                    }
                    else
                    {
                        scenario.Complete(frame);
                    }
                });
        }
        public static void ShowAddPhonePage(ExtendedPageVM pageVM)
        {
            // Shows the phone page in a standalone session, with SetPersonalData set to true.
            Scenario.InitWithValue(pageVM, "SESSION_ID", Guid.NewGuid().ToString()).ThenShowWithParameter<AddTelephoneNumberPageVM>("SetPersonalData", true).Then((frame, scenario) =>
            {
                // The page's result is read from the stored setting, not from the scenario. A null
                // value sends no update.
                if (AppSettings.PatientTelephoneNumber != null)
                {
                    UserUpdateDTO userUpdateDTO = new UserUpdateDTO()
                    {
                        Phone = AppSettings.PatientTelephoneNumber
                    };
                    // After a successful update the cached user data are refreshed before the flow
                    // completes and ThenGoBack runs.
                    CoreContext.Api.UpdateUser(scenario.Token, CoreContext.SessionService.Data.Id, userUpdateDTO).
                        OnFaultOnUI(ex => { ex.HandleException(frame); }).
                        OnCompletedOnUI(dto =>
                        {
                            DataHelper.UpdateUserData(dto);
                            scenario.Complete(frame);
                        });
                }
                else { scenario.Complete(frame); }
            }).ThenGoBack().Run();
        }

        public static void ShowOMSPage(ExtendedPageVM pageVM)
        {
            Scenario.InitWithValue(pageVM, "SESSION_ID", Guid.NewGuid().ToString()).ThenShowWithParameter<AddOmsPageVM>("NextCommandBlue", "Подтвердить")
                .Then((frame, scenario) =>
                {
                    // This flow reads the number from the scenario, not from settings. An empty
                    // number skips the server call and goes back.
                    string omsNumber = scenario.GetOMS();
                    if (!string.IsNullOrEmpty(omsNumber))
                    {
                        UserUpdateDTO userUpdateDTO = new UserUpdateDTO() { OMS = new OmsDTO() { Number = omsNumber } };
                        CoreContext.Api.UpdateUser(scenario.Token, CoreContext.SessionService.Data.Id, userUpdateDTO).
                        OnFaultOnUI(ex => { ex.HandleException(frame); }).
                        OnCompletedOnUI(dto =>
                        {
                            DataHelper.UpdateUserData(dto);
                            scenario.Complete(frame);
                        });
                    }
                    else { scenario.Complete(frame); }
                }).ThenGoBack().Run();
        }

        public static void ShowAddressPage(ExtendedPageVM pageVM)
        {
            // Opens the input form in its address mode, with preset data and SetPersonalData both
            // on.
            Scenario.InitWithValue(pageVM, "SESSION_ID", Guid.NewGuid().ToString()).ThenShowWithParameters<InputFormPageVM>(new Dictionary<string, object>
            {
                {
                    "Type",
                    InputFormPageType.Address_Doctor_Request
                },
                {
                    "PresetData",
                    true
                },
                {
                    "SetPersonalData",
                    true
                }
            }).Then((frame, scenario) =>
            {
                // As in ShowAddPhonePage, the result comes from the stored setting. Null completes
                // without a server call.
                if (AppSettings.PatientAddress != null)
                {
                    UserUpdateDTO userUpdateDTO = new UserUpdateDTO()
                    {
                        Address = AppSettings.PatientAddress
                    };
                    CoreContext.Api.UpdateUser(scenario.Token, CoreContext.SessionService.Data.Id, userUpdateDTO).
                        OnFaultOnUI(ex => { ex.HandleException(frame); }).
                        OnCompletedOnUI(dto =>
                        {
                            DataHelper.UpdateUserData(dto);
                            scenario.Complete(frame);
                        });
                }
                else { scenario.Complete(frame); }
            }).ThenGoBack().Run();
        }
    }
}

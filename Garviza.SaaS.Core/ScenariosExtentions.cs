using System;
using Garviza.Api;
using SolmeTix;
using SolmeTix.Extended.Core;
using SolmeTix.Network.Core;
using SolmeTix.Device.Core;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
	/// <summary>
	/// Методы расширения для получения значений сценариев по ключам.
	/// </summary>
	public static class ScenariosKeysExtensionMethods
	{
		/// <summary>
		/// Идентификатор сессии мед. осмотра.
		/// </summary>
		public static string GetSessionId(this Scenario s)
		{
			return s.Get<string>("SESSION_ID");
		}

		/// <summary>
		/// Тип мед. обслуживания.
		/// </summary>
		public static MedServiceType GetMedServiceType(this Scenario s)
		{
			return s.Get<MedServiceType>("MED_SERVICE_TYPE");
		}

		/// <summary>
		/// Возрастная группа пользователя.
		/// </summary>
		public static UserAgeType GetUserAgeType(this Scenario s)
		{
			return s.Get<UserAgeType>("USER_AGE_TYPE");
		}

		/// <summary>
		/// Возрастная группа пользователя для выбора.
		/// </summary>
		public static UserAgeType GetUserAgeTypeForChoice(this Scenario s)
		{
			return s.Get<UserAgeType>("USER_AGE_TYPE_FOR_CHOICE");
		}

		/// <summary>
		/// Пациент.
		/// </summary>
		public static PatientSO GetPatient(this Scenario s)
		{
			return s.Get<PatientSO>("PATIENT");
		}

		/// <summary>
		/// Тип способа оплаты
		/// </summary>
		public static PayMethodType GetPayMethodType(this Scenario s)
		{
			return s.Get<PayMethodType>("PAY_METHOD_TYPE");
		}

		/// <summary>
		/// Идентификатор ОМС.
		/// </summary>
		public static string GetOMS(this Scenario s)
		{
			return s.Get<string>("OMS");
		}

		/// <summary>
		/// Номер ДМС.
		/// </summary>
		public static string GetDMS(this Scenario s)
		{
			return s.Get<string>("DMS");
		}

		/// <summary>
		/// Идентификатор страховой компании.
		/// </summary>
		public static string GetInsuranceId(this Scenario s)
		{
			return s.Get<string>("INSURANCE_ID");
		}

		/// <summary>
		/// Идентификатор пользователя.
		/// </summary>
		public static string GetUserId(this Scenario s)
		{
			return s.Get<string>("USER_ID");
		}

		/// <summary>
		/// Идентификатор специализации.
		/// </summary>
		public static string GetSpecializationId(this Scenario s)
		{
			return s.Get<string>("SPECIALIZATION_ID");
		}

		/// <summary>
		/// Название специализации.
		/// </summary>
		public static string GetSpecializationName(this Scenario s)
		{
			return s.Get<string>("SPECIALIZATION_NAME");
		}

		/// <summary>
		/// Идентификатор клиники.
		/// </summary>
		public static string GetClinicId(this Scenario s)
		{
			return s.Get<string>("CLINIC_ID");
		}

		/// <summary>
		/// Название клиники.
		/// </summary>
		public static string GetClinicName(this Scenario s)
		{
			return s.Get<string>("CLINIC_NAME");
		}

		/// <summary>
		/// Идентификатор врача.
		/// </summary>
		public static string GetDoctorId(this Scenario s)
		{
			return s.Get<string>("DOCTOR_ID");
		}

		/// <summary>
		/// Имя и фамилия врача.
		/// </summary>
		public static string GetDoctorName(this Scenario s)
		{
			return s.Get<string>("DOCTOR_NAME");
		}

		/// <summary>
		/// Должность врача.
		/// </summary>
		public static string GetDoctorPosition(this Scenario s)
		{
			return s.Get<string>("DOCTOR_POSITION");
		}

		/// <summary>
		/// Идентификатор медицинского сервиса.
		/// </summary>
		public static string GetServiceId(this Scenario s)
		{
			return s.Get<string>("SERVICE_ID");
		}

		/// <summary>
		/// Название медицинского сервиса.
		/// </summary>
		public static string GetServiceName(this Scenario s)
		{
			return s.Get<string>("SERVICE_NAME");
		}

		/// <summary>
		/// Медицинский сервис.
		/// </summary>
		public static ExaminationServiceDTO GetExaminationService(this Scenario s)
		{
			// Unlike the plain keys above, this value is read through GetAsJson, so it must have
			// been stored as serialized JSON under the same key.
			return s.GetAsJson<ExaminationServiceDTO>("EXAMINATION_SERVICE");
		}


		/// <summary>
		/// Тип интервала даты
		/// </summary>
		public static DateRangeType GetDateRangeTime(this Scenario s)
		{
			return s.Get<DateRangeType>("DATE_RANGE_TIME");
		}

		/// <summary>
		/// Начальная дата, указанная пользователем.
		/// </summary>
		public static DateTime? GetStartDate(this Scenario s)
		{
			return s.Get<DateTime?>("START_DATE");
		}

		/// <summary>
		/// Конечная дата, указанная пользователем.
		/// </summary>
		public static DateTime? GetEndDate(this Scenario s)
		{
			return s.Get<DateTime?>("END_DATE");
		}

		/// <summary>
		/// Начальное время, указанное пользователем.
		/// </summary>
		public static DateTime? GetStartTime(this Scenario s)
		{
			return s.Get<DateTime?>("START_TIME");
		}

		/// <summary>
		/// Конечное время, указанное пользователем.
		/// </summary>
		public static DateTime? GetEndTime(this Scenario s)
		{
			return s.Get<DateTime?>("END_TIME");
		}

		/// <summary>
		/// Дни недели, выбранные пользователем.
		/// </summary>
		public static Weekdays[] GetWeekdays(this Scenario s)
		{
			return s.GetAsJson<Weekdays[]>("WEEKDAYS");
		}

		/// <summary>
		/// Дата записи для осмотра.
		/// </summary>
		public static DateTime? GetScheduleDate(this Scenario s)
		{
			return s.Get<DateTime?>("SCHEDULE_DATE");
		}

		/// <summary>
		/// Идентификатор записи для осмотра.
		/// </summary>
		public static string GetScheduleId(this Scenario s)
		{
			return s.Get<string>("SCHEDULE_ID");
		}

		/// <summary>
		/// Read as JSON like the examination service; the stored value must be serialized
		/// SlotIdDTO, not the object itself.
		/// </summary>
		public static SlotIdDTO GetSlotId(this Scenario s)
		{
			return s.GetAsJson<SlotIdDTO>("SLOT_ID");
		}

		/// <summary>
		/// Адрес.
		/// </summary>
		public static AddressSO GetAddress(this Scenario s)
		{
			return s.Get<AddressSO>("ADDRESS");
		}

		/// <summary>
		/// Тип адреса.
		/// </summary>
		public static AddressType GetAddressType(this Scenario s)
		{
			return s.Get<AddressType>("ADDRESS_TYPE");
		}

		public static string GetReason(this Scenario s)
		{
			return s.Get<string>("REASON");
		}

		/// <summary>
		/// Тип телемедицинской консультации
		/// </summary>
		public static GarvizaConsultationType GetGarvizaConsultationType(this Scenario s)
		{
			return s.Get<GarvizaConsultationType>("GARVIZA_CONSULTATION_TYPE");
		}

	}

	/// <summary>
	/// Шаги сценария.
	/// </summary>
	public static class ScenariosStepsExtensionMethods
	{
		/// <summary>
		/// Passes the page type to InputFormPageVM as the "Type" parameter, so one view model
		/// serves every input form variant.
		/// </summary>
		public static void ShowInputFormPage(this Scenario scenario, INavigationManager manager, InputFormPageType type)
		{
			scenario.ShowWithParameter<InputFormPageVM>(manager, "Type", type, NavParams.EmbedToNavigation);
		}

		/// <summary>
		/// Users with no phone in the session data go to the add-number screen; otherwise they
		/// choose from existing numbers.
		/// </summary>
		public static Scenario ThenAddOrSelectPhone(this Scenario s)
		{
			return s.Then((frame, scenario) =>
		   {
			   if (String.IsNullOrEmpty(CoreContext.SessionService.Data.Phone))
			   {
				   scenario.Show<AddTelephoneNumberPageVM>(frame.NavigationManager, NavParams.EmbedToNavigation);
			   }
			   else
			   {
				   scenario.Show<TelephoneNumberSelectionPageVM>(frame.NavigationManager, NavParams.EmbedToNavigation);
			   }
		   });
		}

		/// <summary>
		/// When the home address was chosen and AddressSelectionBindingController stored the saved
		/// patient address, the step completes with it without showing any screen.
		/// </summary>
		public static Scenario ThenSelectAddress(this Scenario s)
		{
			return s.Then((frame, scenario) =>
			{
				AddressType type = scenario.GetAddressType();
				if (type == AddressType.MyHomeAddress)
				{
					// A doctor's call takes no saved address without an apartment, so none was stored.
					if (scenario.GetAddress() != null)
					{
						scenario.Complete(frame);
						return;
					}
				}
				// Only DOCTOR_REQUEST and DISTRICT_CONSULTATION service types have an address form; any
				// other type throws, so a new service type needs its own case here.
				switch (scenario.GetMedServiceType())
				{
					case MedServiceType.DOCTOR_REQUEST:
						scenario.ShowInputFormPage(frame.NavigationManager, InputFormPageType.Address_Doctor_Request);
						break;
						
						case MedServiceType.DISTRICT_CONSULTATION: 
						scenario.ShowInputFormPage(frame.NavigationManager, InputFormPageType.Address_District);
						break;
												
						
					default:
						throw new NotSupportedException();
				}
			});
		}

		/// <summary>
		/// Devices whose type equals the enum default open the page in the frame's own navigation;
		/// all others use the global navigation manager.
		/// </summary>
		public static Scenario ThenShowOfPlatformType<VM>(this Scenario s) where VM : ExtendedPageVM, new()
		{
			return s.Then((frame, scenario) =>
			{
				if (CoreContext.DeviceService.DeviceType == default(DeviceType))
				{
					scenario.Show<VM>(frame.NavigationManager, NavParams.EmbedToNavigation);
				}
				else
				{
					scenario.Show<VM>(frame.GlobalNavigationManager, NavParams.EmbedToNavigation);
				}
			});
		}

	}
}

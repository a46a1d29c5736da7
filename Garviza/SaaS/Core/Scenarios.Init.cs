/*
 * Loads clinic configuration for a scenario from the clinic service and stores the results in the
 * scenario under string keys. When more than one clinic comes back, it opens the clinic selection
 * page. With exactly one clinic, it records the clinic's details and any server scenarios for the
 * selected service and pay method, then completes the scenario. The visits variant uses separate
 * service calls, formats the address and also stores the whole clinic as JSON.
 */
using System;
using System.Linq;
using SolmeTix.Extended.Core;
using SolmeTix.SystemExtentions;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core;

public static partial class Scenarios
{
	/// <summary>
	/// Being async void, callers cannot await this or see its exceptions, so the catch block is
	/// where every failure ends up.
	/// </summary>
	public static async void FetchClinicConfigs(this Scenario scenario, ExtendedPageVM frame)
	{
		try
		{
			var clinicSvc = PageVMExtentionMethods.GetClinicService();

			// Non-Visit types store visible clinics; Visit stores order reminder settings instead,
			// and both then fetch configs.
			if (ScenariosKeysExtensionMethods.GetMedServiceType(scenario) != MedServiceType.Visit)
			{
				// фильтр видимых клиник
				var visibleClinics = await clinicSvc.GetVisibleClinic();
				scenario.Set("VISIBLE_CLINICS", visibleClinics);
			}
			else
			{
				// напоминания
				var reminders = await clinicSvc.GetOrderReminderSettings();
				scenario.Set("ORDER_REMINDERS", reminders);
			}
			

			var scenarioModel
				= await
					clinicSvc
						.FetchClinicConfigsByServiceType(ScenariosKeysExtensionMethods.GetMedServiceType(scenario));

			// Two or more clinics go to the selection page without completing the scenario here.
			if (scenarioModel.ClinicDTOs.Length > 1)
			{
				scenario.Show<ClinicSelectionPageVM>(frame.GetDefaultNavigationManager());
			}
			else
			{
				ClinicDTO? clinic = scenarioModel.ClinicDTOs.FirstOrDefault();

				// An empty list makes FirstOrDefault return null, so a warning is shown and the
				// scenario is not completed.
				if (clinic.IsNull())
				{
					frame.SimpleInteractions.ShowWarning(TokenString.noClinics, null, null);

					return;
				}


				// A missing service or pay method leaves serverScenarios null, and the clinic is
				// still stored and the flow completes.
				var service
					= clinic
					    ?.Services
					    ?.FirstOrDefault(s => s.Type == ScenariosKeysExtensionMethods.GetMedServiceType(scenario));


				// The first pay method equal to the scenario's selected one wins.
				var paymethod
					= service
					    ?.PayMethods
					    ?.FirstOrDefault(p => p.Method == ScenariosKeysExtensionMethods.GetSelectedPayMethod(scenario));
				

				ScenarioType[]? serverScenarios = paymethod?.Scenario;

				// An empty or null instance id leaves INSTANCE_ID unset here.
				if (!clinic!.InstanceId.IsNullOrEmpty())
				{
					scenario.Set("INSTANCE_ID", new InstanceId(clinic.InstanceId!));
				}

				if (serverScenarios != null)
				{
					scenario.Set("SERVER_SCENARIOS", serverScenarios);
				}

				scenario.Set("CLINIC_ID", clinic.Id);
				scenario.Set("CLINIC_NAME", clinic.Name);
				scenario.Set("CLINIC_ADDRESS", clinic.Address);

				scenario.Complete(frame);
			}
		}
		catch (System.Exception ex)
		{
			ex.HandleException(frame);
		}
	}


	/// <summary>
	/// Same flow for visits, except that visible visit clinics are always stored and an empty list
	/// shows an error rather than a warning.
	/// </summary>
	public static async void FetchClinicConfigsVisits(this Scenario scenario, ExtendedPageVM frame)
	{
		try
		{
			var clinicSvc = PageVMExtentionMethods.GetClinicService();

			var visibleClinics = await clinicSvc.GetVisibleClinicVisits();
			scenario.Set("VISIBLE_CLINICS_VISIT", visibleClinics);
			
			var scenarioModel
				= await
					clinicSvc
						.FetchClinicConfigsByServiceTypeVisits(ScenariosKeysExtensionMethods.GetMedServiceType(scenario));

			if (scenarioModel.ClinicDTOs.Length > 1)
			{
				scenario.Show<ClinicSelectionPageVM>(frame.GetDefaultNavigationManager());
			}
			else
			{
				ClinicDTOv3? clinic = scenarioModel.ClinicDTOs.FirstOrDefault();

				if (clinic.IsNull())
				{
					frame.SimpleInteractions.ShowError(TokenString.noClinics, null, null);

					return;
				}


				var service
					= clinic
					    ?.Services
					    ?.FirstOrDefault(s => s.Type == ScenariosKeysExtensionMethods.GetMedServiceType(scenario));


				var paymethod
					= service
					    ?.PayMethods
					    ?.FirstOrDefault(p => p.Method == ScenariosKeysExtensionMethods.GetSelectedPayMethod(scenario));
				

				ScenarioType[]? serverScenarios = paymethod?.Scenario;

				if (!clinic!.InstanceId.IsNullOrEmpty())
				{
					scenario.Set("INSTANCE_ID", new InstanceId(clinic.InstanceId!));
				}

				if (serverScenarios != null)
				{
					scenario.Set("SERVER_SCENARIOS", serverScenarios);
				}

				scenario.Set("CLINIC_ID", clinic.Id);
				scenario.Set("CLINIC_NAME", clinic.Name);
				// The address goes through BuildName instead of being stored as is.
				scenario.Set("CLINIC_ADDRESS", BuildNameExtentionMethods.BuildName(clinic.Address));

				// The full DTO is also kept, serialized as JSON.
				scenario.SetAsJson("SELECTED_CLINIC_DTO", clinic);

				scenario.Complete(frame);
			}
		}
		catch (System.Exception ex)
		{
			ex.HandleException(frame);
		}
	}
}

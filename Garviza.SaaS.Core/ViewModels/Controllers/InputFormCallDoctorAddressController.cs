/*
 * Collects an address for a doctor request and stores it in the scenario. It binds only when the
 * form type is Address_Doctor_Request. Bind adds linked text fields whose keys match AddressDTO
 * property names, so Frame.Get and Frame.Set read and write the same values. It may also prefill
 * the fields from the session or saved address. AcceptForm validates the fields, builds the
 * address and, for authenticated users, passes it to SaveAddress, which puts an AddressSO under
 * "ADDRESS" and completes the scenario.
 */
using System;
using System.Linq;
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
	public class InputFormCallDoctorAddressController : DataController<InputFormPageVM>
	{
		protected override bool CanBind => (Frame.Type == InputFormPageType.Address_Doctor_Request);

		protected override void Bind()
		{
			Frame.ChangeableTitle.Text = "Введите адрес";
			Frame.ActionButton.Execute = AcceptForm;

			// Street and Housing are optional; Region, City, House and Apartment must be filled
			// before AcceptForm proceeds.
			AddAndLink("Регион", "Введите название региона", nameof(AddressDTO.Region), true);
			AddAndLink("Город", "Введите название города", nameof(AddressDTO.City), true);
			AddAndLink("Улица", "Введите название улицы", nameof(AddressDTO.Street), false);
			AddAndLink("Номер дома", "Введите номер дома", nameof(AddressDTO.House), true);
			AddAndLink("Корпус", "Введите номер корпуса", nameof(AddressDTO.Housing), false);
			AddAndLink("Номер квартиры", "Введите номер квартиры", nameof(AddressDTO.Apartment), true);
			// The text fields are chained in the order they were added, with AcceptForm as the
			// Done action.
			this.ChainInputs(EditorRequestType.Done, AcceptForm, Frame.Items.DataSource.OfType<TitleWithTextFieldItemVM>().Select(x => x.Text).ToArray());
			// The session's address wins. The null-conditional covers missing session data, and
			// the saved AppSettings address is the fallback.
			var addressDTO = CoreContext.SessionService.Data?.Address != null
				? CoreContext.SessionService.Data.Address
				: AppSettings.PatientAddress;
			if (Frame.PresetData && addressDTO != null)
			{
				Frame.Set(nameof(addressDTO.Region), addressDTO.Region);
				Frame.Set(nameof(addressDTO.City), addressDTO.City);
				Frame.Set(nameof(addressDTO.Street), addressDTO.Street);
				Frame.Set(nameof(addressDTO.Apartment), addressDTO.Apartment);
				Frame.Set(nameof(addressDTO.House), addressDTO.House);
				Frame.Set(nameof(addressDTO.Housing), addressDTO.Housing);
			}

			if(Frame.SetPersonalData)
			{
				Frame.ActionButton.Text = "Подтвердить";
			}
		}

		private void AddAndLink(string label, string hint, string key, bool required)
		{
			var item = new TitleWithTextFieldItemVM(label, hint, required);
			Link<string>(() => item.Text.Text, nameof(Active), key);
			Frame.Items.DataSource.Add(item);
		}

		private bool Validate()
		{
			// The query is lazy, so CheckValidation runs again for Any and for Foreach. With City
			// and House empty, the message lists "Город" and "Номер дома", each quoted on its own
			// line.
			var needErrorItems = Frame.Items.DataSource.Where(x => x.CheckValidation() == false);

			if (needErrorItems.Any())
			{
				var message = "Необходимо заполнить поля: \n";
				needErrorItems.Foreach(x => message += $"\"{x.Title.Text}\"\n");
				Frame.SimpleInteractions.ShowError(message);
				return false;
			}
			return true;
		}

		private void AcceptForm()
		{
			if (Validate() == false)
				return;

			var addressDTO = new AddressDTO
			{
				Region = Frame.Get<string>(nameof(AddressDTO.Region)),
				City = Frame.Get<string>(nameof(AddressDTO.City)),
				Street = Frame.Get<string>(nameof(AddressDTO.Street)),
				Apartment = Frame.Get<string>(nameof(AddressDTO.Apartment)),
				House = Frame.Get<string>(nameof(AddressDTO.House)),
				Housing = Frame.Get<string>(nameof(AddressDTO.Housing))
			};

			// For an unauthenticated user nothing further happens after validation, and the
			// scenario is not completed.
			if (CoreContext.SessionService.IsAutentificated)
			{
				// In personal-data mode the address becomes the home address without asking.
				// Otherwise the user is asked, and the address goes into the scenario whatever the
				// answer.
				if (Frame.SetPersonalData)
				{
					AppSettings.PatientAddress = addressDTO;
					SaveAddress(addressDTO);
				}	
				else
					Frame.SimpleInteractions.AskUser("Вы можете сделать это позже в настройках приложения", "Сохранить как мой домашний адрес?", "Нет", "Да")
					.WaitForResult().OnCompletedOnUI(result =>
					{
						if (result == NotificationResult.Yes)
							AppSettings.PatientAddress = addressDTO;
						SaveAddress(addressDTO);
					});
			}
		}

		private void SaveAddress(AddressDTO addressDTO)
		{
			// Notes, Structure and Zip are copied too, but AcceptForm never sets them, so they
			// arrive here as null.
			var address = new AddressSO()
			{
				Apartment = addressDTO.Apartment,
				City = addressDTO.City,
				House = addressDTO.House,
				Housing = addressDTO.Housing,
				Notes = addressDTO.Notes,
				Region = addressDTO.Region,
				Street = addressDTO.Street,
				Structure = addressDTO.Structure,
				Zip = addressDTO.Zip
			};
			Frame.Scenario.Set("ADDRESS", address);
			Frame.Scenario.Complete(Frame);
		}

		protected override void Unbind()
		{
			// Editing is switched off before the base unbind, so the keyboard is dismissed when
			// the page leaves.
			Frame.Keyboard.Editing = false;
			base.Unbind();
		}
	}
}

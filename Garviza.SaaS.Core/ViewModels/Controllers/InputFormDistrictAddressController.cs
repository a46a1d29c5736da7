/*
 * Collects an address for looking up districts and stores it in the scenario; it binds only when
 * the form type is Address_District. It repeats the doctor-request address form with these
 * differences: Street is required, there is no apartment field, and no authentication check is
 * made. The user is always asked whether to save the address as home before the scenario
 * completes.
 */
using System;
using System.Linq;
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
	public class InputFormDistrictAddressController : DataController<InputFormPageVM>
	{
		protected override bool CanBind => (Frame.Type == InputFormPageType.Address_District);

		protected override void Bind()
		{
			Frame.ChangeableTitle.Text = "Введите адрес";
			Frame.ActionButton.Text = "Найти участки";
			Frame.ActionButton.Execute = AcceptForm;

			AddAndLink("Регион", "Введите название региона", nameof(AddressDTO.Region), true);
			AddAndLink("Город", "Введите название города", nameof(AddressDTO.City), true);
			// Street is required here, unlike in the doctor-request form. Only Housing may stay
			// empty.
			AddAndLink("Улица", "Введите название улицы", nameof(AddressDTO.Street), true);
			AddAndLink("Номер дома", "Введите номер дома", nameof(AddressDTO.House), true);
			AddAndLink("Корпус", "Введите номер корпуса", nameof(AddressDTO.Housing), false);
			this.ChainInputs(EditorRequestType.Done, AcceptForm, Frame.Items.DataSource.OfType<TitleWithTextFieldItemVM>().Select(x => x.Text).ToArray());
			var addressDTO = CoreContext.SessionService.Data?.Address != null
				? CoreContext.SessionService.Data.Address
				: AppSettings.PatientAddress;
			// Fields are prefilled only when the frame asks for preset data and an address was
			// found.
			if (Frame.PresetData && addressDTO != null)
			{
				Frame.Set(nameof(addressDTO.Region), addressDTO.Region);
				Frame.Set(nameof(addressDTO.City), addressDTO.City);
				Frame.Set(nameof(addressDTO.Street), addressDTO.Street);
				Frame.Set(nameof(addressDTO.Apartment), addressDTO.Apartment);
				Frame.Set(nameof(addressDTO.House), addressDTO.House);
				Frame.Set(nameof(addressDTO.Housing), addressDTO.Housing);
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
			var needErrorItems = Frame.Items.DataSource.Where(x => x.CheckValidation() == false);

			if (needErrorItems.Any())
			{
				var message = "Необходимо заполнить поля: \n";
				// With Street and House empty, the message lists "Улица" and "Номер дома", each
				// quoted on its own line.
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

			// Apartment is not read, so the AddressSO built below has no apartment, and it has no
			// Notes, Structure or Zip either.
			var addressDTO = new AddressDTO
			{
				Region = Frame.Get<string>(nameof(AddressDTO.Region)),
				City = Frame.Get<string>(nameof(AddressDTO.City)),
				House = Frame.Get<string>(nameof(AddressDTO.House)),
				Street = Frame.Get<string>(nameof(AddressDTO.Street)),
				Housing = Frame.Get<string>(nameof(AddressDTO.Housing))
			};
			// A Yes answer also saves the address as the home address. Either answer stores the
			// address under "ADDRESS" and completes the scenario.
			Frame.SimpleInteractions.AskUser("Вы можете сделать это позже в настройках приложения", "Сохранить как мой домашний адрес?", "Нет", "Да")
				.WaitForResult().OnCompletedOnUI(result =>
				{
					if (result == NotificationResult.Yes)
						AppSettings.PatientAddress = addressDTO;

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
				});
		}

		protected override void Unbind()
		{
			Frame.Keyboard.Editing = false;
			base.Unbind();
		}
	}
}

/*
 * Drives an address-type selection page whose list offers a home-address item and an other-address
 * item; tapping either one completes the scenario with that item's address type. Binding hides the
 * search field, sets the page texts and listens to the key-value store, so a change to the stored
 * patient address refreshes the home item. The home item's label and the scenario's "ADDRESS"
 * value come from the signed-in session's address, or from the stored patient address when the
 * session has none.
 */
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.Extended.Core;
using SolmeTix.LazyProvider;
using System;
using System.Threading;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;
using System.Collections.ObjectModel;

namespace Garviza.SaaS.Core
{
	[RunsAfterAll]
	public class AddressSelectionBindingController : BaseSelectionController<AddressSelectionPageVM>
	{
		protected override void Bind()
		{
			base.Bind();

			this.Frame.SearchField.Hide();
			this.Frame.ChangeableTitle.Text = "Укажите ваш адрес";
			this.Frame.EmptyMessage.Text = "Нет доступных вариантов";

			this.SubscribeOnEvent(CoreContext.KeyValueStore, "ValueChanged",
				new Action<string>(this.OnValueChanged));

			// Writes into _myAddressItemVM, so this relies on LoadData having already created that
			// item.
			this.UpdateMyAddress();
		}

		/// <summary>
		/// Keeps the last formatted address so that a rebuilt list shows it in the home item.
		/// </summary>
		private string _myAddress = "";
		private TitleWithLabelItemVM _myAddressItemVM;

		protected override void LoadData(CancellationToken cancelationToken)
		{
			this._myAddressItemVM = new TitleWithLabelItemVM(
																	"Мой домашний адрес",
																	this._myAddress,
																	false
			).WithPart(new AddressTypeItemPart(AddressType.MyHomeAddress));

			this.Frame.Items.DataSource = new ObservableCollection<ExtendedItemVM>()
			{
				this._myAddressItemVM,

                new TitleWithLabelItemVM(
					"Другой адрес"
				).WithPart(new AddressTypeItemPart(AddressType.OtherAddress))
            };
		}

		protected override void OnItemClick(ExtendedItemVM itemVM)
		{
			// Each item built in LoadData carries an AddressTypeItemPart, so this lookup finds the
			// chosen type.
			this.Frame.Scenario.Complete(this.Frame, "ADDRESS_TYPE", itemVM.As<AddressTypeItemPart>().AddressType);
		}

		private void OnValueChanged(string name)
		{
			if (name == nameof(AppSettings.PatientAddress))
				this.RunOnUIThread(this.UpdateMyAddress);
		}

		private void UpdateMyAddress()
		{
			if (CoreContext.SessionService.IsAutentificated)
			{
				// If the user is not signed in, or no address is found, nothing changes and
				// "ADDRESS" is not set in the scenario.
				AddressDTO address = CoreContext.SessionService.Data.Address ?? AppSettings.PatientAddress;

				if (address != null)
				{
                    // For a home doctor call the address is used only if it has an apartment;
                    // other service types accept it without one.
                    if (this.Frame.Scenario.GetMedServiceType() != MedServiceType.DOCTOR_REQUEST || !string.IsNullOrEmpty(address.Apartment))
                    {
                        var addressSO = new AddressSO()
                        {
                            Apartment = address.Apartment,
                            City = address.City,
                            House = address.House,
                            Housing = address.Housing,
                            Notes = address.Notes,
                            Region = address.Region,
                            Street = address.Street,
                            Structure = address.Structure,
                            Zip = address.Zip
                        };

                        this.Frame.Scenario.Set("ADDRESS", addressSO);

                        // For example, City X, Street Y, House 5 and Apartment 12 give "г. X, ул.
                        // Y, д. 5, кв. 12".
                        this._myAddress = string.Format("г. {0}, ул. {1}, д. {2}, кв. {3}", address.City, address.Street,  address.House, address.Apartment);
					    this._myAddressItemVM.Label.Text = this._myAddress;
					    this._myAddressItemVM.Label.ShowAndEnable();
                    }
				}
			}
		}
	}
}

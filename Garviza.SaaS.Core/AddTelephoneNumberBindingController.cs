/*
 * Drives the phone number page in two modes chosen by SetPersonalData. While typing, ItemChanged
 * shows the blue button only for 5 to 11 characters, not counting a leading plus. On submit the
 * number is cut down to digits, keeping a leading plus, and checked again. In personal-data mode
 * it goes to AppSettings; otherwise the user is asked whether to save it, and it is put into the
 * scenario's patient data.
 */
using System;
using System.Text.RegularExpressions;
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class AddTelephoneNumberBindingController : FrameController<AddTelephoneNumberPageVM>
    {
        protected override void Bind()
        {
            Frame.NextCommandBlue.Execute = OnNextPageClick;
            Frame.NextCommandBlue.SetHidden(true);
			
            Frame.Items.DataSource = new ExtendedItemVM[]
            {
				new FillDividerItemVM(),
				_item = new TitleWithTextFieldItemVM("Номер телефона", "Введите номер телефона", false, InputType.Phone)
			}.ToObservableCollection();

			_item.Text.InputType = InputType.Phone;
            // The subscription is made before the session phone is copied in below, so a prefilled
            // number already updates the buttons.
            SubscribeOnPropertyChanged(_item.Text, "Text", () => { ItemChanged(); });

			if(Frame.SetPersonalData)
			{
				Frame.NextCommandBlue.Text = "Подтвердить";
                Frame.NextCommandGrey.Text = "Подтвердить";

				if(!CoreContext.SessionService.Data.IsNull() && !CoreContext.SessionService.Data.Phone.IsNullOrEmpty())
				{
					_item.Text.Text = CoreContext.SessionService.Data.Phone;
				}
			}
        }

        private void ItemChanged()
        {
            if(_item.Text.Text.IsNullOrEmpty())
			{
				Frame.NextCommandGrey.SetHidden(false);
				Frame.NextCommandBlue.SetHidden(true);
				return;
			}

			var textLength = _item.Text.Text.Length;
			// A leading plus is not counted: "+79991234567" has 12 characters, counts as 11 and
			// shows the blue button.
			if(_item.Text.Text[0].CompareTo('+') == 0)
			{
                textLength--;
			}

            // The count here is of raw characters, spaces and brackets included; only
            // OnNextPageClick strips them.
            Frame.NextCommandGrey.SetHidden(textLength >= 5 && textLength <= 11);
            Frame.NextCommandBlue.SetHidden(textLength < 5 || textLength > 11);
        }

        private void OnNextPageClick()
        {
			int count;
            if (_item.Text.Text[0].CompareTo('+') == 0)
            {
                // Every non-digit is removed and a leading plus is put back, so "+7 (999) 12"
                // becomes "+799912" and counts as 6 digits.
                _item.Text.Text = "+" + Regex.Replace(_item.Text.Text, @"\D", "");
                count = _item.Text.Text.Length - 1;
            }
            else
            {
                _item.Text.Text = Regex.Replace(_item.Text.Text, @"\D", "");
                count = _item.Text.Text.Length;
            }

            // In personal-data mode a valid number is saved only to AppSettings, and the scenario
            // is completed without passing the number on.
            if (Frame.SetPersonalData)
			{
                if(count >= 5 && count <= 11)
                {
                    AppSettings.PatientTelephoneNumber = _item.Text.Text;
					Frame.Scenario.Complete(Frame);
                }
				else
				{
					Frame.SimpleInteractions.ShowError("Номер телефона введен некорректно", null, "Ок");
				}
			}
			else if(count < 5 || count > 11)
			{
				Frame.SimpleInteractions.ShowError("Номер телефона введен некорректно", null, "Ок");
			}
			else
			{
				// Outside personal-data mode the user is asked whether to save the number; "Yes"
				// stores it in the settings and the session (when there is one), and either answer
				// puts it in the scenario's "PATIENT" object.
				Frame.SimpleInteractions.AskUser("Вы можете сделать это позже в настройках приложения", "Сохранить как мой номер телефона?", "Нет", "Да").WaitForResult().OnCompletedOnUI((result) => 
				{
					if(result == NotificationResult.Yes)
					{
						var user = CoreContext.SessionService.Data;
						var value = _item.Text.Text;

						AppSettings.PatientTelephoneNumber = value;
						if(!user.IsNull())
							user.Phone = value;
					}

					Frame.Scenario.Update<PatientSO>("PATIENT", (x) =>  x.Phone = _item.Text.Text);

					Frame.Scenario.Complete(Frame);
				});
			}
        }

	    private TitleWithTextFieldItemVM _item;

        protected override void Unbind()
		{
			Frame.Keyboard.Editing = false;
			base.Unbind();
		}
	}
}

/*
 * Asks for a date range for the wait list; it binds only when the form type is WaitList_Date. Bind
 * replaces the list with two required date pickers and keeps references to them. AcceptForm uses
 * Validate to check that both are filled and ordered, then stores the range as START_DATE and
 * END_DATE and completes the scenario.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
	public class InputFormDateRangeController : FrameController<InputFormPageVM>
	{
		protected override bool CanBind => (Frame.Type == InputFormPageType.WaitList_Date);
		private DatePickerItemVM _dateFromItemVM;
		private DatePickerItemVM _dateToItemVM;

		protected override void Bind()
		{
			Frame.ChangeableTitle.Text = "Выберите период дат";
			Frame.ActionButton.Text = "Далее";
			Frame.ActionButton.Execute = AcceptForm;
			// The pickers are captured in fields so that Validate and AcceptForm can read their
			// dates directly.
			Frame.Items.DataSource = (new ObservableCollection<InputFormItemVM> {
								(_dateFromItemVM = new DatePickerItemVM("Дата приема с", true)),
								(_dateToItemVM = new DatePickerItemVM("Дата прием по", true))
			});
		}

		private bool Validate()
		{
			if (Frame.Items.DataSource.Where(x => x.CheckValidation() == false).Any())
			{
				var message = "Необходимо заполнить все поля";
				Frame.SimpleInteractions.ShowError(message);
				return false;
			}
			var dayFrom = _dateFromItemVM.Date.SelectedDate;
			var dayTo = _dateToItemVM.Date.SelectedDate;
			// Equal dates pass, so a single day such as 5th to 5th is accepted.
			if (dayFrom > dayTo)
			{
				string message = "\"Дата приема по\" должна быть позже чем \"Дата приема с\"";
				Frame.SimpleInteractions.ShowError(message);
				return false;
			}
			return true;
		}

		private void AcceptForm()
		{
			if (Validate() == false)
				return;
			// The casts rely on Validate having rejected pickers without a selected date.
			DateTime dayFrom = (DateTime)_dateFromItemVM.Date.SelectedDate;
			DateTime dayTo = (DateTime)_dateToItemVM.Date.SelectedDate;
			Frame.Scenario.Set("START_DATE", dayFrom);
			Frame.Scenario.Set("END_DATE", dayTo);
			Frame.Scenario.Complete(Frame);
		}

		protected override void Unbind()
		{
			Frame.Keyboard.Editing = false;
			base.Unbind();
		}
	}
}

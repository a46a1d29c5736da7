/*
 * Asks for a time window for the wait list; it binds only when the form type is WaitList_Time.
 * Bind shows two required time pickers. AcceptForm uses Validate to check that both are filled and
 * that the start is not after the end, then stores START_TIME and END_TIME and completes the
 * scenario.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
	public class InputFormTimeRangeController : FrameController<InputFormPageVM>
	{
		protected override bool CanBind => (Frame.Type == InputFormPageType.WaitList_Time);
		private TimePickerItemVM _timeFromItemVM;
		private TimePickerItemVM _timeToItemVM;

		protected override void Bind()
		{
			Frame.ChangeableTitle.Text = "Выберите время приема";
			Frame.ActionButton.Text = "Далее";
			Frame.ActionButton.Execute = AcceptForm;
			// The pickers are kept in fields; both expose their value through Date.SelectedDate.
			Frame.Items.DataSource = (new ObservableCollection<InputFormItemVM> {
								(_timeFromItemVM = new TimePickerItemVM("Время приема с", true)),
								(_timeToItemVM = new TimePickerItemVM("Время прием по", true))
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
			var timeFrom = _timeFromItemVM.Date.SelectedDate;
			var timeTo = _timeToItemVM.Date.SelectedDate;
			// Equal values pass, so a window such as 09:00 to 09:00 is accepted.
			if (timeFrom > timeTo)
			{
				string message = "\"Время приема по\" должна быть позже чем \"Время приема с\"";
				Frame.SimpleInteractions.ShowError(message);
				return false;
			}
			return true;
		}

		private void AcceptForm()
		{
			if (Validate() == false)
				return;
			// The casts rely on Validate having rejected empty pickers.
			DateTime timeFrom = (DateTime)_timeFromItemVM.Date.SelectedDate;
			DateTime timeTo = (DateTime)_timeToItemVM.Date.SelectedDate;
			Frame.Scenario.Set("START_TIME", timeFrom);
			Frame.Scenario.Set("END_TIME", timeTo);
			Frame.Scenario.Complete(Frame);
		}

		protected override void Unbind()
		{
			Frame.Keyboard.Editing = false;
			base.Unbind();
		}
	}
}

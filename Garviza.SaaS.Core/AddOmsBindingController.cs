/*
 * Drives the OMS policy page. The list holds one text field, prefilled from the session's stored
 * OMS number when there is one, and the blue next button appears only once the text is at least 16
 * characters long.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
	public class AddOmsBindingController : FrameController<AddOmsPageVM>
	{
		protected override void Bind()
		{
			Frame.NextCommandBlue.Execute = OnNextPageClick;
			Frame.NextCommandBlue.SetHidden(true);

			Frame.Items.DataSource = new ExtendedItemVM[]
			{
				new FillDividerItemVM(),
				_item = new TitleWithTextFieldItemVM("Номер полиса ОМС", "Введите номер полиса ОМС")
			}.ToObservableCollection();

			var oms = CoreContext.SessionService.Data?.Oms?.Number;
			if (!oms.IsNullOrEmpty())
			{
				_item.Text.Text = oms;
			}

			_item.Text.InputType = InputType.Phone;
			SubscribeOnPropertyChanged(_item.Text, "Text", () => { ItemChanged(); });
			// Called once by hand so that a prefilled number sets the buttons straight away.
			ItemChanged();

		}

		private void ItemChanged()
		{
			// An empty field leaves both buttons as they were. Otherwise 15 characters show grey
			// and 16 show blue.
			if (_item.Text.Text.IsNullOrEmpty())
			{
				return;
			}

			var textLength = _item.Text.Text.Length;
			Frame.NextCommandGrey.SetHidden(textLength >= 16);
			Frame.NextCommandBlue.SetHidden(textLength < 16);
		}

		private void OnNextPageClick()
		{			
			Frame.Scenario.Complete(Frame, "OMS", _item.Text.Text);
        }

		private TitleWithTextFieldItemVM _item;

		protected override void Unbind()
		{
			Frame.Keyboard.Editing = false;
			base.Unbind();
		}
	}
}

/*
 * Drives the DMS policy page. Bind puts a divider and one titled text field into the page's list
 * and wires the blue button to complete the scenario. It also re-runs ItemChanged on every edit,
 * and each branch of ItemChanged leaves exactly one of the two next buttons visible.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class AddDmsBindingController : FrameController<AddDMSPageVM>
    {
        protected override void Bind()
        {
            Frame.NextCommandBlue.Execute = OnNextPageClick;
            Frame.NextCommandBlue.SetHidden(true);
			
            // _item is assigned inside the array initializer, so it refers to the same field that
            // the list shows.
            Frame.Items.DataSource = new ExtendedItemVM[]
            {
                new FillDividerItemVM(),
				_item = new TitleWithTextFieldItemVM("Номер полиса ДМС", "Введите номер полиса ДМС")
            }.ToObservableCollection();

			_item.Text.InputType = InputType.NumberPad;
            SubscribeOnPropertyChanged(_item.Text, "Text", () => { ItemChanged(); });
        }
		
        private void ItemChanged()
        {
            // Clearing the field shows the grey button again and hides the blue one.
            if (_item.Text.Text.IsNullOrEmpty())
            {
                Frame.NextCommandGrey.SetHidden(false);
                Frame.NextCommandBlue.SetHidden(true);
                return;
            }

            var textLength = _item.Text.Text.Length;
            Frame.NextCommandGrey.SetHidden(textLength >= 1);
            Frame.NextCommandBlue.SetHidden(textLength < 1);
        }

        private void OnNextPageClick()
        {
			// Passes the raw typed text to the scenario together with "DMS"; no further check is
			// made here.
			Frame.Scenario.Complete(Frame, "DMS", _item.Text.Text);
        }

	    private TitleWithTextFieldItemVM _item;

        protected override void Unbind()
		{
			Frame.Keyboard.Editing = false;
			base.Unbind();
		}
	}
}

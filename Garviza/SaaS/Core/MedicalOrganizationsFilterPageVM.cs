/*
 * View-model state for the medical organisation filter page. The incoming bundle supplies the
 * current city and organisation type selections as raw strings. The page exposes a list of
 * radio-button items plus apply and clear commands for the view to bind. FilterCommandFrame adds
 * nothing to CommandFrame.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using System.Text;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class FilterCommandFrame : CommandFrame
    {
    }
    public class MedicalOrganizationsFilterPageVM : DefaultPageVM
    {
        public string SelectedCities;
        public string SelectedType;
        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            base.OnPassArguments(bundle);
            // Both keys are read with an empty-string fallback argument and kept unparsed, so
            // turning them into lists or a type value is left to the code that reads these fields.
            SelectedCities = bundle.GetString("Cities", "");
            SelectedType = bundle.GetString("MedOrganisationType", "");
        }
        public override ITextFrame Title { get; } = new TextFrame { Text = "Фильтры" };
        public ListFrame<TitleWithRadioButtonItemVM> Items { get; } = new ListFrame<TitleWithRadioButtonItemVM>();
        public ButtonFrame ApplyFilter { get; } = new ButtonFrame { Text = "Применить" };
        public CommandFrame ClearButton { get; } = new CommandFrame();
    }
}

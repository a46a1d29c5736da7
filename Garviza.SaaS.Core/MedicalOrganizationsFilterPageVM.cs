/*
 * Holds the filter page's state: the selected cities and organisation type read from the page
 * arguments, a radio-button list, an apply button and a clear command.
 */
using SolmeTix;
using Garviza.SaaS.Core.ViewModels;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class MedicalOrganizationsFilterPageVM : DefaultPageVM
    {
        public string SelectedCities;
        public string SelectedType;

        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            base.OnPassArguments(bundle);
            // If the "Cities" or "MedOrganisationType" argument is missing, the field becomes an
            // empty string rather than null.
            this.SelectedCities = bundle.GetString("Cities", "");
            this.SelectedType = bundle.GetString("MedOrganisationType", "");
        }

        public override ITextFrame Title { get; } = new TextFrame { Text = "Фильтры" };

        public ListFrame<TitleWithRadioButtonItemVM> Items { get; } =
            new ListFrame<TitleWithRadioButtonItemVM>();

        public ButtonFrame ApplyFilter { get; } = new ButtonFrame {Text = "Применить" };

        public CommandFrame ClearButton { get; } = new CommandFrame();
    }
}

/*
 * Fills an organisation info page from its page arguments: name, registry phone, address and an
 * identifier. It also centres a map on the location passed as JSON and places one pin there. The
 * label frames carry fixed captions, and each value frame sits beside its label.
 */
using System.Collections.ObjectModel;
using SolmeTix;
using SolmeTix.Extended.Core;
using SolmeTix.Maps.Core;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class MedicalOrganizationsInfoPageVM : DefaultPageVM
    {
        public string Mcod;

        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            base.OnPassArguments(bundle);

            this.ClinicName.Text = bundle.GetString("Name");
            // The placeholder covers two cases: the default argument handles a missing key, and
            // the null-coalescing operator handles a stored null value.
            this.TelephoneNumber.Text = bundle.GetString("Phone", "Отсутствует") ?? "Отсутствует";
            this.Address.Text = bundle.GetString("Address");
            this.Mcod = bundle.GetString("Mcod");

            Location location = bundle.GetAsJson<Location>("Location");
            this.Map.Center = location;
            // The zoom level is fixed at 12 for every organisation.
            this.Map.ZoomLevel  = 12;
            // The single pin uses the same location as the map centre, so it appears in the
            // middle, labelled with the clinic's name and address.
            this.Map.DataSource = new ObservableCollection<TitleWithLabelItemVM>
            {
                new TitleWithLabelItemVM(this.ClinicName.Text, this.Address.Text)
                {
                    Location = location
                }
            };
        }

        public override ITextFrame Title { get; } = new TextFrame {Text = "Информация" };

        public TextFrame ClinicLabel { get; } = new TextFrame { Text = "Медорганизация" };
        public TextFrame ClinicName { get; } = new TextFrame();

        public TextFrame TelephoneNumberLabel { get; } = new TextFrame { Text = "Телефон регистратуры" };
        public TextFrame TelephoneNumber { get; } = new TextFrame();

        public TextFrame AddressLabel { get; } = new TextFrame { Text = "Адрес" };
        public TextFrame Address { get; } = new TextFrame();

        public MapFrame<TitleWithLabelItemVM> Map { get; } = new MapFrame<TitleWithLabelItemVM>();

        public CommandFrame WriteToAdministratorButton { get; } = new CommandFrame();
    }
}

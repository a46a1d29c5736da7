/*
 * Fills an information page for one medical organisation from navigation arguments: name, registry
 * phone, address, an identifier kept in Mcod and a JSON-encoded location. The location both
 * centres the map and places a single marker built from the same name and address.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using SolmeTix.Maps.Core;
using System.Collections.ObjectModel;
using System.Text;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class MedicalOrganizationsInfoPageVM : DefaultPageVM
    {
        public string Mcod;
        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            base.OnPassArguments(bundle);
            ClinicName.Text = bundle.GetString("Name");
            // The ?? repeats the fallback, so a null coming back from GetString also shows the
            // placeholder rather than an empty phone field.
            TelephoneNumber.Text = bundle.GetString("Phone", "Отсутствует") ?? "Отсутствует";
            Address.Text = bundle.GetString("Address");
            Mcod = bundle.GetString("Mcod");
            // The same Location instance centres the map and positions the marker, so the pin sits
            // in the middle of the initial view at the fixed zoom of 12.
            var loc = bundle.GetAsJson<Location>("Location");
            Map.Center = loc;
            Map.ZoomLevel = 12;
            // This must run after ClinicName and Address are filled, because the marker item takes
            // their Text values when it is constructed.
            Map.DataSource = new ObservableCollection<TitleWithLabelItemVM>() { new TitleWithLabelItemVM(ClinicName.Text, Address.Text) { Location = loc } };
        }
        public override ITextFrame Title { get; } = new TextFrame { Text = "Информация" };
        public TextFrame ClinicLabel { get; } = new TextFrame { Text = "Медорганизация" };
        public TextFrame ClinicName { get; } = new TextFrame();
        public TextFrame TelephoneNumberLabel { get; } = new TextFrame() { Text = "Телефон регистратуры" };
        public TextFrame TelephoneNumber { get; } = new TextFrame();
        public TextFrame AddressLabel { get; } = new TextFrame { Text = "Адрес" };
        public TextFrame Address { get; } = new TextFrame();
        public MapFrame<TitleWithLabelItemVM> Map { get; } = new MapFrame<TitleWithLabelItemVM>();
        public CommandFrame WriteToAdministratorButton { get; } = new CommandFrame();
    }
}

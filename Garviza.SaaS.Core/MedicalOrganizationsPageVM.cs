/*
 * Page view model for the organisation list, which can be shown either as a list or on a map of
 * pins. It also has a filter button, a search field, a map address field and an empty-state
 * message.
 */
using SolmeTix;
using SolmeTix.Maps.Core;

namespace Garviza.SaaS.Core
{
    public class MedicalOrganizationsPageVM : Garviza.SaaS.Core.ViewModels.DefaultPageVM
    {
        public override ITextFrame Title { get; } =
            new TextFrame { Text = "Медицинские организации" };

        public FilterCommandFrame OpenFilterPageButton { get; } =
            new FilterCommandFrame();

        public ListFrame<MapPinItemVM> Items { get; } =
            new ListFrame<MapPinItemVM>();

        public MapFrame<MapPinItemVM> Map { get; } =
            new MapFrame<MapPinItemVM>();

        public RadioGroupFrame Segments { get; } =
            new RadioGroupFrame();

        public ITextFrame EmptyMessage { get; } =
            new TextFrame {Text = "Нет медицинских организации"};

        public ITextEditorFrame SearchField { get; } =
            new TextEditorFrame {Hint = "Поиск"};

        public TextEditorFrame MapSearchingField { get; } =
            new TextEditorFrame {Hint = "Введите ваш адрес"};

        public MedicalOrganizationsPageVM()
        {
            // The segments are added in order, so index 0 is the list view and index 1 is the map
            // view.
            this.Segments.Items.Add("Списком");
            this.Segments.Items.Add("На карте");
        }
    }
}

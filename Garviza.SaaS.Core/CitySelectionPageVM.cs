/*
 * Holds the city picker's state; its title is the changeable ChangeableTitle frame, and
 * EmptyMessage is the text the controller attaches for a list with no items.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
	public class CitySelectionPageVM : DefaultPageVM
	{
        public override ITextFrame Title => ChangeableTitle;

        public TextFrame ChangeableTitle { get; } = new TextFrame { };

		public ListFrame<RegionTitleItemVM> Cities { get; } = new ListFrame<RegionTitleItemVM>();

		public TextFrame EmptyMessage { get; } = new TextFrame { Text = "Города не найдены" };

		public ButtonFrame ChooseButton { get; } = new ButtonFrame { Text = "Выбрать" };
		
		public ITextEditorFrame SearchField { get; } = new TextEditorFrame { Hint = "Поиск" };
	}
}

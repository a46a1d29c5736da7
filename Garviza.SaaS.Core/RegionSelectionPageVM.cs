/*
 * Page view model for region selection. Its title is the changeable title frame.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class RegionSelectionPageVM : DefaultPageVM
    {
        public override ITextFrame Title => this.ChangeableTitle;

        /// <summary>
        /// Back completes the scenario and returns true, which marks the back press as handled.
        /// </summary>
        public override bool HandleBackPressed()
        {
            this.Scenario.Complete(this);
            return true;
        }

        public TextFrame ChangeableTitle { get; } = new TextFrame();

        public ListFrame<RegionTitleItemVM> Regions { get; } = new ListFrame<RegionTitleItemVM>();

        public TextFrame EmptyMessage { get; } = new TextFrame { Text = "Регионы не найдены" };

        public ButtonFrame ChooseButton { get; } = new ButtonFrame { Text = "Выбрать" };

        public ITextEditorFrame SearchField { get; } = new TextEditorFrame {Hint = "Поиск"};
    }
}

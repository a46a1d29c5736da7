/*
 * Weekday picker page model with a fixed title, a list of radio-button items, and Next and
 * ClearButton commands.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class WeekdaysPickerPageVM : ExtendedPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame
        {
            Text = "Выберите день недели",
        };

        public ListFrame<TitleWithRadioButtonItemVM> Items { get; } = new ListFrame<TitleWithRadioButtonItemVM>();
        public CommandFrame Next { get; } = new CommandFrame();
        public CommandFrame ClearButton { get; } = new CommandFrame();
    }
}

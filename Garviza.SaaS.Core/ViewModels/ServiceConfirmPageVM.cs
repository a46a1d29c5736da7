/*
 * Confirmation page model whose title is the settable ChangeableTitle, with an item list and a
 * confirm button.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ServiceConfirmPageVM : DefaultPageVM
    {
        public override ITextFrame Title => ChangeableTitle;
        public TextFrame ChangeableTitle { get; } = new TextFrame();
        public ListFrame<ExtendedItemVM> Items { get; } = new ListFrame<ExtendedItemVM>();
        public ButtonFrame ConfirmAppointment { get; } = new ButtonFrame { Text = "Подтвердить" };
    }
}

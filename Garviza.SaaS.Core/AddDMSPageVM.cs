/*
 * Holds the DMS policy page's state: a fixed title, an item list that a controller fills, and two
 * next buttons of which the controller shows one.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class AddDMSPageVM : ExtendedPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame { Text = "Укажите номер полиса ДМС" };

        public ListFrame<ExtendedItemVM> Items { get; } = new ListFrame<ExtendedItemVM>();

        public ButtonFrame NextCommandBlue { get; } = new ButtonFrame { Text = "Далее" };

        public ButtonFrame NextCommandGrey { get; } = new ButtonFrame { Text = "Далее" };
    }
}

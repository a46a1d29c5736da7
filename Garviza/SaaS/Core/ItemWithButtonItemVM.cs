/*
 * Item view model with one read-only button frame, created with the item and captioned from the
 * constructor argument.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class ItemWithButtonItemVM : ExtendedItemVM
    {
        public ButtonFrame Command { get; } = new ButtonFrame();

        public ItemWithButtonItemVM(string textInButton)
        {
            Command.Text = textInButton;
        }
    }
}

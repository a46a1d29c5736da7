/*
 * List row holding a single button whose caption comes from the constructor argument.
 */
using SolmeTix;
using Garviza.SaaS.Core;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class ItemWithButtonItemVM: ExtendedItemVM
    {
        public ButtonFrame Command { get; } = new ButtonFrame();

        public ItemWithButtonItemVM(string textInButton) : base()
        {
            Command.Text = textInButton;
        }
    }
}

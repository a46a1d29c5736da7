/*
 * Bot control shown as a panel button, reporting its form element's value.
 */
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels
{
    public class BotPanelButtonItemVM : BotControlItemVM
    {
        public override string Value { get  { return Element.Value; } }

        public override bool HasValue { get  { return true; } }

        public ButtonFrame Click { get; } = new ButtonFrame();
    }
}

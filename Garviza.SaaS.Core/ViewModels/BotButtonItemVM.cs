/*
 * Bot control shown as a button, whose reported value comes from its form element.
 */
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels
{
    public class BotButtonItemVM : BotControlItemVM
    {
        public override string Value { get  { return Element.Value; } }

        public override bool HasValue { get  { return true; } }
        public ButtonFrame Click { get; } = new ButtonFrame();
    }
}

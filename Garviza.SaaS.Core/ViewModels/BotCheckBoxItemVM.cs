/*
 * Bot control shown as a check box for one option of a form element.
 */
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels
{
    public class BotCheckBoxItemVM : BotControlItemVM
    {
        /// <summary>
        /// Index into Element.Options; it picks which option string this box reports as its value.
        /// </summary>
        public int OptionIndex { get; set; }

        public TextFrame Name { get; } = new TextFrame();
        public CheckBoxFrame Check { get; } = new CheckBoxFrame();

        /// <summary>
        /// An unset (null) Check.Checked counts as unchecked, so this never reports a null state.
        /// </summary>
        public override bool Checked
        {
            get
            {
                if (Check.Checked.HasValue)
                    return Check.Checked.Value;

                return false;
            }
        }
        public override string Value { get  { return Element.Options[OptionIndex]; } }

        public override bool HasValue { get  { return true; } }
    }
}

/*
 * Form row models. One is a gender choice row with two fixed captions and a single checkbox. The
 * other is an abstract base for input rows that holds a title and a required flag; its validation
 * passes only when the row is optional, and subclasses add their own value check.
 */
using SolmeTix;
using Garviza.SaaS.Core;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class GenderChoiseItemVM: ExtendedItemVM
    {
        public TextFrame Man { get; } = new TextFrame { Text = "Мужчина" };

        public TextFrame Woman { get; } = new TextFrame { Text = "Женщина" };

        public CheckBoxFrame CheckBox { get; } = new CheckBoxFrame { Checked = false };
    }

    public abstract class InputFormItemVM: ExtendedItemVM
    {
        public bool Required { get; }

        public TextFrame Title { get; } = new TextFrame();

        public InputFormItemVM(bool required = false): base()
        {
            Required = required;
        }

        public virtual bool CheckValidation()
        {
            return !Required;
        }
    }
}

/*
 * Form row with a title and a text editor whose input type and hint come from the constructor. A
 * required row passes validation only when the editor text is not null or empty; an optional row
 * always passes.
 */
using SolmeTix;
using Garviza.SaaS.Core;
using SolmeTix.Extended.Core;


namespace Garviza.SaaS.Core
{
    public class TitleWithTextFieldItemVM: InputFormItemVM
    {
        public TextEditorFrame Text { get; } = new TextEditorFrame();

        public TitleWithTextFieldItemVM(string label, string hint = null, bool required = false, InputType inputType = InputType.Default) : base(required)
        {
            Title.Text = label;
            Text.InputType = inputType;
            Text.Hint = hint;
        }

        public override bool CheckValidation()
        {
            return !Required || !Text.Text.IsNullOrEmpty();
        }
    }
}

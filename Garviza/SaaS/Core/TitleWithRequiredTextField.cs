/*
 * Item view model that pairs a title label with a text editor; the constructor sets the label,
 * input type and hint.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core {
  public class TitleWithRequiredTextField : ExtendedItemVM {
    public TextEditorFrame Text { get; } = new TextEditorFrame();
    public TextFrame Title { get; } = new TextFrame();
    public TitleWithRequiredTextField(string label, string hint = null, InputType inputType = InputType.Default) {
      Title.Text = label;
      Text.InputType = inputType;
      Text.Hint = hint;
    }
  }
}

/*
 * Title-plus-text-editor item built like TitleWithRequiredTextField, except that its Text and
 * Title frames can be replaced after construction.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core {
  public class TitleWithRequiredTextFieldItemVM : ExtendedItemVM {

    public TextEditorFrame      Text  { get; set; } = new TextEditorFrame();
    public TextFrame            Title { get; set; } = new TextFrame();

    /// <summary>
    /// Settings go onto the default frames, so replacing a frame later drops its label, hint or
    /// input type.
    /// </summary>
    public TitleWithRequiredTextFieldItemVM(string label, string hint = null, InputType inputType = InputType.Default) {
      Title.Text = label;
      Text.InputType = inputType;
      Text.Hint = hint;
    }
  }
}

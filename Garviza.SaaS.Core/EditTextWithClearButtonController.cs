/*
 * Shows a text editor's clear button only while the editor holds text. Pressing the button empties
 * the text, and the Text subscription then hides the button.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class EditTextWithClearButtonController : FrameController<TextEditorWithClearButtonFrame>
    {
        protected override void Bind()
        {
            Frame.Clear.Execute = () => { Frame.Text = ""; };

            SubscribeOnPropertyChanged(Frame, "Text", () =>
            {
                UpdateVisibility();
            });
			UpdateVisibility();
        }

        private void UpdateVisibility()
        {
            Frame.Clear.SetHidden(Frame.Text.IsNullOrEmpty());
        }
    }
}

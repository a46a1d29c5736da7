/*
 * Hides the bot commands panel while the keyboard is in editing mode and shows it again when
 * editing ends, by watching Keyboard.Editing.
 */
using Garviza.Api;
using SolmeTix.Chat;
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ChatCommandsPanelController : FrameController<ChatPageVM>
    {
        protected override void Bind()
        {
            SubscribeOnPropertyChanged(Frame.Keyboard, nameof(Frame.Keyboard.Editing), OnKeyboardStateChanged);
        }

        private void OnKeyboardStateChanged()
        {
            Frame.CommandsPanel.SetHidden(Frame.Keyboard.Editing);
        }
    }
}

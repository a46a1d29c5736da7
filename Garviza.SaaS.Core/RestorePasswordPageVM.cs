/*
 * Page view model for password recovery: a title, buttons to create an account and to start
 * recovery, a back command, and an e-mail field with a clear button.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class RestorePasswordPageVM : ViewModels.DefaultPageVM

    {
        public override ITextFrame Title { get; } = new TextFrame { Text = "Восстановление пароля" };

        public ButtonFrame CreateNewAccount { get; } =
            new ButtonFrame { Text = "Создать новую учетную запись" };

        public ButtonFrame RestorePassword { get; } =
            new ButtonFrame { Text = "Восстановить пароль" };

        /// <summary>
        /// Its Done return key raises ActionRequested, which RestorePasswordBindingController uses
        /// to start recovery.
        /// </summary>
        public TextEditorFrame Login { get; } = new TextEditorFrame
        {
            Hint = "Введите e-mail",
            InputType = InputType.Email,
            ReturnKeyType = EditorRequestType.Done
        };

        public CommandFrame GoBack { get; } = new CommandFrame();

        public ButtonFrame LoginClearField { get; } = new ButtonFrame();
    }
}

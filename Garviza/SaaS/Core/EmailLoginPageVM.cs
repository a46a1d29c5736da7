/*
 * View model for an e-mail and password sign-in page: get-only properties, each created once per
 * instance with fixed texts and hints, and no logic of its own.
 */
using SolmeTix;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core {
    public class EmailLoginPageVM : DefaultPageVM {
        public override ITextFrame Title { get; } = new TextFrame { Text = "Вход в приложение" };
        public ButtonFrame MakeLogin { get; } = new ButtonFrame { Text = "Войти" };
        public TextEditorFrame Login { get; } = new TextEditorFrame { Hint = "Введите e-mail", InputType = InputType.Email };
        public TextEditorFrame Password { get; } = new TextEditorFrame { Hint = "Введите пароль", InputType = InputType.Password };
        public ButtonFrame ForgotPassword { get; } = new ButtonFrame { Text = "Забыли пароль?" };
        /// <summary>
        /// Unlike the buttons, this carries no text.
        /// </summary>
        public CommandFrame GoBack { get; } = new CommandFrame { };
        public ButtonFrame CreateNewAccount { get; } = new ButtonFrame { Text = "Создать новую учетную запись", };

        /// <summary>
        /// These two get no text, and nothing here links them to the editors.
        /// </summary>
        public ButtonFrame LoginClearField { get; } = new ButtonFrame();
        public ButtonFrame PasswordClearField { get; } = new ButtonFrame();

    }
}

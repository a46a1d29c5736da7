/*
 * Holds the frames of the e-mail login page, each created once with its fixed text, hint or input
 * type, while the binding controller assigns their actions and visibility. The two clear-field
 * buttons and the GoBack command carry no label.
 */
using SolmeTix;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
	public class EmailLoginPageVM : DefaultPageVM
	{
		public override ITextFrame Title { get; } = new TextFrame { Text = "Вход в приложение" };
		public ButtonFrame MakeLogin { get; } = new ButtonFrame { Text = "Войти" };
		public TextEditorFrame Login { get; } = new TextEditorFrame { InputType = InputType.Email, Hint = "Введите e-mail" };
		public TextEditorFrame Password { get; } = new TextEditorFrame { InputType = InputType.Password, Hint = "Введите пароль" };
		public ButtonFrame ForgotPassword { get; } = new ButtonFrame { Text = "Забыли пароль?" };
		public CommandFrame GoBack { get; } = new CommandFrame();
		public ButtonFrame CreateNewAccount { get; } = new ButtonFrame { Text = "Создать новую учетную запись" };
		public ButtonFrame LoginClearField { get; } = new ButtonFrame();
		public ButtonFrame PasswordClearField { get; } = new ButtonFrame();
	}
}

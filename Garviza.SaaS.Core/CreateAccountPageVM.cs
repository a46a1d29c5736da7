/*
 * Holds the sign-up page's state: five text editors with clear buttons (first name, last name,
 * e-mail and the password twice), a register button and a back command.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class CreateAccountPageVM : DefaultPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame { Text = "Регистрация" };

        public ButtonFrame CreateAccount { get; } = new ButtonFrame { Text = "Зарегистрироваться" };

        public CommandFrame GoBack { get; } = new CommandFrame { };

        public TextEditorWithClearButtonFrame Name { get; } = new TextEditorWithClearButtonFrame { Hint = "Имя" };

        public TextEditorWithClearButtonFrame SecondName { get; } = new TextEditorWithClearButtonFrame { Hint = "Фамилия" };

        /// <summary>
        /// The e-mail and password editors set their input type here, so the controller does not
        /// have to.
        /// </summary>
        public TextEditorWithClearButtonFrame Login { get; } = new TextEditorWithClearButtonFrame { Hint = "Введите e-mail", InputType = InputType.Email };

        public TextEditorWithClearButtonFrame Password { get; } = new TextEditorWithClearButtonFrame { Hint = "Введите пароль", InputType = InputType.Password };

        public TextEditorWithClearButtonFrame RepeatedPassword { get; } = new TextEditorWithClearButtonFrame { Hint = "Повторите пароль", InputType = InputType.Password };
    }
}

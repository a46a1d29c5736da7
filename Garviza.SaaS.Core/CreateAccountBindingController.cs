/*
 * Drives the sign-up page. The button, or the Go action on any of the five fields, runs
 * CreateAccount. It checks each field in turn, checks that the two passwords match and then calls
 * the API to create a patient account. Success shows a short notice and returns to the email login
 * page; a failure shows the innermost exception's message.
 */
using System;
using SolmeTix;
using SolmeTix.Extended.Core;
using Plugin.Permissions;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class CreateAccountBindingController : FrameController<CreateAccountPageVM>
    {
        protected override void Bind()
        {
            Frame.CreateAccount.Execute = CreateAccount;
            Frame.GoBack.Execute = () => { Frame.GetDefaultNavigationManager().GoBack(); };

            this.ChainInputs(EditorRequestType.Go, () => { CreateAccount();  }, Frame.Name, Frame.SecondName, Frame.Login, Frame.Password, Frame.RepeatedPassword);
        }

        private void CreateAccount()
        {
            var name = Frame.Name.Text;
            var secondName = Frame.SecondName.Text;
            var login = Frame.Login.Text;
            var password = Frame.Password.Text;
            var repeatedPassword = Frame.RepeatedPassword.Text;

            // The checks stop at the first empty field, so only one error shows at a time.
            if (!Check(name, "Поле с именем на заполнено"))
            {
                return;
            }

            if (!Check(secondName, "Поле с фамилией на заполнено"))
            {
                return;
            }

            if (!Check(login, "Поле с почтовым адресом на заполнено"))
            {
                return;
            }

            if (!Check(password, "Поле с паролем на заполнено"))
            {
                return;
            }

            if (!Check(repeatedPassword, "Поле с повтором пароля на заполнено"))
            {
                return;
            }

            // The passwords must match exactly, case included, so "Abc1" and "abc1" are rejected.
            if (StringComparer.Ordinal.Compare(password, repeatedPassword) != 0)
            {
                Frame.SimpleInteractions.ShowError("Пароли не совпадают", null, null);
                return;
            }

            // RecreateToken supplies the cancellation token for this call, and the loading
            // indicator is tied to it.
            CoreContext.Api.CreateAccount(RecreateToken(), name, secondName, login, password, UserType.PATIENT).OnFaultOnUI((ex) =>
            {
                ex = ex.GetBaseException();

                Frame.SimpleInteractions.ShowError(ex.BuildExceptionMessage(), null, "Ок");
            })
            .OnCompletedOnUI(() =>
            {
                Frame.SimpleInteractions.ShowFastNotification("Учетная запись создана успешно");
                // GoBackTo returns to the login page rather than only one step back.
                Frame.GetDefaultNavigationManager().GoBackTo<EmailLoginPageVM>();
            }).AttachIndicator(Frame.LoadingIndicator);
        }

        private bool Check(string value, string message)
        {
            // Whitespace counts as empty, so "   " fails the check.
            if (value.IsNullOrWhiteSpace())
            {
                Frame.SimpleInteractions.ShowError(message, null, null);
                return false;
            }

            return true;
        }

        protected override void Unbind()
        {
            Frame.Keyboard.Editing = false;
            base.Unbind();
        }
    }
}

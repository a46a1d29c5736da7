/*
 * Runs the password recovery page. It checks the e-mail, calls the recovery API with a loading
 * indicator, and on success shows a notification and returns to the e-mail login page. A failure
 * shows the base exception's message. A clear button appears only while the login field has text.
 */
using SolmeTix;
using Garviza.SaaS.Core.ViewModels;
using System;

namespace Garviza.SaaS.Core
{
    public class RestorePasswordBindingController : FrameController<RestorePasswordPageVM>
    {
        protected override void Bind()
        {
            this.Frame.CreateNewAccount.Execute = this.OnCreateNewAccountClicked;
            this.Frame.RestorePassword.Execute = this.OnRestoreClicked;

            this.Frame.GoBack.Execute = () => this.Frame.GetDefaultNavigationManager().GoBack();

            // Each change to the login text recalculates whether the clear button is hidden.
            this.SubscribeOnPropertyChanged(this.Frame.Login,
                nameof(this.Frame.Login.Text),
                () => this.HideFrame(this.Frame.Login, this.Frame.LoginClearField)
            );

            this.Frame.LoginClearField.Execute = () => this.ClearField(this.Frame.Login);
            // The field starts empty, so the clear button starts hidden to match.
            this.Frame.LoginClearField.SetHidden(true);

            // Any keyboard action on the login field starts recovery, whatever the request type.
            this.SubscribeOnEvent(this.Frame.Login,
                nameof(this.Frame.Login.ActionRequested),
                new Action<EditorRequestType>(requestType => this.OnRestoreClicked()));
        }

        private void OnCreateNewAccountClicked()
        {
            this.Frame.GetDefaultNavigationManager()
                .ShowView<CreateAccountPageVM>();
        }

        private void OnRestoreClicked()
        {
            string login = this.Frame.Login.Text;

            // A blank e-mail is rejected before any request is made.
            if (login.IsNullOrWhiteSpace())
            {
                this.Frame.SimpleInteractions.ShowError("Поле e-mail не заполнено");
                return;
            }

            this.Frame.LoadingIndicator.ShowIndicator();
            CoreContext.Api.RestorePassword(this.RecreateToken(), login)
                .AttachIndicator(this.Frame.LoadingIndicator)
                .OnFaultOnUI(
                    ex =>
                    {
                        // The base exception is used so that the message shown comes from the
                        // innermost error rather than a wrapper.
                        ex = ex.GetBaseException();

                        this.Frame.SimpleInteractions.ShowError(
                            ex.BuildExceptionMessage(), null, "Ок");
                    })
                .OnCompletedOnUI(
                    () =>
                    {
                        this.Frame.SimpleInteractions.ShowFastNotification(
                          "Ссылка для восстановления пароля отправлена к Вам на почту");

                        // On success the user is returned to the e-mail login page, not just to
                        // the previous page.
                        this.Frame.GetDefaultNavigationManager().GoBackTo<EmailLoginPageVM>();
                    });
        }

        private void ClearField(TextEditorFrame frame)
        {
            frame.Text = "";
        }

        private void HideFrame(TextEditorFrame textEditor, ButtonFrame clearButton)
        {
            clearButton.SetHidden(textEditor.Text.IsNullOrWhiteSpace());
        }

        protected override void Unbind()
        {
            // Editing is turned off before unbinding so the keyboard does not stay open after the
            // page is left.
            this.Frame.Keyboard.Editing = false;
            base.Unbind();
        }
    }
}

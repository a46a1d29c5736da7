/*
 * Drives the e-mail login page. Bind attaches handlers to the page's buttons and editors,
 * MakeLogin checks both fields and calls the session service, and a successful login moves on to
 * the tabs page. Each editor's clear button is shown only while that editor holds non-whitespace
 * text, which is tracked through property-changed subscriptions.
 */
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
	public class EmailLoginBindingController : FrameController<EmailLoginPageVM>
	{
		protected override void Bind()
		{
			Frame.MakeLogin.Execute = MakeLogin;
			Frame.GoBack.Execute = () => Frame.GetDefaultNavigationManager().GoBack();
			Frame.ForgotPassword.Execute = OnForgotPassworkClicked;
			Frame.CreateNewAccount.Execute = OnCreateNewAccountClicked;
			// Every change of Login.Text re-evaluates the clear button, including the empty string
			// set by ClearField, so the button hides itself after use.
			SubscribeOnPropertyChanged(Frame.Login, nameof(Frame.Login.Text), () => HideFrame(Frame.Login, Frame.LoginClearField));
			Frame.LoginClearField.Execute = () => ClearField(Frame.Login);
			// The button starts hidden, and the subscription above updates it as the text changes.
			Frame.LoginClearField.SetHidden(true);
			SubscribeOnPropertyChanged(Frame.Password, nameof(Frame.Password.Text), () => HideFrame(Frame.Password, Frame.PasswordClearField));
			Frame.PasswordClearField.Execute = () => ClearField(Frame.Password);
			Frame.PasswordClearField.SetHidden(true);
			this.ChainInputs(EditorRequestType.Search, MakeLogin, Frame.Login, Frame.Password);
		}

		private void OnCreateNewAccountClicked()
		{
			Frame.GetDefaultNavigationManager().ShowView<CreateAccountPageVM>();
		}

		private void OnForgotPassworkClicked()
		{
			Frame.GetDefaultNavigationManager().ShowView<RestorePasswordPageVM>();
		}

		void MakeLogin()
		{
			var email = Frame.Login.Text;
			var password = Frame.Password.Text;

			// The e-mail is checked before the password, so with both empty only the e-mail error
			// appears and no request is sent.
			if (email.IsNullOrWhiteSpace())
			{
				Frame.SimpleInteractions.ShowError("Поле e-mail не заполнено");
				return;
			}

			if (password.IsNullOrWhiteSpace())
			{
				Frame.SimpleInteractions.ShowError("Поле с паролем не заполнено");
				return;
			}

			// The password is passed as a secure string; on success the tabs page is shown with
			// the ClearStack and Animated flags combined.
			CoreContext.SessionService.Login(email, password.ToSecureString())
				.AttachFaultIndicator(Frame.LoadingIndicator)
				.OnFaultOnUI(ex =>
				{
					// A 401 response gets its own wrong-credentials message; any other fault goes
					// to the page's general exception handler.
					if (ex is SolmeTix.Http.HttpException httpException && httpException.ResponceMessage.StatusCode == System.Net.HttpStatusCode.Unauthorized)
					{
						Frame.SimpleInteractions.ShowError("Неверный логин или пароль", "Ошибка");
						return;
					}
					Frame.HandleException(ex);
				})
				.OnCompletedOnUI(() => Frame.GetDefaultNavigationManager().ShowView<TabsPageVM>(NavParams.ClearStack | NavParams.Animated));
		}

		void ClearField(TextEditorFrame frame)
		{
			frame.Text = "";
		}

		void HideFrame(TextEditorFrame textEditor, ButtonFrame clearButton)
		{
			clearButton.SetHidden(textEditor.Text.IsNullOrWhiteSpace());
		}

		protected override void Unbind()
		{
			Frame.Keyboard.Editing = false;
			base.Unbind();
		}
	}
}

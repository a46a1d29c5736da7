/*
 * Keeps the profile page's login and logout buttons in step with the session so that exactly one
 * of them is visible. If the user is not signed in at bind time, the controller waits for the
 * session's Authentificated event and then swaps the two buttons.
 */
using System.Security;
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ProfileAuthButtonController : FrameController<ProfilePageVM>
    {
        protected override void Bind()
        {
            Frame.LogoutCommand.SetHidden(!CoreContext.SessionService.IsAutentificated);
            Frame.LoginCommand.SetHidden(CoreContext.SessionService.IsAutentificated);

            if (!CoreContext.SessionService.IsAutentificated)
            {
                CoreContext.SessionService.Authentificated += OnAuthentificated;
            }
        }

        private void OnAuthentificated(SecureString token, UserDTO user)
        {
            // Unsubscribes first so the swap runs only once, then applies the button change
            // through RunOnUIThread.
            CoreContext.SessionService.Authentificated -= OnAuthentificated;

            RunOnUIThread(() =>
            {
                Frame.LogoutCommand.SetHidden(!CoreContext.SessionService.IsAutentificated);
                Frame.LoginCommand.SetHidden(CoreContext.SessionService.IsAutentificated);
            });
        }

        protected override void Unbind()
        {
            CoreContext.SessionService.Authentificated -= OnAuthentificated;
            base.Unbind();
        }
    }
}

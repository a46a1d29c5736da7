/*
 * Tries to restore the session each time the tabs page becomes active while the user is not signed
 * in. A failed restore forces a logout.
 */
using System;
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels
{
    public class TabsPageStateController : FrameController<TabsPageVM>
    {
        protected override void Bind()
        {
            // The token is created at bind time and later passed to RestoreAuthorization.
            this.RecreateToken();
            this.SubscribeOnPropertyChanged(this.Frame, nameof(this.Frame.Active), this.OnActiveChanged);
        }

        private void OnActiveChanged()
        {
            if (this.Frame.Active)
            {
                this.UpdateState();
            }
        }

        private void UpdateState()
        {
            if (CoreContext.SessionService.IsAutentificated)
            {
                return;
            }

            CoreContext
                .SessionService
                .RestoreAuthorization(this.Token)
                .OnFaultOnUI((Exception ex) =>
                    {
                        // Any restore error triggers ForceLogout. The indicator below is attached
                        // under the key "restoreAuth".
                        CoreContext.SessionService.ForceLogout().NoWarning();
                    })
                .AttachIndicator(this.Frame.LoadingIndicator, "restoreAuth");
        }
    }
}

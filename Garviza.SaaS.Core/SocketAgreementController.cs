/*
 * Asks the user to accept updated terms of use when the socket reports them. It logs out if the
 * user refuses or if sending the acceptance fails.
 */
using System;
using SolmeTix;
using SolmeTix.Extended.Core;
using System.Threading;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
    public class SocketAgreementController: FrameController<GarvizaSaaSApplicationVM>
    {
        protected override void Bind()
        {
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.TermsOfUseUpdated), OnTermsOfUseUpdated);
        }

        private void OnTermsOfUseUpdated(AppDTO appDTO)
        {
            // The version and user id are read before moving to the UI thread, so the acceptance
            // sent later carries the values from this event.
            var agreementVersion = appDTO.TermsOfUse.Version;
            var userId = CoreContext.SessionService.Data.Id;
            RunOnUIThread(() =>
                SolmeTix.Extended.Core.AppContext.Application.Model.As<IUserAgreementDialog>().ShowUserAgreementNotification(appDTO.TermsOfUse.Url).WaitForResult().OnCompletedOnUI(result => 
                {
                    // Any result other than Yes is treated as a refusal.
                    if (result == NotificationResult.Yes)
                    {
                        // On success no further step is taken; only a fault leads to logout, which
                        // is handled on the UI thread.
                        CoreContext.Api.AcceptAgreement(CancellationToken.None, userId, agreementVersion)
                            .OnFaultOnUI(ex => Logout("Не удалось принять пользовательское соглашение"));
                    }
                    else
                    {
                        Logout("Для дальнейшей работы необходимо принять условия пользовательского соглашения");
                    }
                }));
        }

        void Logout(string message)
        {
            // The message is shown before the logout is started.
            CoreContext.ToastService.ShowSimpleNotification(message);
            CoreContext.SessionService.Logout(default(CancellationToken));
        }
    }
}

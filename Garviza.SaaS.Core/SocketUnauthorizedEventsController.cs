/*
 * Handles the three unauthorized socket events by forcing a logout and then showing a toast that
 * tells the user why.
 */
using SolmeTix;

namespace Garviza.SaaS.Core
{
    public class SocketUnauthorizedEventsController : FrameController<GarvizaSaaSApplicationVM>
    {
        protected override void Bind()
        {
            // Each event has its own handler, and the handlers differ only in the message they
            // show.
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.UnauthorizedNoSnils), OnUnauthorizedNoSnils);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.UnauthorizedNoUser), OnUnauthorizedNoUser);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.UnauthorizedNoSession), OnUnauthorizedNoSession);
        }
        
        private void OnUnauthorizedNoUser()
        {
            // In all three handlers the logout is forced before the message appears.
            CoreContext.SessionService.ForceLogout();
            CoreContext.ToastService.ShowSimpleNotification("Вы незарегистрированы в системе");
        }

        private void OnUnauthorizedNoSession()
        {
            CoreContext.SessionService.ForceLogout();
            CoreContext.ToastService.ShowSimpleNotification("Неверная сессия");
        }

        private void OnUnauthorizedNoSnils()
        {
            CoreContext.SessionService.ForceLogout();
            CoreContext.ToastService.ShowSimpleNotification("У Вас не указан СНИЛС");
        }
    }
}

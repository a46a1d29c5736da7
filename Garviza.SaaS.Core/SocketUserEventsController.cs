/*
 * Attaches three user socket events from ApiSocketTracker, UserCreated, UserStatusUpdated and
 * UserUnfoUpdated, to one handler each. The handlers take UserDTO for the created and info events
 * and UserStateDTO for the status event.
 */
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
    public class SocketUserEventsController : FrameController<GarvizaSaaSApplicationVM>
    {
        protected override void Bind()
        {
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.UserCreated), UserCreated);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.UserStatusUpdated), UserStatusUpdated);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.UserUnfoUpdated), UserUnfoUpdated);
        }

        private void UserCreated(UserDTO user)
        {
        }

        private void UserStatusUpdated(UserStateDTO state)
        {
        }

        private void UserUnfoUpdated(UserDTO user)
        {
        }
    }
}

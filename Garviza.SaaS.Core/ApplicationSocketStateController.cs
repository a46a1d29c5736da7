/*
 * Keeps the API socket running only while the user is authenticated, the application frame is
 * visible and the network is reachable. A change of the frame State and a change of the network
 * status both lead to the same recheck.
 */
using Cookies.Core;
using SolmeTix;
using SolmeTix.Network.Core;

namespace Garviza.SaaS.Core
{
    public class ApplicationSocketStateController : FrameController<GarvizaSaaSApplicationVM>
    {
        NetworkStatus Status
        {
            get { return CoreContext.NetworkService.LastNetworkStatus; }
        }

        protected override void Bind()
        {
            SubscribeOnPropertyChanged(Frame, nameof(Frame.State), OnApplicationStateChanged);
            SubscribeOnEvent(CoreContext.NetworkService, nameof(CoreContext.NetworkService.StatusChanged), OnApplicationStateChanged);
        }
        
        private void OnApplicationStateChanged()
        {
            // When the user is not authenticated it returns without starting or stopping, so
            // tracking keeps whatever state it had.
            if (!CoreContext.SessionService.IsAutentificated)
                return;
            if (Frame.IsVisible() && Status != NetworkStatus.NotReachable)
            {
                // The cookies passed to the tracker are extracted from the session token after it
                // is turned into a plain string.
                CoreContext.ApiSocketTracker.StartTracking(CoreContext.Features.BaseURL, CookieHelper.ExtractCookies(CoreContext.SessionService.Token.MarshalToString()));
            }
            else
            {
                CoreContext.ApiSocketTracker.StopTracking();
            }
        }
    }
}

/*
 * Routes four consultation socket events, for scheduled, initiated, ongoing and ended
 * consultations, to the one UpdateConsultation handler. Every stage of a consultation therefore
 * goes through the same update path.
 */
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
    public partial class SocketConsultationEventsController : FrameController<GarvizaSaaSApplicationVM>
    {
        protected override void Bind()
        {
            // nameof makes each event name a compile-time reference, so a renamed tracker event
            // fails to build here instead of failing silently.
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ConsultationScheduled), UpdateConsultation);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ConsultationInitiated), UpdateConsultation);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ConsultationOngoing), UpdateConsultation);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ConsultationEnded), UpdateConsultation);
        }
    }
}

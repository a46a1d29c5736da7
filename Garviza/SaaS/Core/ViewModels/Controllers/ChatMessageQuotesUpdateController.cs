/*
 * Tracks the lazily loaded message of a quote item's part, using the same binding as the other
 * chat message controllers.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using SolmeTix.LazyProvider;
using SolmeTix.Maps.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class ChatMessageQuotesUpdateController : PartController<QuotesItemVM, ChatMessageItemPart>
    {
        protected override void Bind()
        {
            Part.MessageLOM.TrackLazyObject(this, Updated);
        }

        private void Updated(ChatMessageLOM messageLOM)
        {
        }
    }
}

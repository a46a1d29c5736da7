/*
 * Subscribes a quote-style chat item to changes of its message; the handler takes no action.
 */
using SolmeTix;
using SolmeTix.LazyProvider;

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

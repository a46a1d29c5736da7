/*
 * Chat message item that holds a list of quotes.
 */
using SolmeTix;
using SolmeTix.Chat;

namespace Garviza.SaaS.Core.ViewModels
{
    public class QuotesItemVM : ChatMessageItemVM
    {
        public ListFrame<QuoteItemVM> QuotesItems { get; } = new ListFrame<QuoteItemVM>();
    }
}

/*
 * List item holding a quote's name and text.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class QuoteItemVM : ExtendedItemVM
    {
        public TextFrame Name { get; } = new TextFrame();
        public TextFrame Text { get; } = new TextFrame();
    }
}

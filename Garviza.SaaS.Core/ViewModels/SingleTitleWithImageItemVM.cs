/*
 * List item with a single title.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class SingleTitleWithImageItemVM : ExtendedItemVM
    {
        public TextFrame Title { get; } = new TextFrame();
    }
}

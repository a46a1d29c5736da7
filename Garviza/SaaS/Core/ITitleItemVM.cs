/*
 * Marks a view model item that exposes a TextFrame title.
 */
using SolmeTix;

namespace Garviza.SaaS.Core
{
    public interface ITitleItemVM
    {
        TextFrame Title { get; }
    }
}

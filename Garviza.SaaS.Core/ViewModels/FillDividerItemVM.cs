/*
 * List item with no frames of its own.
 */
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class FillDividerItemVM : ExtendedItemVM
    {
    }
}

/*
 * Empty SelectionPageVM subtype typing the service selection page.
 */
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    [UseBaseTypeForName]
    public class ServiceSelectionPageVM : SelectionPageVM
    {
    }
}

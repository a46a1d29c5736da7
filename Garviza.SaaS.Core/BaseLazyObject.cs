/*
 * Abstract base that gives its subclasses a settable string Id, with all members marked preserved.
 */
namespace Garviza.SaaS.Core
{
    [Preserve(AllMembers = true)]
    public abstract class BaseLazyObject
    {
        public string Id { get; set; }
    }
}

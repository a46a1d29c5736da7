/*
 * Marks a view model item that exposes a string identifier.
 */
namespace Garviza.SaaS.Core
{
    public interface IIdItemVM
    {
        string Id { get; }
    }
}

/*
 * Picks between viewing a relative and adding one on the relative page.
 */
namespace Garviza.SaaS.Core
{
    public enum AddRelativePageType
    {
        View,
        Add
    }
}

/*
 * Names the three chat list filters: all, read and new.
 */
namespace Garviza.Core.Domain
{
    public enum ChatFilterSelected
    {
        All,
        Read,
        New
    }
}

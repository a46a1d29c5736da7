/*
 * Item part that carries a child id.
 */
namespace Garviza.SaaS.Core.ViewModels
{
    public class ChildItemPart
    {
        public ChildItemPart(string id)
        {
            ChildId = id;
        }

        public string ChildId { get; }
    }
}

/*
 * Item part that carries a service id.
 */
namespace Garviza.SaaS.Core.ViewModels
{
    public class CostItemPart
    {
        public CostItemPart(string id)
        {
            ServiceId = id;
        }

        public string ServiceId { get; }  
    }
}

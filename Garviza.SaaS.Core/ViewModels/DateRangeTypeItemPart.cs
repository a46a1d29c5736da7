/*
 * Item part that carries a date range type.
 */
namespace Garviza.SaaS.Core.ViewModels
{
    public class DateRangeTypeItemPart
    {
        public DateRangeTypeItemPart(DateRangeType type)
        {
            DateRangeType = type;
        }

        public DateRangeType DateRangeType { get; }
    }
}

/*
 * Three ways of picking dates: any date, chosen weekdays, or a date-time range.
 */
namespace Garviza.SaaS.Core
{
    public enum DateRangeType
    {
        AnyDate,
        ChooseWeekdays,
        InputDateTimeRange
    }
}

/*
 * Wraps one Weekdays value in a read-only property that is set once by the constructor.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class WeekdayItemPart
    {
        public Weekdays Weekday { get; }

        public WeekdayItemPart(Weekdays day)
        {
            Weekday = day;
        }
    }
}

/*
 * Item part that carries one weekday value.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class WeekdayItemPart
    {

        public WeekdayItemPart(Weekdays day)
        {
            Weekday = day;
        }

        public Weekdays Weekday { get; }

    }
}

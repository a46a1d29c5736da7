/*
 * List item for one schedule time, shown as hours and minutes.
 */
using System;
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ScheduleTimeItemVM : ExtendedItemVM
    {
        public ScheduleTimeItemVM(DateTime dateTime)
        {
            Time.Value = dateTime;
        }
        public ValueFrame<DateTime> Time { get; } = new ValueFrame<DateTime>()
        {
            ValueToString = DateToString
        };

        /// <summary>
        /// 24-hour time with no time zone conversion; 9:05 in the morning shows as 09:05.
        /// </summary>
        private static string DateToString(DateTime date)
        {
            return date.ToString("HH:mm");
        }
    }
}

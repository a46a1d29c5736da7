/*
 * Required-aware form input for choosing a date in UTC, shown as day.month.year.
 */
using System;
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels
{
    public class DatePickerItemVM : InputFormItemVM
    {
        public DatePickerItemVM(string hint = null, bool required = false) : base(required)
        {
            Date.Hint = hint;
            Date.Mode = DateInputMode.Date;
            // Earliest pickable date is the local time at construction.
            Date.MinDate = DateTime.Now;
            Date.GetDateString = GetDateString;
            Date.TimeZone = TimeZoneInfo.Utc;
        }


        public DateTimeFrame Date { get; } = new DateTimeFrame();

        /// <summary>
        /// Passes when the field is optional or its text is not empty.
        /// </summary>
        public override bool CheckValidation()
        {
            return !Required || !Date.Text.IsNullOrEmpty();
        }


        private string GetDateString(DateTime? date)
        {
            if (!date.HasValue) return null;
            // For example the fifth of March is shown as 05.03 followed by the four-digit year.
            return date.Value.ToString("dd.MM.yyyy");
        }
    }
}

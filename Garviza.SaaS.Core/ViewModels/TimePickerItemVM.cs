/*
 * Required-aware form input for choosing a time in UTC, shown in the current culture's short time
 * pattern.
 */
using System;
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels
{
    public class TimePickerItemVM : InputFormItemVM
    {
        public TimePickerItemVM(string hint = null, bool required = false) : base(required)
        {
            Date.Hint = hint;
            Date.Mode = DateInputMode.Time;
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
            // Short time pattern, such as 14:30 in a 24-hour culture or 2:30 PM in en-US.
            return date.Value.ToString("t");
        }
    }
}

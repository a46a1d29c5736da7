/*
 * Defines a date input frame whose text is built from the selected date.
 */
using System;

namespace SolmeTix
{
    public enum DateInputMode
    {
        DatePicker,
        Date,
        Time,
    }

    public class DateTimeFrame : Frame
    {
        private DateTime? _selectedDate;

        public string Hint { get; set; }
        public DateInputMode Mode { get; set; }
        public Func<DateTime?, string> GetDateString { get; set; }
        public TimeZoneInfo TimeZone { get; set; }
        public DateTime MinDate { get; set; }

        public DateTime? SelectedDate
        {
            get { return _selectedDate; }
            // Text is derived from SelectedDate, so both changes are announced together, even when
            // the date is unchanged.
            set { _selectedDate = value; FirePropertyChanged(nameof(SelectedDate)); FirePropertyChanged(nameof(Text)); }
        }

        public string Text
        {
            // With no GetDateString, the date's default string is used, and a null date gives null
            // text.
            get { return GetDateString != null ? GetDateString(SelectedDate) : SelectedDate?.ToString(); }
        }
    }
}

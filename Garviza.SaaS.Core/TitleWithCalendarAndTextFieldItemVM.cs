/*
 * Form row with a title and a date picker that shows the chosen date as dot-separated day, month
 * and four-digit year. A required row passes validation only once the date text is non-empty.
 * GetDateString returns null when no date is chosen.
 */
using SolmeTix;
using Garviza.SaaS.Core;
using SolmeTix.Extended.Core;
using System;


namespace Garviza.SaaS.Core
{
    public class TitleWithCalendarAndTextFieldItemVM: InputFormItemVM
    {
        protected bool FlatCell { get; }

        public DateTimeFrame Date { get; set; } = new DateTimeFrame();

        public TitleWithCalendarAndTextFieldItemVM(string label, string hint = null, bool required = false): base(required)
        {
            Title.Text = label;
            Date.Hint = hint;
            Date.Mode = DateInputMode.DatePicker;
            Date.GetDateString = GetDateString;
        }

        public override bool CheckValidation()
        {
            return !Required || !Date.Text.IsNullOrEmpty();
        }

        string GetDateString(DateTime? date)
        {
            if(!date.HasValue)
            {
                return null;
            }
            return date.Value.ToString("dd.MM.yyyy");
        }
    }
}

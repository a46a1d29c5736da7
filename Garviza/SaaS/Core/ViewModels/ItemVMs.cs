/*
 * Item view models built on ExtendedItemVM that expose their content as TextFrame and ValueFrame
 * objects. Each frame is created in a property initializer, so it exists before the constructor
 * body fills its Text or Value. Constructors copy their arguments into the frames.
 * SingleTitleItemVM has no constructor, so its frames start unset and its owner must fill them.
 */
using System;
using SolmeTix.Extended.Core;
using Garviza.Api;
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ScheduleTimeItemVM : ExtendedItemVM
    {
        /// <summary>
        /// The initializer attaches DateToString as the formatter before the constructor assigns
        /// Value, so this frame's text is formatted with it.
        /// </summary>
        public ValueFrame<DateTime> Time { get; } = new ValueFrame<DateTime>() { ValueToString = DateToString };

        public ScheduleTimeItemVM(DateTime dateTime)
        {
            Time.Value = dateTime;
        }

        static string DateToString(DateTime date)
        {
            // Uses a 24-hour clock and drops the date, so 14:05 on any day gives "14:05". The ':'
            // is the current culture's time separator.
            return date.ToString("HH:mm");
        }
    }
    public class SingleTitleItemVM : ExtendedItemVM, ITitleItemVM
    {
        public TextFrame Title { get; } = new TextFrame();
        public ValueFrame<int> MessageCount { get; } = new ValueFrame<int>();
        public ValueFrame<DateTime> LastActivityDate { get; } = new ValueFrame<DateTime>();
    }
    public class TitleAndLabelWithCostItemVM : ExtendedItemVM, ITitleItemVM
    {
        public TextFrame Label { get; } = new TextFrame();
        public TextFrame Title { get; } = new TextFrame();
        public TextFrame Cost { get; } = new TextFrame();

        public TitleAndLabelWithCostItemVM(string title, string label, string cost)
        {
            Title.Text = title;
            Label.Text = label;
            Cost.Text = cost;
        }
    }
    public class TitleWithIconItemVM : ExtendedItemVM
    {
        public TextFrame ServiceNameTitle { get; } = new TextFrame();
        /// <summary>
        /// This property has a setter, so the whole frame can be replaced, not just its Value.
        /// </summary>
        public ValueFrame<MedServiceType> ServiceType { get; set; } = new ValueFrame<MedServiceType>();

        public TitleWithIconItemVM(string serviceName, MedServiceType serviceType)
        {
            ServiceNameTitle.Text = serviceName;
            ServiceType.Value = serviceType;
        }
    }
}

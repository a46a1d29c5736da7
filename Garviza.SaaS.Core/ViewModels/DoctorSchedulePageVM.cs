/*
 * Holds the frames of the doctor schedule page: the doctor's name and specialization, a list of
 * schedule times, an empty-state message and a back button.
 */
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class DoctorSchedulePageVM : DefaultPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame { Text = "Расписание приема" };

        public TextFrame DoctorName { get; } = new TextFrame();
        public TextFrame DoctorSpecialization { get; } = new TextFrame();
        /// <summary>
        /// Items are grouped by GetItemCategory, which formats the date with the long pattern "D",
        /// so all times on one day share a heading; every item's Time must have a value.
        /// </summary>
        public ListFrame<ScheduleTimeItemVM> Schedules { get; } = new ListFrame<ScheduleTimeItemVM>
        {
            GetItemCategory = GetItemCategory
        };
        public TextFrame EmptyMessage { get; } = new TextFrame();
        public ButtonFrame GoBack { get; } = new ButtonFrame { Text = "Вернуться к услугам" };

        static string GetDisplayText(DoctorScheduleShortDTO date) => $"{date.ScheduleDate.ToString("d")}";
        static string GetItemCategory(ScheduleTimeItemVM item) => $"{item.Time.Value.Date.ToString("D")}";
    }
}

/*
 * Offers a fixed list of ways to choose a waitlist date or time, and returns the chosen
 * DateRangeType to the scenario under "DATE_RANGE_TIME". Bind sets up the page, LoadData picks the
 * rows by the frame's page type, and OnItemClick completes the frame with the DateRangeType
 * carried by the clicked row's part.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using SolmeTix.Extended.Core;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class DateRangeTypeSelectionBindingController : BaseSelectionController<DateRangeTypeSelectionPageVM>
    {
        protected override void Bind()
        {
            base.Bind();
            // The rows are a fixed set of two or three choices, so the search field is hidden
            // instead of filtering them.
            Frame.SearchField.Hide();

            Frame.ChangeableTitle.Text = "Выберите дату приема";
            Frame.EmptyMessage.Text = "Нет доступного времени";
        }

        protected override void OnItemClick(ExtendedItemVM itemVM)
        {
            Frame.Scenario.Complete(Frame, "DATE_RANGE_TIME", itemVM.As<DateRangeTypeItemPart>().DateRangeType);
        }

        protected override void LoadData(CancellationToken cancelationToken)
        {
            // Only the WaitList_Date and WaitList_Time page types fill rows; for any other type
            // LoadData does not set DataSource.
            if (Frame.Type == InputFormPageType.WaitList_Date)
            {
                Frame.Items.DataSource = new ObservableCollection<ExtendedItemVM>()
                {
                    new TitleWithLabelItemVM("Любая свободная дата").WithPart(new DateRangeTypeItemPart(DateRangeType.AnyDate)),
                    new TitleWithLabelItemVM("Выбрать день недели").WithPart(new DateRangeTypeItemPart(DateRangeType.ChooseWeekdays)),
                    new TitleWithLabelItemVM("Выбрать период дат").WithPart(new DateRangeTypeItemPart(DateRangeType.InputDateTimeRange))
                };
            }
            else if (Frame.Type == InputFormPageType.WaitList_Time)
            {
                // The time variant reuses DateRangeType.AnyDate for "any free time" and offers no
                // weekday choice, so it has two rows instead of three.
                Frame.Items.DataSource = new ObservableCollection<ExtendedItemVM>()
                {
                    new TitleWithLabelItemVM("Любое свободное время").WithPart(new DateRangeTypeItemPart(DateRangeType.AnyDate)),
                    new TitleWithLabelItemVM("Выбрать период времени").WithPart(new DateRangeTypeItemPart(DateRangeType.InputDateTimeRange))
                };
            }
        }
    }
}

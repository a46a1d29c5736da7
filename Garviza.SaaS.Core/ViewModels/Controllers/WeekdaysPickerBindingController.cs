/*
 * Runs the weekday-selection step of a scenario. Bind lists Monday through Sunday as toggleable
 * items, each carrying its Weekdays value as its part. It then wires item clicks, a clear button
 * and a next button. A click toggles one item and Clear unchecks all of them. Next collects the
 * checked days in list order, stores them as a JSON array under WEEKDAYS and completes the
 * scenario step.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class WeekdaysPickerBindingController : FrameController<WeekdaysPickerPageVM>
    {
        protected override void Bind()
        {
            Frame.Items.DataSource = new ObservableCollection<TitleWithRadioButtonItemVM>()
            {
                CreateItem(Weekdays.MONDAY),
                CreateItem(Weekdays.TUESDAY),
                CreateItem(Weekdays.WEDNESDAY),
                CreateItem(Weekdays.THURSDAY),
                CreateItem(Weekdays.FRIDAY),
                CreateItem(Weekdays.SATURDAY),
                CreateItem(Weekdays.SUNDAY)
            };

            Frame.Next.Execute = CompleteChoice;
            Frame.Items.ItemClick = OnItemClick;
            Frame.ClearButton.Execute = Clear;
        }

        private void Clear()
        {
            foreach (var item in Frame.Items.DataSource)
            {
                item.CheckBox.Checked = false;
            }
        }

        private void CompleteChoice()
        {
            var weekdaysList = new List<Weekdays>();

            foreach (var item in Frame.Items.DataSource)
            {
                // Checked is nullable; an item never clicked (null) counts as unchecked.
                if (item.CheckBox.Checked.HasValue)
                {
                    if (item.CheckBox.Checked.Value)
                    {
                        weekdaysList.Add(item.As<Weekdays>());
                    }
                }
            }
            // With no day checked an error is shown and the scenario is not completed, so the user
            // stays on this page.
            if (weekdaysList.Count == 0)
            {
                Frame.SimpleInteractions.ShowError("Вы не выбрали ни одного дня недели.");
                return;
            }

            Frame.Scenario.Set(ScenariosKeys.WEEKDAYS, weekdaysList.ToArray().AsJson());
            Frame.Scenario.Complete(Frame);
        }

        private void OnItemClick(TitleWithRadioButtonItemVM itemVM)
        {
            // Null becomes true, so the first click on a fresh item checks it, and later clicks
            // flip the value.
            itemVM.CheckBox.Checked = itemVM.CheckBox.Checked == null ? true : !itemVM.CheckBox.Checked.Value;
        }

        private TitleWithRadioButtonItemVM CreateItem(Weekdays day)
        {
            return new TitleWithRadioButtonItemVM(day.BuildName()).WithPart(day);
        }
    }
}

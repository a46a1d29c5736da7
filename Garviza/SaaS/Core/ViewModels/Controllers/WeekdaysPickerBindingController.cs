/*
 * Drives a weekday picker page. It fills the list with one checkable item per day from Monday to
 * Sunday, flips an item on each tap and unchecks every item on Clear. On Next it collects the
 * checked days: an empty choice shows an error and leaves the page open, otherwise the days are
 * stored in the scenario as a JSON array and the scenario step completes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SolmeTix;
using SolmeTix.Extended.Core;
using SolmeTix.LazyProvider;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class WeekdaysPickerBindingController : FrameController<WeekdaysPickerPageVM>
    {
        protected override void Bind()
        {
            // Each item carries its Weekdays value as a part, and CompleteChoice reads it back
            // with As.
            Frame.Items.DataSource = new ObservableCollection<TitleWithRadioButtonItemVM>
            {
                CreateItem(Weekdays.Monday),
                CreateItem(Weekdays.Tuesday),
                CreateItem(Weekdays.Wednesday),
                CreateItem(Weekdays.Thursday),
                CreateItem(Weekdays.Friday),
                CreateItem(Weekdays.Saturday),
                CreateItem(Weekdays.Sunday)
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
            List<Weekdays> result = new List<Weekdays>();
            foreach (var item in Frame.Items.DataSource)
            {
                // An unset (null) state counts as not chosen, the same as false.
                if (!item.CheckBox.Checked.HasValue)
                {
                    continue;
                }

                if (item.CheckBox.Checked.Value)
                {
                    result.Add(item.As<Weekdays>());
                }
            }

            if (result.Count == 0)
            {
                Frame.SimpleInteractions.ShowError("Вы не выбрали ни одного дня недели.");
                return;
            }

            // Set before Complete is called, in the list's Monday-to-Sunday order; for example,
            // ticking Friday and then Monday still stores Monday first.
            Frame.Scenario.Set("WEEKDAYS", result.ToArray().AsJson());
            Frame.Scenario.Complete(Frame);
        }

        private void OnItemClick(TitleWithRadioButtonItemVM itemVM)
        {
            // The first tap on an unset item checks it; each later tap flips it, so true becomes
            // false and false becomes true.
            if (!itemVM.CheckBox.Checked.HasValue)
            {
                itemVM.CheckBox.Checked = true;
                return;
            }

            itemVM.CheckBox.Checked = itemVM.CheckBox.Checked.HasValue
                ? !itemVM.CheckBox.Checked.Value
                : (bool?)default;
        }

        private TitleWithRadioButtonItemVM CreateItem(Weekdays day)
        {
            // The day's display name from BuildName becomes the item's title.
            return new TitleWithRadioButtonItemVM(day.BuildName()).WithPart(day);
        }
    }
}

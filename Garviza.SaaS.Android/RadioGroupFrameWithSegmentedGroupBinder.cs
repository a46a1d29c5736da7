/*
 * Binds a segmented radio group and a frame's selected index both ways. Index changes on the frame
 * check the child at that position. A user check writes the checked child's position back to the
 * frame and unchecks every other child. Every child must be a RadioButton, because a
 * non-RadioButton child becomes null and the Checked assignment fails.
 */
using System;
using Android.Widget;
using SolmeTix;
using Info.Hoang8f.Android.Segmented;

namespace Garviza.SaaS.Android
{
    public class RadioGroupFrameWithSegmentedGroupBinder : BindingController<SegmentedGroup, IRadioGroupFrame>
    {
        protected override void Bind()
        {
            SubscribeOnPropertyChanged(Frame, nameof(Frame.SelectedItemIndex), UpdateSelectedItem);
            SubscribeOnEvent(View, nameof(View.CheckedChange), (EventHandler<RadioGroup.CheckedChangeEventArgs>)OnCheckedChange);

            UpdateSelectedItem();
        }

        private void OnCheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            var checkedButton = View.FindViewById<RadioButton>(e.CheckedId);
            for (var i = 0; i < View.ChildCount; i++)
            {
                var eachView = View.GetChildAt(i) as RadioButton;
                if (checkedButton == eachView)
                {
                    // Writing the index raises the subscribed property change, which rechecks the
                    // same child through UpdateSelectedItem.
                    Frame.SelectedItemIndex = i;
                }

                eachView.Checked = checkedButton == eachView;
            }
        }

        private void UpdateSelectedItem()
        {
            UpdateSelectedItem(Frame.SelectedItemIndex);
        }

        private void UpdateSelectedItem(int index)
        {
            for (var i = 0; i < View.ChildCount; i++)
            {
                var eachView = View.GetChildAt(i) as RadioButton;
                // An index outside 0..ChildCount-1, such as -1, leaves every button unchecked.
                eachView.Checked = index == i;
            }
        }
    }
}

/*
 * A frame holding selectable text items and the chosen index, which starts at zero.
 */
using System.Collections.Generic;

namespace SolmeTix
{
    public interface IRadioGroupFrame
    {
        int SelectedItemIndex { get; set; }
    }

    public class RadioGroupFrame : Frame, IRadioGroupFrame
    {
        private int _selectedItemIndex;

        public int SelectedItemIndex
        {
            get { return _selectedItemIndex; }
            // Setting the same index raises no notification.
            set { if (_selectedItemIndex != value) { _selectedItemIndex = value; FirePropertyChanged(nameof(SelectedItemIndex)); } }
        }

        public IList<string> Items { get; } = new List<string>();
    }
}

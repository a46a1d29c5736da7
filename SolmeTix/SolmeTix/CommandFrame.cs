/*
 * Defines a frame with an action to run and a selected flag, and a button frame that adds text.
 * Both setters announce a change only when the value differs.
 */
using System;

namespace SolmeTix
{
    public class CommandFrame : Frame
    {
        private bool _selected;

        public Action Execute { get; set; }

        public bool Selected
        {
            get { return _selected; }
            set { if (_selected != value) { _selected = value; FirePropertyChanged(nameof(Selected)); } }
        }
    }

    public class ButtonFrame : CommandFrame
    {
        private string _text;

        public string Text
        {
            get { return _text; }
            set { if (_text != value) { _text = value; FirePropertyChanged(nameof(Text)); } }
        }
    }
}

/*
 * Holds a text value and calls Frame's FirePropertyChanged only when a different string is set.
 */
namespace SolmeTix
{
    public interface ITextFrame
    {
        string Text { get; }
    }

    public class TextFrame : Frame, ITextFrame
    {
        private string _text;

        public string Text
        {
            get { return _text; }
            set { if (_text != value) { _text = value; FirePropertyChanged(nameof(Text)); } }
        }
    }
}

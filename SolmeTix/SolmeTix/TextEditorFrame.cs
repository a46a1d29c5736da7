using System;
using System.Threading.Tasks;

namespace SolmeTix
{
    public enum InputType
    {
        Default,
        Email,
        FullEmail,
        Password,
        Phone,
        NumericText,
        NumberPad,
    }

    public enum EditorRequestType
    {
        Done,
        Go,
        Search,
        ConsequentialFocus,
    }

    public interface ITextEditorFrame
    {
        string Text { get; }
        Func<Task> KeyUp { get; set; }
        Func<Task> Submit { get; set; }
        void Hide();
    }

    public class TextEditorFrame : TextFrame, ITextEditorFrame
    {
        public string Hint { get; set; }
        public InputType InputType { get; set; }
        public EditorRequestType ReturnKeyType { get; set; }

        /// <summary>
        /// Runs after each change of the text that the user types.
        /// </summary>
        public Func<Task> KeyUp { get; set; }
        public Func<Task> Submit { get; set; }

        /// <summary>
        /// Raised when the user presses the editor's return key.
        /// </summary>
        public event Action<EditorRequestType> ActionRequested;

        public void RequestAction()
        {
            ActionRequested?.Invoke(ReturnKeyType);
            Submit?.Invoke();
        }
    }
}

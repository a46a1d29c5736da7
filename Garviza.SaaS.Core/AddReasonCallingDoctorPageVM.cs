/*
 * Holds the doctor-call reason page's state: a title, a text editor for the reason, a hint label
 * that the controller hides once text is entered, and two next buttons.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class AddReasonCallingDoctorPageVM : ExtendedPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame { Text = "Укажите причину вызова врача" };

        public TextEditorFrame Reason { get; } = new TextEditorFrame { };

        public TextFrame ReasonTextViewHint { get; } = new TextFrame { Text = "Причина вызова" };

        public ButtonFrame NextCommandBlue { get; } = new ButtonFrame { Text = "Далее" };

        public ButtonFrame NextCommandGrey { get; } = new ButtonFrame { Text = "Далее" };
	}
}

/*
 * Lets the PIN edit page's view be told to show its PIN-length button.
 */
namespace Garviza.Core.PinCodeEdit
{
    public interface IPinCodeEditPageView
    {
        void ShowPinCodeLengthButton();
    }
}

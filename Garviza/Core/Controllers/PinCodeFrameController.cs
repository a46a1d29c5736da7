/*
 * Drives a numeric PIN keypad frame: digit buttons append to the PIN up to the frame's maximum
 * length, the remove button drops the last character, and each PIN change re-evaluates whether
 * removal is enabled.
 */
using SolmeTix;
using SolmeTix.Exceptions;
using System.Collections.Generic;
using Garviza.Core.UIContracts;

namespace Garviza.Core.Controllers
{
	public class PinCodeFrameController : FrameController<PinCodeFrame>
	{
		protected override void Bind()
		{
			Frame.Button0.Execute = () => OnButtonClicked(0);
			Frame.Button1.Execute = () => OnButtonClicked(1);
			Frame.Button2.Execute = () => OnButtonClicked(2);
			Frame.Button3.Execute = () => OnButtonClicked(3);
			Frame.Button4.Execute = () => OnButtonClicked(4);
			Frame.Button5.Execute = () => OnButtonClicked(5);
			Frame.Button6.Execute = () => OnButtonClicked(6);
			Frame.Button7.Execute = () => OnButtonClicked(7);
			Frame.Button8.Execute = () => OnButtonClicked(8);
			Frame.Button9.Execute = () => OnButtonClicked(9);
            Frame.RemoveButton.Execute = OnRemoveButtonClicked;

            SubscribeOnPropertyChanged(Frame, nameof(Frame.PinCode), OnPinCodeChanged);
		}

		void OnButtonClicked(int number)
        {
            // A null PIN counts as length 0; with MaxLength 4, a fifth press on "1234" is ignored.
            if ((Frame.PinCode?.Length ?? 0) >= Frame.MaxLength)
                return;
            // Concatenating onto a null PIN yields just the digit, e.g. "5".
            Frame.PinCode = Frame.PinCode + number.ToString();
		}

        void OnRemoveButtonClicked()
        {
            if (Frame.PinCode.IsNullOrEmpty())
                return;
            // Drops the final character, so "123" becomes "12".
            Frame.PinCode = Frame.PinCode.Remove(Frame.PinCode.Length - 1);
        }

        void OnPinCodeChanged()
        {
            // Disabled whenever the PIN is null or empty.
            Frame.RemoveButton.SetEnabled((Frame.PinCode?.Length ?? 0) > 0);
        }
    }
}

/*
 * Drives the doctor-call reason page. Each text change toggles the hint and swaps the grey button
 * for the blue one, and the blue button or the keyboard's Go action completes the scenario with
 * the reason text.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class AddReasonCallingDoctorBindingController : FrameController<AddReasonCallingDoctorPageVM>
    {
        protected override void Bind()
        {
            Frame.NextCommandBlue.Execute = OnNextCommandClick;
            Frame.NextCommandBlue.SetHidden(true);
            SubscribeOnPropertyChanged(Frame.Reason, "Text", () => { OnTextChanged(); }); ;
            // The keyboard's Go action submits the reason the same way as the button, which shows
            // only for a reason that is not empty.
            this.ChainInputs(EditorRequestType.Go, () => { if (!Frame.Reason.Text.IsNullOrEmpty()) OnNextCommandClick(); }, Frame.Reason);
        }

        private void OnTextChanged()
        {
            var isTextEmpty = Frame.Reason.Text.IsNullOrEmpty();
            // The hint shows only while the text is empty; any typed character hides it and
            // reveals the blue button.
            Frame.ReasonTextViewHint.SetHidden(!isTextEmpty);
            Frame.NextCommandBlue.SetHidden(isTextEmpty);
            Frame.NextCommandGrey.SetHidden(!isTextEmpty);
        }

        private void OnNextCommandClick()
        {
			Frame.Scenario.Complete(Frame, "REASON", Frame.Reason.Text);
        }

        protected override void Unbind()
        {
            Frame.Keyboard.Editing = false;
            base.Unbind();
        }
    }
}

/*
 * Hides the drug name item's hint while its text is non-empty and checks again on every text
 * change.
 */
using Garviza.Api.Domain;
using Garviza.Api.Requests;
using Garviza.Api.Responses;
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class DrugNameController : FrameController<DrugNameItemVM>
    {
        protected override void Bind()
        {
            SubscribeOnPropertyChanged(Frame.Text, nameof(Frame.Text.Text), HintVisible);
            // Applies the current text once at bind, before any change notification arrives.
            HintVisible();
        }

        private void HintVisible()
        {
            // Null text counts as length zero, so the hint stays visible.
            var length = Frame.Text.Text?.Length ?? 0;
            Frame.Hint.SetHidden(length >= 1);
        }
    }
}

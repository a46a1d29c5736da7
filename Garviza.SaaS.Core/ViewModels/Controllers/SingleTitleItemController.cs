/*
 * Shows and enables a single-title item's message counter only while its value is above zero, and
 * re-checks on every change of the value.
 */
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class SingleTitleItemController : FrameController<SingleTitleItemVM>
    {
        protected override void Bind()
        {
            SubscribeOnPropertyChanged(Frame.MessageCount, nameof(Frame.MessageCount.Value), OnMessageCountValueChanged);
            // Runs once immediately so the starting value is honoured before any change fires.
            OnMessageCountValueChanged();
        }

        private void OnMessageCountValueChanged()
        {
            if (Frame.MessageCount.Value > 0)
                Frame.MessageCount.ShowAndEnable();
            else
                Frame.MessageCount.Hide();
        }
    }
}

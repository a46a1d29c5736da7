/*
 * Shows a single-title item's message-count badge only while the count is above zero and hides it
 * otherwise, rechecking on every change of the count's value.
 */
using SolmeTix;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class SingleTitleItemController : FrameController<SingleTitleItemVM>
    {
        protected override void Bind()
        {
            SubscribeOnPropertyChanged(Frame.MessageCount, nameof(Frame.MessageCount.Value), OnMessageCountValueChanged);
            // Called once at bind time so that the starting count sets the badge's visibility
            // before any change arrives.
            OnMessageCountValueChanged();
        }

        private void OnMessageCountValueChanged()
        {
            if (Frame.MessageCount.Value > 0)
            {
                Frame.MessageCount.ShowAndEnable();
            }
            else
            {
                Frame.MessageCount.Hide();
            }
        }
    }
}

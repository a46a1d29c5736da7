/*
 * Controller for the update prompt page. It sets the message and hides the skip button when the
 * update is mandatory. Skip completes the current scenario step, and the update button is handed
 * to the view to open the app store.
 */
using Garviza.SaaS.Core.ViewModels;

using SolmeTix;
using SolmeTix.Cookies;

using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class UpdateApplicationBindingController : BindingController<IUpdateApplication, UpdateApplicationPageVM>
    {
        protected override void Bind()
        {
            Frame.Message.Text = "Мы сделали Здравница.Онлайн еще лучше. Обновите приложение чтобы получить доступ к новой версии.";
            if (Frame.IsMandatoryUpdate)
                Frame.SkipUpdate.Hide();
            Frame.SkipUpdate.Execute = OnSkipUpdateClick;
            Frame.UpdateApp.Execute = View.OpenPlayMarketOrAppStore;
        }

        void OnSkipUpdateClick()
        {
            Frame.Scenario.Complete(Frame);
        }
    }
}

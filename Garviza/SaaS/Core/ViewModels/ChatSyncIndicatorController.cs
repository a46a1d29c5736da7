/*
 * Keeps the chat page title in step with network status, showing a waiting message while not
 * connected and otherwise the chat's own title.
 */
using System;
using SolmeTix;
using SolmeTix.Network.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ChatSyncIndicatorController : FrameController<ChatPageVM>
    {
        NetworkStatus Status
        {
            get => CoreContext.NetworkService.LastNetworkStatus;
        }

		protected override void Bind()
		{
            SubscribeOnEvent(CoreContext.NetworkService, nameof(INetworkService.StatusChanged), new Action(OnNetworkStatusChanged));

            // Runs once at bind so the title is right before any status event arrives.
            OnNetworkStatusChanged();
        }

        private void OnNetworkStatusChanged()
        {
            if (Status == NetworkStatus.NotConnected)
            {
                Frame.ChangeableTitle.Text = "Ожидание сети...";
                return;
            }

            // Falls back to a fixed title when either Get() or BuildTitle() yields null.
            Frame.ChangeableTitle.Text = Frame.ChatLOM.Get()?.BuildTitle() ?? "Консультация";
        }
    }
}

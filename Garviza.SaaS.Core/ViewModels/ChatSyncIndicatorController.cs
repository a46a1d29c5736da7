/*
 * Shows the network state in the chat page title. While the network is unreachable the title reads
 * a waiting message; otherwise it is rebuilt from the cached chat, falling back to a generic
 * consultation title when no chat is cached.
 */
using SolmeTix;
using Garviza.Api;
using SolmeTix.Network.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ChatSyncIndicatorController : FrameController<ChatPageVM>
    {
        NetworkStatus Status { get => CoreContext.NetworkService.LastNetworkStatus; }

        protected override void Bind()
        {
            SubscribeOnEvent(CoreContext.NetworkService, nameof(CoreContext.NetworkService.StatusChanged), OnNetworkStatusChanged);
            OnNetworkStatusChanged();
        }

        void OnNetworkStatusChanged()
        {
            if (Status == NetworkStatus.NotReachable)
            {
                Frame.ChangeableTitle.Text = "Ожидание сети...";
            } else
            {
                Frame.ChangeableTitle.Text = Frame.ChatLOM.Get()?.Let(ChatMessagesHelper.BuildTitle) ?? "Консультация";
            }
        }
    }
}

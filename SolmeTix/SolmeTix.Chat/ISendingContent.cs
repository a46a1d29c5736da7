using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SolmeTix.Chat
{
    /// <summary>
    /// Something to send in a chat: shown at once as items, then sent, then the items are updated
    /// with the sent message.
    /// </summary>
    public interface ISendingContent<TFrame, TMessage>
    {
        /// <summary>
        /// Equal for contents that count as the same send; a repeat is dropped while one is in flight.
        /// </summary>
        int GetContentHashCode();

        Task<TMessage> Send(CancellationToken token, TFrame chatVM);

        IEnumerable<IChatMessageItemVM> CreateItemVMs(CancellationToken token, TFrame chatVM);

        void UpdateSendedVMs(TMessage message, IEnumerable<IChatMessageItemVM> itemVMs, TFrame chatVM);
    }
}

namespace SolmeTix.Chat
{
    /// <summary>
    /// What a chat page's adapter does on request; the page and its message list are extended by it.
    /// </summary>
    public interface IChatManager
    {
        /// <summary>
        /// Shows a message that arrived from outside, such as the socket, unless it is shown already.
        /// </summary>
        void RegisterNewMessage(object message);

        void LoadNewMessages();

        /// <summary>
        /// Loads the next older page; the list's view calls it when scrolled to the end.
        /// </summary>
        void LoadNextPage();

        void CancelLoading();

        void Reload();
    }
}

namespace System
{
    using SolmeTix;
    using SolmeTix.Chat;

    /// <summary>
    /// In System, like the other extensions of the framework, so that callers need no import.
    /// </summary>
    public static class ChatManagerExtentions
    {
        public static IChatManager GetChatManager(this Frame frame)
        {
            return frame.As<IChatManager>();
        }
    }
}

using SolmeTix.Extended.Core;

namespace SolmeTix.Chat
{
    /// <summary>
    /// Sends contents through the chat page's adapter.
    /// </summary>
    public abstract class ChatContentController<TFrame, TMessage> : FrameController<TFrame>
        where TFrame : ExtendedPageVM, IChatPageVM
    {
        protected void Send(ISendingContent<TFrame, TMessage> content)
        {
            ChatAdapterController<TFrame, TMessage>.Of(Frame).Send(content);
        }
    }

    /// <summary>
    /// Sends contents through the chat page's adapter; binds when the page is shown by a TView.
    /// </summary>
    public abstract class ChatContentController<TView, TFrame, TMessage> : BindingController<TView, TFrame>
        where TFrame : ExtendedPageVM, IChatPageVM
    {
        protected void Send(ISendingContent<TFrame, TMessage> content)
        {
            ChatAdapterController<TFrame, TMessage>.Of(Frame).Send(content);
        }
    }
}

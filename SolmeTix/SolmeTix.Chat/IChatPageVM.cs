namespace SolmeTix.Chat
{
    /// <summary>
    /// The frames of a chat page that its adapter fills: the message list, newest first, and the
    /// loading state.
    /// </summary>
    public interface IChatPageVM
    {
        ListFrame<IChatMessageItemVM> Chat { get; }

        TextFrame EmptyMessage { get; }

        IndicatorFrame LoadingIndicator { get; }

        IndicatorFrame NextPageLoadingIndicator { get; }

        IndicatorFrame NewMessagesLoadingIndicator { get; }
    }
}

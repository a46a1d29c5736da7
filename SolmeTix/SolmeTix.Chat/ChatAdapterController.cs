using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SolmeTix.Extended.Core;

namespace SolmeTix.Chat
{
    /// <summary>
    /// Fills a chat page's message list, newest first, from pages of history, new messages,
    /// messages registered from outside and sent contents. The page and its list are extended by
    /// it as their IChatManager.
    /// </summary>
    public abstract class ChatAdapterController<TFrame, TMessage> : FrameController<TFrame>, IChatManager
        where TFrame : ExtendedPageVM, IChatPageVM
    {
        private const int PageSize = 20;
        private const string IndicatorKey = "chatMessages";

        private readonly ObservableCollection<IChatMessageItemVM> _items = new ObservableCollection<IChatMessageItemVM>();
        // The items shown for each message, by the message's content.
        private readonly Dictionary<string, List<IChatMessageItemVM>> _messageItems = new Dictionary<string, List<IChatMessageItemVM>>();
        private readonly HashSet<int> _sending = new HashSet<int>();
        private CancellationTokenSource _pageLoading;
        private IndicatorFrame _pageIndicator;
        private CancellationTokenSource _newMessagesLoading;
        private DateTime? _lastNewMessagesCheckTime;
        private bool _hasMorePages = true;

        /// <summary>
        /// New messages are loaded each time the page becomes active again.
        /// </summary>
        protected abstract bool AfterLoadingOnActiveEnabled { get; }

        protected abstract bool ShouldStartLoadingOnBind { get; }

        protected abstract bool ShouldEnableVirtualScrollingOnStart { get; }

        /// <summary>
        /// A page of messages older than currentFirstItem (the newest message shown), newest first,
        /// skipping the skip shown ones below it.
        /// </summary>
        protected abstract Task<TMessage[]> LoadMessages(CancellationToken token, int skip, int count, IChatMessageItemVM currentFirstItem, DateTime? lastNewMessagesCheckTime);

        /// <summary>
        /// The messages newer than currentFirstItem, newest first.
        /// </summary>
        protected abstract Task<TMessage[]> LoadNewMessages(CancellationToken token, int count, IChatMessageItemVM currentFirstItem, DateTime lastNewMessagesCheckTime);

        protected abstract IEnumerable<IChatMessageItemVM> ToChatItems(TMessage message, CancellationToken token);

        protected virtual void OnNextPageLoadingCompleted(TMessage[] messages)
        {
        }

        protected virtual void OnNewMessagesLoadingCompleted(TMessage[] messages)
        {
        }

        protected virtual void OnNewMessageRegistered(TMessage message)
        {
        }

        /// <summary>
        /// Runs when a send has returned its message, before the sent items are updated with it.
        /// </summary>
        protected virtual void BeforeSendCompleted(TMessage message)
        {
        }

        protected virtual void OnNextPageLoadingFault(Exception ex)
        {
        }

        protected virtual void OnNewMessagesLoadingFault(Exception ex)
        {
        }

        protected virtual void OnSendFault(Exception ex)
        {
        }

        protected override void Bind()
        {
            Frame.ExtendBy<IChatManager>(this);
            Frame.Chat.ExtendBy<IChatManager>(this);
            Frame.Chat.DataSource = _items;
            Frame.Chat.AttachEmptySourceFrame(Frame.EmptyMessage, false);
            Frame.NextPageLoadingIndicator.Hide();
            Frame.NewMessagesLoadingIndicator.Hide();
            SubscribeOnPropertyChanged(Frame, nameof(ExtendedPageVM.Active), OnActiveChanged);
            if (ShouldEnableVirtualScrollingOnStart)
                Frame.Chat.WithVirtualScrolling();
            if (ShouldStartLoadingOnBind)
                LoadPage();
        }

        public void RegisterNewMessage(object message)
        {
            RunOnUIThread(() =>
            {
                var typed = (TMessage)message;
                if (_messageItems.ContainsKey(GetMessageKey(typed)))
                    return;
                OnNewMessageRegistered(typed);
                AddMessage(typed, 0);
            });
        }

        public void LoadNextPage()
        {
            RunOnUIThread(() =>
            {
                if (_hasMorePages && Frame.Chat.AsVirtuallyScrollable().Enabled)
                    LoadPage();
            });
        }

        public void LoadNewMessages()
        {
            RunOnUIThread(() =>
            {
                var firstItem = GetFirstMessageItem();
                // With no message shown yet, the new messages are the first page.
                if (firstItem == null || _lastNewMessagesCheckTime == null)
                {
                    if (_pageLoading == null)
                        LoadPage();
                    return;
                }

                _newMessagesLoading?.Cancel();
                var loading = _newMessagesLoading = CancellationTokenSource.CreateLinkedTokenSource(Token);
                var startTime = DateTime.UtcNow;
                Frame.NewMessagesLoadingIndicator.ShowAndEnable(IndicatorKey);
                var task = LoadNewMessages(loading.Token, PageSize, firstItem, _lastNewMessagesCheckTime.Value);
                task.OnContinue(() => RunOnUIThread(() =>
                {
                    if (_newMessagesLoading != loading)
                        return;
                    _newMessagesLoading = null;
                    Frame.NewMessagesLoadingIndicator.Hide(IndicatorKey);
                    if (task.Status != TaskStatus.RanToCompletion || loading.IsCancellationRequested)
                        return;
                    var messages = task.Result;
                    OnNewMessagesLoadingCompleted(messages);
                    _lastNewMessagesCheckTime = startTime;
                    for (var i = messages.Length - 1; i >= 0; i--)
                        AddMessage(messages[i], 0);
                }));
                task.OnFault(ex => RunOnUIThread(() => OnNewMessagesLoadingFault(ex)));
            });
        }

        public void CancelLoading()
        {
            RunOnUIThread(() =>
            {
                _pageLoading?.Cancel();
                _newMessagesLoading?.Cancel();
            });
        }

        public void Reload()
        {
            LoadNewMessages();
        }

        internal static ChatAdapterController<TFrame, TMessage> Of(TFrame frame)
        {
            return frame.As<IChatManager>() as ChatAdapterController<TFrame, TMessage>
                ?? throw new InvalidOperationException($"{typeof(TFrame).Name} has no chat adapter bound");
        }

        /// <summary>
        /// Shows the content's items at the top at once and updates them with the message once sent.
        /// </summary>
        internal void Send(ISendingContent<TFrame, TMessage> content)
        {
            RunOnUIThread(() =>
            {
                var hash = content.GetContentHashCode();
                if (!_sending.Add(hash))
                    return;
                var items = content.CreateItemVMs(Token, Frame).ToList();
                for (var i = 0; i < items.Count; i++)
                    _items.Insert(i, items[i]);

                var task = content.Send(Token, Frame);
                task.OnContinue(() => RunOnUIThread(() =>
                {
                    _sending.Remove(hash);
                    if (task.Status != TaskStatus.RanToCompletion)
                        return;
                    var message = task.Result;
                    BeforeSendCompleted(message);
                    content.UpdateSendedVMs(message, items, Frame);
                    // The message may have come from outside before the send returned.
                    var key = GetMessageKey(message);
                    if (_messageItems.TryGetValue(key, out var registered))
                        registered.ForEach(x => _items.Remove(x));
                    _messageItems[key] = items;
                }));
                task.OnFault(ex => RunOnUIThread(() => OnSendFault(ex)));
            });
        }

        private void OnActiveChanged()
        {
            if (Frame.Active && AfterLoadingOnActiveEnabled)
                LoadNewMessages();
        }

        /// <summary>
        /// Loads the page below the messages shown; a newer request replaces one in flight.
        /// </summary>
        private void LoadPage()
        {
            _pageLoading?.Cancel();
            _pageIndicator?.Hide(IndicatorKey);
            var loading = _pageLoading = CancellationTokenSource.CreateLinkedTokenSource(Token);
            var indicator = _pageIndicator = _messageItems.Count == 0 ? Frame.LoadingIndicator : Frame.NextPageLoadingIndicator;
            var firstItem = GetFirstMessageItem();
            // The messages shown are counted below the first one, which the request leaves out.
            var skip = firstItem == null ? 0 : _messageItems.Count - 1;
            var startTime = DateTime.UtcNow;
            indicator.ShowAndEnable(IndicatorKey);
            var task = LoadMessages(loading.Token, skip, PageSize, firstItem, _lastNewMessagesCheckTime);
            task.OnContinue(() => RunOnUIThread(() =>
            {
                if (_pageLoading != loading)
                    return;
                _pageLoading = null;
                _pageIndicator = null;
                indicator.Hide(IndicatorKey);
                if (task.Status != TaskStatus.RanToCompletion || loading.IsCancellationRequested)
                    return;
                var messages = task.Result;
                OnNextPageLoadingCompleted(messages);
                _lastNewMessagesCheckTime = _lastNewMessagesCheckTime ?? startTime;
                _hasMorePages = messages.Length >= PageSize;
                foreach (var message in messages)
                    AddMessage(message, _items.Count);
                Frame.Chat.AttachEmptySourceFrame(Frame.EmptyMessage);
            }));
            task.OnFault(ex => RunOnUIThread(() => OnNextPageLoadingFault(ex)));
        }

        private IChatMessageItemVM GetFirstMessageItem()
        {
            var messageItems = new HashSet<IChatMessageItemVM>(_messageItems.Values.SelectMany(x => x));
            return _items.FirstOrDefault(messageItems.Contains);
        }

        private void AddMessage(TMessage message, int index)
        {
            var key = GetMessageKey(message);
            if (_messageItems.ContainsKey(key))
                return;
            var items = ToChatItems(message, Token).ToList();
            _messageItems[key] = items;
            for (var i = 0; i < items.Count; i++)
                _items.Insert(index + i, items[i]);
        }

        /// <summary>
        /// Messages are told apart by their content, so the same message loaded, pushed and sent
        /// is shown once.
        /// </summary>
        private static string GetMessageKey(TMessage message)
        {
            return message.AsJson();
        }
    }
}

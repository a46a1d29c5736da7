/*
 * Exercises the chat adapter and content controllers on a chat page bound on a test main thread.
 * TestChatPageVM holds a list of server messages, and TestChatAdapter pages through them newest
 * first, logging each page request. TestContent lets a test finish or fail a send through its own
 * task. WithChat binds the page, hands the test the page and its adapter, and in a finally block
 * unbinds the page and clears the dispatcher's main context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.Extended.Core;
using Xunit;

namespace Garviza.Tests
{
    public class TestMessage
    {
        public int Id { get; set; }
        public string Text { get; set; }
    }

    public class TestMessagePart
    {
        /// <summary>
        /// Null while a sent content's item waits for its message; UpdateSendedVMs fills it in
        /// afterwards.
        /// </summary>
        public int? Id { get; set; }
        public string Text { get; set; }
    }

    public class TestMessageItemVM : ExtendedItemVM, IChatMessageItemVM
    {
    }

    public class TestChatPageVM : ExtendedPageVM, IChatPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame();
        public ListFrame<IChatMessageItemVM> Chat { get; } = new ListFrame<IChatMessageItemVM>();
        public TextFrame EmptyMessage { get; } = new TextFrame { Text = "Нет сообщений" };
        public IndicatorFrame LoadingIndicator { get; } = new IndicatorFrame();
        public IndicatorFrame NextPageLoadingIndicator { get; } = new IndicatorFrame();
        public IndicatorFrame NewMessagesLoadingIndicator { get; } = new IndicatorFrame();

        /// <summary>
        /// The server's messages, oldest first; the test adapter pages them newest first.
        /// </summary>
        public List<TestMessage> Server = new List<TestMessage>();
        public Action<TestContent> SendContent;

        public List<int> Ids
        {
            // Item ids in list order, with an unsent item's null id read as 0.
            get { return Chat.DataSource.Select(x => x.As<TestMessagePart>().Id ?? 0).ToList(); }
        }
    }

    public class TestChatAdapter : ChatAdapterController<TestChatPageVM, TestMessage>
    {
        /// <summary>
        /// One entry per LoadMessages call: the skip it got, and the first item's id, or null when
        /// no first item was passed.
        /// </summary>
        public readonly List<(int Skip, int? FirstId)> PageRequests = new List<(int, int?)>();
        public int Registered;
        public TestMessage SentMessage;
        public Exception SendFault;

        protected override bool AfterLoadingOnActiveEnabled => true;

        protected override bool ShouldStartLoadingOnBind => true;

        protected override bool ShouldEnableVirtualScrollingOnStart => true;

        /// <summary>
        /// With 30 server messages, the first call (skip 0, no first item) orders ids 30 down to 1
        /// and takes count of them; the test expects 30 to 11. A later call with first id 30 keeps
        /// only ids below 30 (29 to 1), so skip 19 leaves 10 down to 1.
        /// </summary>
        protected override Task<TestMessage[]> LoadMessages(CancellationToken token, int skip, int count, IChatMessageItemVM currentFirstItem, DateTime? lastNewMessagesCheckTime)
        {
            var firstId = currentFirstItem?.As<TestMessagePart>().Id;
            PageRequests.Add((skip, firstId));
            var older = Frame.Server.Where(x => firstId == null || x.Id < firstId).OrderByDescending(x => x.Id);
            return Task.Run(() => older.Skip(skip).Take(count).ToArray());
        }

        protected override Task<TestMessage[]> LoadNewMessages(CancellationToken token, int count, IChatMessageItemVM currentFirstItem, DateTime lastNewMessagesCheckTime)
        {
            // Returns every server message newer than the current first item, newest first,
            // regardless of count.
            var firstId = currentFirstItem.As<TestMessagePart>().Id;
            return Task.Run(() => Frame.Server.Where(x => x.Id > firstId).OrderByDescending(x => x.Id).ToArray());
        }

        protected override IEnumerable<IChatMessageItemVM> ToChatItems(TestMessage message, CancellationToken token)
        {
            // Each message maps to one item carrying its id and text.
            yield return new TestMessageItemVM().WithPart(new TestMessagePart { Id = message.Id, Text = message.Text });
        }

        protected override void OnNewMessageRegistered(TestMessage message)
        {
            // The tests expect a repeated message id to reach this hook only once.
            Registered++;
        }

        protected override void BeforeSendCompleted(TestMessage message)
        {
            SentMessage = message;
        }

        protected override void OnSendFault(Exception ex)
        {
            SendFault = ex;
        }
    }

    public class TestContent : ISendingContent<TestChatPageVM, TestMessage>
    {
        /// <summary>
        /// The test finishes or faults the send through this source; Send hands back its task.
        /// </summary>
        public readonly TaskCompletionSource<TestMessage> Result = new TaskCompletionSource<TestMessage>();
        private readonly string _text;

        public TestContent(string text)
        {
            _text = text;
        }

        public int GetContentHashCode() => _text.GetHashCode();

        /// <summary>
        /// The send stays pending until the test sets Result.
        /// </summary>
        public Task<TestMessage> Send(CancellationToken token, TestChatPageVM chatVM) => Result.Task;

        public IEnumerable<IChatMessageItemVM> CreateItemVMs(CancellationToken token, TestChatPageVM chatVM)
        {
            // The item shown at once for the content has text but no id yet.
            yield return new TestMessageItemVM().WithPart(new TestMessagePart { Text = _text });
        }

        /// <summary>
        /// Once the send returns, each of the content's items takes the sent message's id; the
        /// third test then expects a push of that id not to add an item.
        /// </summary>
        public void UpdateSendedVMs(TestMessage message, IEnumerable<IChatMessageItemVM> itemVMs, TestChatPageVM chatVM)
            => itemVMs.Foreach(x => x.UpdatePart<TestMessagePart>(part => part.Id = message.Id));
    }

    public class TestSendController : ChatContentController<TestChatPageVM, TestMessage>
    {
        protected override void Bind()
        {
            // Exposes the controller's send through the page, so tests can start a send on the
            // main thread.
            Frame.SendContent = Send;
        }
    }

    public class ChatTests
    {
        static ChatTests()
        {
            // Registers both controllers before any test here binds a chat page.
            FrameBinder.RegisterController(typeof(TestChatAdapter));
            FrameBinder.RegisterController(typeof(TestSendController));
        }

        /// <summary>
        /// Binds a chat page over the given server messages on a main thread and runs the test on it.
        /// </summary>
        private static void WithChat(int messageCount, Action<MainThread, TestChatPageVM, TestChatAdapter> test)
        {
            using var main = new MainThread();
            Dispatcher.MainContext = main;
            var page = new TestChatPageVM();
            // Server messages get ids 1 to messageCount in order, with text m plus the id; a count
            // of zero gives an empty chat.
            page.Server.AddRange(Enumerable.Range(1, messageCount).Select(x => new TestMessage { Id = x, Text = "m" + x }));
            try
            {
                main.Run(() => FrameBinder.Bind(page));
                // Casts the page's chat manager to TestChatAdapter, the adapter registered above.
                test(main, page, (TestChatAdapter)page.GetChatManager());
            }
            finally
            {
                main.Run(() => FrameBinder.Unbind(page));
                Dispatcher.MainContext = null;
            }
        }

        private static void WaitFor(MainThread main, Func<bool> condition)
        {
            var until = DateTime.UtcNow.AddSeconds(5);
            var done = false;
            while (!done && DateTime.UtcNow < until)
            {
                // The condition runs on the main thread, so it reads page state where the
                // controllers change it; polling repeats every 10 ms for up to 5 seconds, then
                // asserts.
                main.Run(() => done = condition());
                if (!done)
                    Thread.Sleep(10);
            }
            Assert.True(done);
        }

        [Fact]
        public void TheFirstPageLoadsOnBindAndTheNextOnRequestNewestFirst()
        {
            WithChat(30, (main, page, adapter) =>
            {
                WaitFor(main, () => page.Chat.DataSource.Count == 20);
                main.Run(() => Assert.Equal(Enumerable.Range(11, 20).Reverse(), page.Ids));

                page.Chat.GetChatManager().LoadNextPage();
                WaitFor(main, () => page.Chat.DataSource.Count == 30);
                // A third request with all 30 messages shown gets 100 ms; the request log below
                // expects no third LoadMessages call.
                page.Chat.GetChatManager().LoadNextPage();
                Thread.Sleep(100);

                main.Run(() =>
                {
                    Assert.Equal(Enumerable.Range(1, 30).Reverse(), page.Ids);
                    Assert.Equal(new (int, int?)[] { (0, null), (19, 30) }, adapter.PageRequests);
                    Assert.False(page.LoadingIndicator.Exists);
                    Assert.False(page.EmptyMessage.Exists);
                });
            });
        }

        [Fact]
        public void ARegisteredMessageIsAddedOnceAndNewMessagesGoOnTop()
        {
            WithChat(3, (main, page, adapter) =>
            {
                WaitFor(main, () => page.Chat.DataSource.Count == 3);

                // Registering id 4 twice must show it once; Registered is expected to be 1.
                page.GetChatManager().RegisterNewMessage(new TestMessage { Id = 4, Text = "m4" });
                page.GetChatManager().RegisterNewMessage(new TestMessage { Id = 4, Text = "m4" });
                // The server gets ids 4 and 5 on the main thread; Reload must add 5 and keep a
                // single 4, giving five items.
                main.Run(() => page.Server.AddRange(new[] { new TestMessage { Id = 4, Text = "m4" }, new TestMessage { Id = 5, Text = "m5" } }));
                page.GetChatManager().Reload();

                WaitFor(main, () => page.Chat.DataSource.Count == 5);
                main.Run(() =>
                {
                    Assert.Equal(new[] { 5, 4, 3, 2, 1 }, page.Ids);
                    Assert.Equal(1, adapter.Registered);
                });
            });
        }

        [Fact]
        public void ASentContentShowsAtOnceAndIsUpdatedWithTheSentMessage()
        {
            WithChat(0, (main, page, adapter) =>
            {
                WaitFor(main, () => page.EmptyMessage.Exists);
                var content = new TestContent("hi");

                // The next Run is queued after this one, so it sees the item SendContent added.
                main.Run(() => page.SendContent(content));
                main.Run(() =>
                {
                    Assert.Equal("hi", page.Chat.DataSource[0].As<TestMessagePart>().Text);
                    Assert.Null(page.Chat.DataSource[0].As<TestMessagePart>().Id);
                    Assert.False(page.EmptyMessage.Exists);
                });

                var sent = new TestMessage { Id = 7, Text = "hi" };
                // Completing the send's task should lead the controller to give the item id 7.
                content.Result.SetResult(sent);
                WaitFor(main, () => page.Chat.DataSource[0].As<TestMessagePart>().Id == 7);
                // The same message pushed from the socket is not shown twice.
                page.GetChatManager().RegisterNewMessage(new TestMessage { Id = 7, Text = "hi" });

                main.Run(() =>
                {
                    Assert.Same(sent, adapter.SentMessage);
                    Assert.Single(page.Chat.DataSource);
                });
            });
        }

        [Fact]
        public void ASendFaultReachesOnSendFault()
        {
            WithChat(0, (main, page, adapter) =>
            {
                var content = new TestContent("offline");

                main.Run(() => page.SendContent(content));
                // The fault is expected at OnSendFault, with BeforeSendCompleted never called, so
                // SentMessage stays null.
                content.Result.SetException(new InvalidOperationException("no network"));

                WaitFor(main, () => adapter.SendFault != null);
                Assert.Equal("no network", adapter.SendFault.Message);
                Assert.Null(adapter.SentMessage);
            });
        }
    }
}

/*
 * View model for a chat page. It holds the frames bound by the chat controllers: the message list,
 * editor, attachment commands, bot commands panel and indicators. ChatId comes from navigation
 * arguments or saved state, and it also keys ChatLOM. InstanceId is read from ChatLOM, so it
 * depends on that object being loaded.
 */
using Garviza.Api;
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.Extended.Core;
using SolmeTix.LazyProvider;
using Plugin.Permissions.Abstractions;
using Plugin.Media.Abstractions;
using Plugin.Media;
using Plugin.FilePicker;
using TrueConfXamarinSDK;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ChatPageVM : DefaultPageVM, IChatPageVM
    {
        /// <summary>
        /// Title is served by ChangeableTitle, so controllers can change its text after the page is
        /// built.
        /// </summary>
        public override ITextFrame Title => ChangeableTitle;

        public TextFrame ChangeableTitle { get; } = new TextFrame();

        public ListFrame<IChatMessageItemVM> Chat { get; } = new ListFrame<IChatMessageItemVM>();

        public TextFrame EmptyMessage { get; } = new TextFrame { Text = "Нет сообщений" };

        public TextEditorFrame MessageEditor { get; private set; } = new TextEditorFrame { Hint = "Написать сообщение" };

        public CommandFrame SendCommand { get; } = new CommandFrame();

        public CommandFrame SelectAttachmentActionCommand { get; } = new CommandFrame();

        public CommandFrame AddAttachmentCommand { get; } = new CommandFrame();

        public CommandFrame AddImageCommand { get; } = new CommandFrame();

        public CommandFrame TakePhotoCommand { get; } = new CommandFrame();

        public IndicatorFrame TrueConfLoadingIndicator { get; } = new IndicatorFrame { Exists = false };

		public Frame InputViewVisibility { get; } = new Frame();

		public IndicatorFrame NextPageLoadingIndicator { get; } = new IndicatorFrame();

		public IndicatorFrame NewMessagesLoadingIndicator { get; } = new IndicatorFrame();

        public ListFrame<BotPanelButtonItemVM> CommandsPanel { get; } = new ListFrame<BotPanelButtonItemVM>();

        public ValueFrame<bool> IsChatOpened { get; } = new ValueFrame<bool>();

        public LazyObjectModel<ChatLOM> ChatLOM { get; } = new LazyObjectModel<ChatLOM>();

        /// <summary>
        /// Calls ChatLOM.Get() on every access instead of storing the value.
        /// </summary>
        public string InstanceId => ChatLOM.Get().InstanceID;

        public string ChatId { get; private set; }

        public string ConferenceId { get; private set; }

        public bool ShouldForceOpenVCS { get; internal set; }

        /// <summary>
        /// Resolved with As&lt;IVCSManager&gt;() on each access.
        /// </summary>
        public IVCSManager VCSManager => As<IVCSManager>();

        /// <summary>
        /// The explicit interface member exposes the inherited LoadingIndicator through
        /// IChatPageVM.
        /// </summary>
        IndicatorFrame IChatPageVM.LoadingIndicator => LoadingIndicator;

        /// <summary>
        /// Missing arguments default to null or false. SetId ties ChatLOM to this chat, which lets
        /// ChatBotEventsController receive its updates.
        /// </summary>
        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            ChatId = bundle.GetString(nameof(ChatId), null);
            ShouldForceOpenVCS = bundle.GetBool(nameof(ShouldForceOpenVCS), false);
            ConferenceId = bundle.GetString(nameof(ConferenceId), null);

            ChatLOM.SetId(ChatId);
        }

        /// <summary>
        /// Saves ChatId, the force-open flag, IsChatOpened and the current title text.
        /// </summary>
        protected override void OnSaveState(IPageVMBundle bundle)
        {
            base.OnSaveState(bundle);

            bundle.SetString(nameof(ChatId), ChatId);
            bundle.SetBool(nameof(ShouldForceOpenVCS), ShouldForceOpenVCS);
            bundle.SetBool(nameof(IsChatOpened), IsChatOpened.Value);

            bundle.SetString(nameof(Title), Title.Text);
        }

        /// <summary>
        /// Reads back ChatId, the force-open flag and IsChatOpened, then keys ChatLOM again, as
        /// OnPassArguments does.
        /// </summary>
        protected override void OnRestoreState(IPageVMBundle bundle)
        {
            base.OnRestoreState(bundle);

            ChatId = bundle.GetString(nameof(ChatId), null);
            ShouldForceOpenVCS = bundle.GetBool(nameof(ShouldForceOpenVCS), false);
            IsChatOpened.Value = bundle.GetBool(nameof(IsChatOpened), false);

            ChatLOM.SetId(ChatId);
        }

        public override void OnResume()
        {
            base.OnResume();

            // Hides the conference loading indicator each time the page resumes.
            TrueConfLoadingIndicator.HideIndicator();
        }
    }
}

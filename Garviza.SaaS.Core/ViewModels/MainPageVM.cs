/*
 * View model for the start page. It exposes the button, command and text frames that
 * MainBindingController wires up, and it reads navigation arguments into two flags that change how
 * that controller behaves. A chatId argument opens that chat from the notification data instead.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class MainPageVM
        : DefaultPageVM
    {
        public ButtonFrame CreateAccount { get; } = new ButtonFrame { Text = "Зарегистрироваться" };
        public ButtonFrame SkipLogin { get; } = new ButtonFrame { Text = "Пропустить" };
        public ButtonFrame Login { get; } = new ButtonFrame { Text = "Войти через Госуслуги" };
        public ButtonFrame LoginViaEmail { get; } = new ButtonFrame { Text = "Войти через почту" };
        public override ITextFrame Title { get; } = new TextFrame { Text = CoreContext.Features.AppName };
        public CommandFrame TouchLogoCommand { get; } = new CommandFrame();

        public ButtonFrame URLAccept { get; } = new ButtonFrame { Text = "Сменить регион" };
        public TextEditorFrame EditorURL { get; } = new TextEditorFrame { Hint = "введите url" };

        /// <summary>
        /// The URL editor's visibility starts from the custom-URL feature flag; after that the logo
        /// command toggles it.
        /// </summary>
        public IndicatorFrame URLEditorPanel { get; } = new IndicatorFrame { Exists = CoreContext.Features.CustomBaseUrlEnabled };
        /// <summary>
        /// Fixed prefix and suffix around EditorURL. CheckCustomUrlAndContinue joins the three
        /// texts into the address it validates.
        /// </summary>
        public TextFrame LeftURLPart { get; } = new TextFrame { Text = "https://" };
        public TextFrame RightURLPart { get; } = new TextFrame { Text = "/" };

        public bool NeedsSkipEnterActions { get; private set; }
        public bool ShouldGoBackOnClosing { get; private set; }
        public MainPageVM()
        {
            RequestViewExtention<IBrowser>();
        }

        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            var chatId = bundle.GetString("chatId");
            if (!chatId.IsNullOrEmpty())
            {
                // The notification type falls back to UNKNOWN when the string does not parse.
                // Setting NeedsSkipEnterActions stops the startup checks in Bind, and on this path
                // ShouldGoBackOnClosing stays false.
                NavigationHelper.ShowChatFromNotification(new NotificationData
                { 
                    ChatId = chatId,
                    ConferenceId = bundle.GetString("conferenceId"),
                    Type = bundle.GetString("type").ParseToEnumOrDefault<PushNotificationType>(PushNotificationType.UNKNOWN)
                });
                NeedsSkipEnterActions = true;
            }
            else
            {
                NeedsSkipEnterActions = bundle.GetBool("NeedsSkipEnterActions");
                ShouldGoBackOnClosing = bundle.GetBool("ShouldGoBackOnClosing");

                // When the page will go back on closing, the skip button gets a different caption,
                // because SkipLogin then navigates back instead of opening the tabs page.
                if (ShouldGoBackOnClosing)
                {
                    SkipLogin.Text = "Отменить";
                }
            }
        }
    }
}

/*
 * Base for chat message items; it picks an outgoing or incoming layout and holds the date, click
 * command and delivery indicators.
 */
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public abstract class ChatMessageItemVM : ExtendedItemVM, IChatMessageItemVM
    {
        public override string GetLayoutViewName()
        {
            var template = base.GetLayoutViewName();

            // Output when the session user wrote the message. If both sides are null they compare
            // equal and Output is chosen too.
            if (CoreContext.SessionService.Data?.Id == As<ChatMessageItemPart>()?.CreatedById)
                return "Output" + template;

            return "Input" + template;
        }

        public TextFrame DateTime { get; } = new TextFrame();
        public CommandFrame ClickCommand { get; } = new CommandFrame();
        /// <summary>
        /// Loading and error indicators start absent, the sent indicator starts present.
        /// </summary>
        public IndicatorFrame LoadingIndicator { get; } = new IndicatorFrame { Exists = false };
        public IndicatorFrame SendedIndicator { get; } = new IndicatorFrame { Exists = true };
        public IndicatorFrame ErrorIndicator { get; } = new IndicatorFrame { Exists = false };

        /// <summary>
        /// The retry command starts disabled.
        /// </summary>
        public CommandFrame ErrorRetryCommand { get; } = new CommandFrame().WithState(FrameState.Disabled);
    }
}

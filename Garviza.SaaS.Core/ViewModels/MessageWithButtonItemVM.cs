/*
 * Message item that always uses the incoming message-with-button layout.
 */
namespace Garviza.SaaS.Core.ViewModels
{
    public class MessageWithButtonItemVM : MessageItemVM
    {
        /// <summary>
        /// A fixed name, so the Input/Output choice made in ChatMessageItemVM is skipped.
        /// </summary>
        public override string GetLayoutViewName()
        {
            return "InputMessageWithButton";
        }
    }
}

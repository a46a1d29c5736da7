using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SolmeTix;
using SolmeTix.Chat;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    /// <summary>
    /// Builds the chat's titles, dates and message items.
    /// </summary>
    public static class ChatMessagesHelper
    {
        public static string BuildTitle(ChatLOM chat)
        {
            if (!chat.Name.IsNullOrWhiteSpace())
                return chat.Name;

            return chat.Specialization.IsNullOrWhiteSpace() ? "Консультация" : chat.Specialization;
        }

        /// <summary>
        /// Today's messages show the time only, older ones the date too.
        /// </summary>
        public static string ToMessageDateString(DateTime date)
        {
            var local = date.ToLocalTime();
            return local.Date == DateTime.Today ? local.ToString("HH:mm") : local.ToString("dd.MM.yyyy HH:mm");
        }

        public static int GetMessageHashCode(string message, string[] fileNames)
        {
            var hash = new HashCode();
            hash.Add(message);
            foreach (var fileName in fileNames ?? new string[0])
                hash.Add(fileName);
            return hash.ToHashCode();
        }

        /// <summary>
        /// A form message gives a bot form item, a call message an item with the join button, any
        /// other text a message item; quotes and each attachment give items of their own.
        /// </summary>
        public static IEnumerable<IChatMessageItemVM> ToChatItems(ChatMessageDTO message, CancellationToken token, string chatId)
        {
            ChatMessageItemPart Part(string attachmentId = null)
                => new ChatMessageItemPart(token, chatId, message.CreatedBy, message.CreatedDate, message.Id, attachmentId);

            if (message.Form != null)
                yield return new BotControlGroupItemVM().WithPart(Part());
            else if (message.Consultation?.MobileUrl != null || message.ConfUrl != null)
                yield return new MessageWithButtonItemVM().WithPart(Part());
            else if (!message.Message.IsNullOrEmpty())
                yield return new MessageItemVM().WithPart(Part());

            if (!message.Forwarded.IsNullOrEmpty())
                yield return new QuotesItemVM().WithPart(Part());

            foreach (var attachment in message.Attachments ?? new AttachmentDTO[0])
            {
                if (AttachmentHelper.GetCategory(AttachmentHelper.GetExtension(attachment.Filename)) == AttachmentCategory.Image)
                    yield return new ImageItemVM().WithPart(Part(attachment.Id));
                else
                    yield return new AttachmentItemVM().WithPart(Part(attachment.Id));
            }
        }

        /// <summary>
        /// The controls of a form that is still open: a button for a Custom element, the options
        /// and a button for a Checkbox element, the text of any other. A button publishes
        /// BotSendGlobalMessage with its element.
        /// </summary>
        public static IEnumerable<BotControlItemVM> CreateFormElements(BotControlGroupItemVM groupVM, string chatId, Form form)
        {
            if (form == null || form.Disabled || !form.Submitted.IsNullOrEmpty())
                yield break;

            foreach (var element in form.Elements ?? new Element[0])
            {
                if (element.Type == ElementType.Checkbox)
                {
                    for (var i = 0; i < (element.Options?.Length ?? 0); i++)
                        yield return new BotCheckBoxItemVM { Element = element, OptionIndex = i, Name = { Text = element.Options[i] } };
                }
                else if (element.Type != ElementType.Custom)
                {
                    yield return new BotTextItemVM { Element = element, Text = { Text = element.Value } };
                    continue;
                }

                var button = new BotButtonItemVM { Element = element, Click = { Text = element.SubmitText ?? element.Value } };
                button.Click.Execute = () => GlobalMessageBus.Publish(new BotSendGlobalMessage { ChatId = chatId, ControlGroupItemVM = groupVM, Form = form, Element = element });
                yield return button;
            }
        }
    }
}

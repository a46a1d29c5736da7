/*
 * Chat list item with title, description, date label, date and unread count. The chat controller
 * sets these frames.
 */
using System;
using SolmeTix;
using SolmeTix.Extended.Core;
using SolmeTix.LazyProvider;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ShortInfoItemVM : ExtendedItemVM
    {
        internal LazyObjectModel<ChatLOM> ChatLOM { get; }
        internal string ChatId { get; }
        internal string InternalPageTitle { get; set; }



        /// <summary>
        ///     Конвертация даты в строку
        /// </summary>
        private static string DateTimeToString(DateTime? date)
        {
            if (!date.HasValue) return null;
            return date.Value.ToLocalTime().ToString("HH:mm dd.MM.yyyy");
        }

        public TextFrame Title { get; } = new TextFrame();
        public TextFrame Description { get; } = new TextFrame();
        public TextFrame DateLabel { get; } = new TextFrame();
        /// <summary>
        /// Shows chat.CreatedDate through DateTimeToString.
        /// </summary>
        public ValueFrame<DateTime?> Date { get; } = new ValueFrame<DateTime?> {ValueToString = DateTimeToString};
        public ValueFrame<int> MessageCount { get; } = new ValueFrame<int>();
    }
}

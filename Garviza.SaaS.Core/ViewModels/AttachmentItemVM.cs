/*
 * Chat message item for a file attachment, holding its name, size, category, loading indicator and
 * open command; Size is rendered through AttachmentHelper.GetSizeReadable.
 */
using SolmeTix;
using SolmeTix.Chat;

namespace Garviza.SaaS.Core.ViewModels
{
    public class AttachmentItemVM : ChatMessageItemVM
    {
        public TextFrame Filename { get; } = new TextFrame();
        public ValueFrame<long> Size { get; } = new ValueFrame<long> { ValueToString = (value) => AttachmentHelper.GetSizeReadable(value) };
        public IndicatorFrame Loading { get; } = new IndicatorFrame();
        public CommandFrame OpenAttachment { get; } = new CommandFrame();
        public ValueFrame<AttachmentCategory> MimeType { get; } = new ValueFrame<AttachmentCategory>();
    }
}

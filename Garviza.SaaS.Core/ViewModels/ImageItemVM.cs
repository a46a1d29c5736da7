/*
 * Chat message item for an image, whose loading indicator starts present.
 */
using SolmeTix;
using SolmeTix.Chat;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ImageItemVM : ChatMessageItemVM
    {
        public ByteArrayImageFrame Image { get; } = new ByteArrayImageFrame(false);
        public IndicatorFrame ImageLoadingIndicator { get; } = new IndicatorFrame { Exists = true };
    }
}

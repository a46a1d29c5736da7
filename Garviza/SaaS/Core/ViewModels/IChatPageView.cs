/*
 * Lets a chat page view show an attachment dialog, optionally offering DICOM.
 */
namespace Garviza.SaaS.Core.ViewModels
{
    public interface IChatPageView
    {
        void ShowAttachmentAddSelectionDialog(bool dicomEnabled);
    }
}

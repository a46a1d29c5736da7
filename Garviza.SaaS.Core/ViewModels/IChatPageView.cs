/*
 * Contract for a chat page to show the dialog for choosing how to add an attachment.
 */
namespace Garviza.SaaS.Core.ViewModels
{
    public interface IChatPageView
    {
        void ShowAttachmentAddSelectionDialog();
    }
}

/*
 * Lets callers ask the personal data page to show its dialog for choosing how to add an
 * attachment.
 */
namespace Garviza.Core.PersonalData
{
    public interface IPersonalDataPageVM
    {
        void ShowAttachmentAddSelectionDialog();
    }
}

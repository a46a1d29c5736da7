using Android.App;
using SolmeTix.Extended.Android;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Android.Views
{
    /// <summary>
    /// The chat; adding an attachment asks for a file, a gallery photo or a camera photo.
    /// </summary>
    [Activity]
    public class ChatActivity : BindableActivity<ChatPageVM>, IChatPageView
    {
        public void ShowAttachmentAddSelectionDialog()
        {
            new AlertDialog.Builder(this)
                .SetTitle("Прикрепить")
                .SetPositiveButton("Файл", (sender, e) => ((ChatPageVM)ViewModel).AddAttachmentCommand.Execute())
                .SetNeutralButton("Фото из галереи", (sender, e) => ((ChatPageVM)ViewModel).AddImageCommand.Execute())
                .SetNegativeButton("Сделать фото", (sender, e) => ((ChatPageVM)ViewModel).TakePhotoCommand.Execute())
                .Create()
                .Show();
        }
    }
}

/*
 * Wires the chat page's attachment commands to three ways of sending a file: picking any file,
 * picking a gallery photo, or taking a camera photo. Each path checks platform support where
 * relevant, asks for runtime permissions through HandlePermission, turns the chosen content into a
 * byte array, posts it as an AttachmentContent through Send and then scrolls the chat to item 0.
 * Bind installs the command handlers and Unbind clears them before calling the base. Exceptions
 * from the async paths are passed to Frame.HandleException on the UI thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.Extended.Core;
using Garviza.Api;
using Plugin.FilePicker;
using Plugin.FilePicker.Abstractions;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ChatSendAttachmentController : ChatContentController<IChatPageView, ChatPageVM, ChatMessageDTO>
    {
        protected override void Bind()
        {
            // This command only shows the selection dialog and sends nothing itself.
            Frame.SelectAttachmentActionCommand.Execute = OnSelectAttachmentActionCommand;

            Frame.AddAttachmentCommand.Execute = () =>
                AddFile().OnFaultOnUI(Frame.HandleException).NoWarning();

            Frame.AddImageCommand.Execute = () =>
                AddImageFromGallery().OnFaultOnUI(Frame.HandleException).NoWarning();

            Frame.TakePhotoCommand.Execute = () =>
                TakePhoto().OnFaultOnUI(Frame.HandleException).NoWarning();
        }

        private void OnSelectAttachmentActionCommand()
        {
            View.ShowAttachmentAddSelectionDialog();
        }

        private async Task AddImageFromGallery()
        {
            // If the media plugin fails to initialize, the method returns without any message to
            // the user.
            if (!await CrossMedia.Current.Initialize())
                return;

            if (!CrossMedia.Current.IsPickPhotoSupported)
            {
                Frame.SimpleInteractions.ShowWarning("Фотогалерея недоступна");
                return;
            }

            // When permission is granted, the picked file is disposed only after SendFile returns,
            // and SendFile reads all its bytes synchronously before that. A null result is ignored
            // by SendFile.
            if (await HandlePermission("Открыть доступ к фото?", Permission.Photos))
                using (var file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                {
                    SaveMetaData = true,
                    PhotoSize = PhotoSize.Medium
                }))
                    SendFile(file);
            else
                CoreContext.ToastService.ShowSimpleNotification("Недостаточно прав доступа");
        }

        private async Task TakePhoto()
        {
            if (!await CrossMedia.Current.Initialize())
                return;

            if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
            {
                Frame.SimpleInteractions.ShowWarning("Камера недоступна");
                return;
            }

            // Camera capture asks for both camera and storage permission, and the photo is also
            // saved to the album.
            if (await HandlePermission("Открыть доступ к камере?", Permission.Camera, Permission.Storage))
                using (var file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    SaveMetaData = true,
                    PhotoSize = PhotoSize.Medium,
                    SaveToAlbum = true
                }))
                    SendFile(file);
        }

        private void SendFile(MediaFile file)
        {
            if (file == null)
                return;

            // The whole stream is read into a buffer sized by stream.Length. For a 0-length stream
            // the buffer is empty, so the check below shows an error instead of sending.
            byte[] fileData = null;
            using (var stream = file.GetStreamWithImageRotatedForExternalStorage())
            {
                var bytes = new byte[stream.Length];
                stream.ReadExactly(bytes, 0, bytes.Length);
                fileData = bytes;
            }

            if (fileData.IsNullOrEmpty())
            {
                // The error dialog is marshalled to the main thread through Dispatcher.
                Dispatcher.RunOnMainThread(
                    () => Frame.SimpleInteractions
                        .ShowError(
                            "Отправляемый фаил не содержит контента. Размер файла равен 0 килобайт. Пожалуйста, выберите другой фаил"));
                return;

            }

            // Only the file name with its extension is sent, without the directory part of the
            // local path.
            var filenameWithExtension = Path.GetFileName(file.Path);

            Send(new AttachmentContent(new AttachmentInfo
            {
                FileName = filenameWithExtension,
                Data = fileData
            }));

            // Scrolls the chat list to item 0 at its start position after the attachment is handed
            // to Send.
            Frame.Chat.GetScrollManager().ScrollToItem(0, ScrollPosition.Start);
        }

        private async Task AddFile()
        {
            // Unlike the media paths, exceptions from the file picker are caught here and shown as
            // an error with the exception message, so they do not reach Frame.HandleException.
            if (await HandlePermission("Открыть доступ к хранилищу?", Permission.Storage))
                try
                {
                    var file = await CrossFilePicker.Current.PickFile();

                    if (file == null)
                        return;

                    // The picker's DataArray is sent as is, without the empty-content check that
                    // SendFile makes.
                    Send(new AttachmentContent(new AttachmentInfo
                    {
                        Data = file.DataArray,
                        FileName = file.FileName
                    }));

                    Frame.Chat.GetScrollManager().ScrollToItem(0, ScrollPosition.Start);
                }
                catch (Exception ex)
                {
                    Frame.SimpleInteractions.ShowError("Не удалось открыть менеджер файлов. " + ex.Message);
                }
            else
                CoreContext.ToastService.ShowSimpleNotification("Недостаточно прав доступа");
        }

        /// <summary>
        /// Returns true without prompting when every permission is already granted. Otherwise it
        /// requests all of them together and returns true only if each result is Granted. If any is
        /// still denied, the user is asked whether to open the app settings. Answering Yes opens
        /// them, but the method still returns false, so the caller does not continue.
        /// </summary>
        private async Task<bool> HandlePermission(string askMessage, params Permission[] permissions)
        {
            var permissionsStatus = await Task.WhenAll(permissions.Select(p => CrossPermissions.Current.CheckPermissionStatusAsync(p)));
            if (permissionsStatus.All(x => x == PermissionStatus.Granted))
                return true;

            var permissionsResults = await CrossPermissions.Current.RequestPermissionsAsync(permissions);
            if (permissionsResults.All(x=>x.Value == PermissionStatus.Granted))
                return true;

            if (await Frame.SimpleInteractions.AskUser(askMessage, negativeText: "Нет", positiveText: "Да").WaitForResult() ==
                NotificationResult.Yes)
            {
                CrossPermissions.Current.OpenAppSettings();
            }

            return false;
        }

        protected override void Unbind()
        {
            // Clearing each Execute delegate detaches this controller from the frame's commands
            // before the base cleanup runs.
            Frame.SelectAttachmentActionCommand.Execute = null;
            Frame.AddAttachmentCommand.Execute = null;
            Frame.AddImageCommand.Execute = null;
            Frame.TakePhotoCommand.Execute = null;
            base.Unbind();
        }
    }
}

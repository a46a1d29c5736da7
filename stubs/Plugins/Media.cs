// Stand-in for the Xamarin Media plugin, which no registry serves here: the gallery and the camera give the file named by GARVIZA_PHOTO_FILE.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static MediaImplementation Current { get; } = new MediaImplementation();
    }

    /// <summary>
    /// Picking or taking a photo gives the file whose path the environment variable
    /// GARVIZA_PHOTO_FILE holds, or null, as when the user cancels, when it is not set.
    /// </summary>
    public class MediaImplementation
    {
        public const string PhotoFileVariable = "GARVIZA_PHOTO_FILE";

        public bool IsCameraAvailable => true;

        public bool IsTakePhotoSupported => true;

        public bool IsPickPhotoSupported => true;

        public Task<bool> Initialize()
        {
            return Task.FromResult(true);
        }

        // The options are accepted as given; the file is returned unchanged.
        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options)
        {
            return Task.FromResult(NamedPhoto());
        }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            return Task.FromResult(NamedPhoto());
        }

        private static MediaFile NamedPhoto()
        {
            var path = Environment.GetEnvironmentVariable(PhotoFileVariable);
            return string.IsNullOrEmpty(path) ? null : new MediaFile(path);
        }
    }
}

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Medium
    }

    public class PickMediaOptions
    {
        public bool SaveMetaData { get; set; }

        public PhotoSize PhotoSize { get; set; }
    }

    public class StoreCameraMediaOptions
    {
        public bool SaveMetaData { get; set; }

        public PhotoSize PhotoSize { get; set; }

        public bool SaveToAlbum { get; set; }
    }

    public class MediaFile : IDisposable
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        // The photo is returned as stored: the stand-in reads no orientation data to apply.
        public Stream GetStreamWithImageRotatedForExternalStorage()
        {
            return File.OpenRead(Path);
        }

        // Each stream is opened on request and closed by its user, so nothing is held here.
        public void Dispose()
        {
        }
    }
}

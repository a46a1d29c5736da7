/*
 * Declares an image cache keyed by the image bytes and size limits. Also declares a frame holding
 * raw image bytes, whose replacement is announced to its view.
 */
namespace SolmeTix
{
    public interface IImageCacheProvider
    {
        bool TryRestoreImage<T>(byte[] data, int maxHeight, int maxWidth, out T image) where T : class;
        void SaveImage<T>(byte[] data, int maxHeight, int maxWidth, T image) where T : class;
    }

    public class ByteArrayImageFrame : Frame
    {
        private byte[] _data;

        public ByteArrayImageFrame(bool lowQuality)
        {
            LowQuality = lowQuality;
        }

        /// <summary>
        /// Set at construction but changeable later; changing it raises no notification.
        /// </summary>
        public bool LowQuality { get; set; }

        public byte[] Data
        {
            get { return _data; }
            set { _data = value; FirePropertyChanged(nameof(Data)); }
        }
    }
}

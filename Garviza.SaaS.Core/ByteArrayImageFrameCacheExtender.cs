using SolmeTix;

namespace Garviza.SaaS.Core
{
    //Данный класс устанавливает расширение ImageCacheProvider для типа ByteArrayImageFrame
    [RunsBeforeAll]
    public class ByteArrayImageFrameCacheExtender : FrameController<ByteArrayImageFrame>, IImageCacheProvider
    {
        /// <summary>
        /// Registers this controller as the frame's IImageCacheProvider, and does so before all
        /// other controllers because of RunsBeforeAll.
        /// </summary>
        protected override void Bind()
        {
            Frame.ExtendBy<IImageCacheProvider>(this);
        }

        /// <summary>
        /// The cache key joins the data hash, the height and the width with a separator, so a hash
        /// of 1, height 23 and width 4 gives "1_23_4", another key than hash 12, height 3 and width 4.
        /// </summary>
        public bool TryRestoreImage<T>(byte[] data, int maxHeight, int maxWidth, out T image) where T : class
        {
            // Returns true only when the lazy provider holds a non-null object of type T under
            // that key.
            return null != (image = CoreContext.LazyProvider.GetObject<T>($"{data.GetFastImageHashCode().ToString()}_{maxHeight}_{maxWidth}"));
        }

        public void SaveImage<T>(byte[] data, int maxHeight, int maxWidth, T image) where T : class
        {
            CoreContext.LazyProvider.Update($"{data.GetFastImageHashCode().ToString()}_{maxHeight}_{maxWidth}", image);
        }
    }
}

namespace Garviza.SaaS.Android
{
  public static class ImageSizeHelper
  {
    /// <summary>
    /// Only shrinks. An image smaller than the view on both sides keeps its size, and a zero view
    /// size means no limit. Example: 2000x1000 in a 500x500 view gives a scale of 0.25, so the
    /// result is 500x250.
    /// </summary>
    public static ImageSize GetAspectFitSize(int originImageWidth, int originImageHeight, int viewWidth, int viewHeight)
    {
      if (originImageWidth <= 0 || originImageHeight <= 0)
      {
        return new ImageSize(0, 0);
      }
      if (viewWidth == 0 || viewHeight == 0)
      {
        return new ImageSize(originImageWidth, originImageHeight);
      }
      if (originImageWidth < viewWidth && originImageHeight < viewHeight)
      {
        return new ImageSize(originImageWidth, originImageHeight);
      }
      float scale;
      // The side that must shrink more picks the scale, so the result fits both view sides; on a
      // tie it scales by height. The other side is truncated when cast to int.
      if ((float)viewWidth / originImageWidth < (float)viewHeight / originImageHeight)
      {
        scale = (float)viewWidth / originImageWidth;
        return new ImageSize(viewWidth, (int)(scale * originImageHeight));
      }
      scale = (float)viewHeight / originImageHeight;
      return new ImageSize((int)(originImageWidth * scale), viewHeight);
    }
  }
  public class ImageSize
  {
    public int Width;
    public int Height;

    public ImageSize(int width, int height)
    {
      Width = width;
      Height = height;
    }
  }
}

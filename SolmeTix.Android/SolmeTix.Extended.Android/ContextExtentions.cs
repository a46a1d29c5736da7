using Android.Content;

namespace SolmeTix.Extended.Android
{
    public static class ContextExtentions
    {
        /// <summary>
        /// The color of a color resource, read through the context's resources, which every
        /// Android version has.
        /// </summary>
        public static int GetColorSafely(this Context context, int colorId)
        {
            return context.Resources.GetColor(colorId);
        }
    }
}

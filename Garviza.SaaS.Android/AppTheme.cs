/*
 * Loads three Futura PT font faces from the app's assets on first use and caches each in a static
 * field, so later reads return the same Typeface. Each property works on its own, so reading one
 * does not load the others.
 */
using Android.App;
using Android.Graphics;

namespace Garviza.SaaS.Android
{
    public static class AppTheme
    {
        private static Typeface _futuraBook;
        private static Typeface _futuraMedium;
        private static Typeface _futuraDemi;

        public static Typeface FuturaBook
        {
            get
            {
                // On first read the field is null, so the font is created from the assets and
                // stored, and the assignment's value is returned. Later reads return the stored
                // field.
                return _futuraBook ?? (_futuraBook =
                    Typeface.CreateFromAsset(Application.Context.Assets, "FuturaPT-Book.ttf"));
            }
        }

        public static Typeface FuturaMedium
        {
            get
            {
                return _futuraMedium ?? (_futuraMedium =
                    Typeface.CreateFromAsset(Application.Context.Assets, "FuturaPT-Medium.ttf"));
            }
        }

        public static Typeface FuturaDemi
        {
            get
            {
                return _futuraDemi ?? (_futuraDemi =
                    Typeface.CreateFromAsset(Application.Context.Assets, "FuturaPT-Demi.ttf"));
            }
        }
    }
}

using Android.Content;
using Android.Widget;

namespace SolmeTix.Extended.Android
{
    /// <summary>
    /// The view of a list item of type T, inside the view of its page.
    /// </summary>
    public class BindableCell<T> : FrameLayout
    {
        private readonly Java.Lang.Object _pageView;

        public BindableCell(Java.Lang.Object pageView, Context context) : base(context)
        {
            _pageView = pageView;
        }
    }
}

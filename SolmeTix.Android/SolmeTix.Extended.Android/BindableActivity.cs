using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using SolmeTix.Extended.Core;

namespace SolmeTix.Extended.Android
{
    /// <summary>
    /// An activity that shows the page view model the navigation manager started it for; the
    /// manager binds the page when it shows it and finishes the activity when the page closes.
    /// </summary>
    public abstract class BindableActivity : Activity
    {
        protected BindableActivity()
        {
        }

        protected BindableActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ExtendedPageVM ViewModel { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ViewModel = Service<AndroidNavigationManager>.GetInstance().Attach(this);
            // The page closed before its activity came up.
            if (ViewModel == null)
                Finish();
            else
                FrameBinder.Bind(ViewModel, this);
        }
    }

    /// <summary>
    /// The activity of pages of type T.
    /// </summary>
    public abstract class BindableActivity<T> : BindableActivity where T : ExtendedPageVM
    {
        protected BindableActivity()
        {
        }

        protected BindableActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    /// <summary>
    /// Shows a page that has no activity of its own.
    /// </summary>
    [Activity]
    public class PageActivity : BindableActivity
    {
    }
}

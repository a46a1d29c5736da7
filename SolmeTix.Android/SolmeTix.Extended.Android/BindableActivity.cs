using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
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

        /// <summary>
        /// Adds to the content a view bound to each embedded page that has a fragment of its type.
        /// </summary>
        private void ShowParts()
        {
            var content = FindViewById<ViewGroup>(global::Android.Resource.Id.Content);
            foreach (var property in ViewModel.GetType().GetProperties())
            {
                if (property.PropertyType == typeof(ListFrame<ExtendedPageVM>))
                {
                    foreach (var page in ((ListFrame<ExtendedPageVM>)property.GetValue(ViewModel)).DataSource)
                    {
                        var type = AndroidNavigationManager.FindViewType(typeof(BindableFragment<>), page.GetType());
                        if (type == null)
                            continue;
                        var fragment = (BindableFragment)Activator.CreateInstance(type);
                        fragment.ViewModel = page;
                        var view = fragment.OnCreateView(LayoutInflater.From(this), content, null);
                        content.AddView(view);
                        FrameBinder.Bind(page, view);
                    }
                }
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ViewModel = Service<AndroidNavigationManager>.GetInstance().Attach(this);
            // The page closed before its activity came up.
            if (ViewModel == null)
                Finish();
            else
            {
                FrameBinder.Bind(ViewModel, this);
                ShowParts();
            }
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

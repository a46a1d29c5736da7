/*
 * Inflates the layout BuildLayoutId names for a page view model; BindableActivity.ShowParts
 * creates BindableFragment<T> subclasses by reflection, sets ViewModel, calls OnCreateView and
 * adds the view itself.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Fragment.App;
using SolmeTix.Extended.Core;

namespace SolmeTix.Extended.Android
{
    /// <summary>
    /// A fragment that shows a page view model in the layout BuildLayoutId names.
    /// </summary>
    public class BindableFragment : Fragment
    {
        public BindableFragment()
        {
        }

        protected BindableFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ExtendedPageVM ViewModel { get; set; }

        protected virtual int BuildLayoutId()
        {
            return 0;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // With attachToRoot false the container only supplies layout parameters; the caller
            // adds the returned view.
            return inflater.Inflate(BuildLayoutId(), container, false);
        }
    }

    public class BindableFragment<T> : BindableFragment where T : ExtendedPageVM
    {
        /// <summary>
        /// Activator.CreateInstance in ShowParts needs this public parameterless constructor.
        /// </summary>
        public BindableFragment()
        {
        }

        protected BindableFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

/*
 * Shows the profile page bound to ProfilePageVM: the base fragment inflates and binds the view,
 * then the loading indicator is made focusable and clickable before the view is returned.
 */
using Android.OS;
using Android.Views;
using SolmeTix.Extended.Android;
using System;
using Garviza.SaaS.Core.ViewModels;
using View = Android.Views.View;

namespace Garviza.SaaS.Android.Views
{
    public class ProfileFragment : BindableFragment<ProfilePageVM>
    {
        public ProfileFragment()
        {
        }

        protected ProfileFragment(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The layout must contain LoadingIndicator, or the next line throws.
            var loading = view.FindViewById(Resource.Id.LoadingIndicator);
            loading.Focusable = true;
            // Being clickable, the indicator consumes taps rather than passing them on.
            loading.Clickable = true;


            return view;
        }
    }
}

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using SolmeTix.Extended.Android;
using System;
using System.Drawing;
using Garviza.SaaS.Core;
using Info.Hoang8f.Android.Segmented;

namespace Garviza.SaaS.Android.Views
{
    [Activity(Theme = "@style/Theme.AppCompat.Light.Main")]

    public class MedicalOrganizationsActivity : BindableActivity<MedicalOrganizationsPageVM>
    {
        public MedicalOrganizationsActivity(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public MedicalOrganizationsActivity()
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must run after base.OnCreate, which is where the bound layout is inflated; before
            // that the lookup finds no view.
            var Page_MedicalOrganizations_SegmentedGroup = FindViewById<SegmentedGroup>(Resource.Id.Page_MedicalOrganizations_SegmentedGroup);
            // Tint is set in code as RGB 66, 165, 245, a light blue, converted to a packed ARGB int.
            Page_MedicalOrganizations_SegmentedGroup.SetTintColor(new global::Android.Graphics.Color(66, 165, 245));
            // The segments' binder waits for this view.
            if (ViewModel is MedicalOrganizationsPageVM page)
                SolmeTix.FrameBinder.Bind(page.Segments, Page_MedicalOrganizations_SegmentedGroup);
        }

        /// <summary>
        /// The filter item's icon follows whether a filter is set.
        /// </summary>
        public override bool OnCreateOptionsMenu(global::Android.Views.IMenu menu)
        {
            if (ViewModel is MedicalOrganizationsPageVM page)
                SolmeTix.FrameBinder.Bind(page.OpenFilterPageButton, menu.FindItem(Resource.Id.openFilterPageButton));
            return base.OnCreateOptionsMenu(menu);
        }
    }
}

/*
 * A portrait-only screen whose content and behaviour come entirely from the BindableActivity base
 * and the InputFormPageVM view model; it adds no logic of its own.
 */
using Android.App;
using Android.Content.PM;
using SolmeTix.Extended.Android;
using System;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Android.Views
{
    /// <summary>
    /// Rotation and screen-size changes are handled in place instead of restarting the activity.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppCompat.Light.Main", Label = "InputFormActivity", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    public class InputFormActivity : BindableActivity<InputFormPageVM>
    {
        protected InputFormActivity(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public InputFormActivity()
        {
        }
    }
}

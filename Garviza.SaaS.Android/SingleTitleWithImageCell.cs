/*
 * A bindable cell for SingleTitleWithImageItemVM items. Its constructor passes the page view and
 * Android context unchanged to BindableCell.
 */
using System;
using Android.Widget;
using SolmeTix;
using SolmeTix.Extended.Android;
using SolmeTix.Maps;
using Java.Lang;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Android
{
    public class SingleTitleWithImageCell : BindableCell<SingleTitleWithImageItemVM>
    {
        ImageView _imageView;
        public SingleTitleWithImageCell(Java.Lang.Object pageView, global::Android.Content.Context context) : base(pageView, context) { }
    }
}

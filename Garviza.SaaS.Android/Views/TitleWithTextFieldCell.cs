/*
 * A list cell bound to TitleWithTextFieldItemVM, built entirely by the BindableCell base from the
 * page view and context.
 */
using System;
using Android.Content;
using SolmeTix.Extended.Android;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Android.Views
{
    public class TitleWithTextFieldCell : BindableCell<TitleWithTextFieldItemVM>
    {
        public TitleWithTextFieldCell(Java.Lang.Object pageView, Context context) : base(pageView, context)
        {
        }
    }
}

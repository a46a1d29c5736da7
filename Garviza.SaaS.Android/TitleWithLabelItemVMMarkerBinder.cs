/*
 * Gives each map marker bound to a TitleWithLabelItemVM the location drawable as its icon.
 */
using Android.Gms.Maps.Model;
using SolmeTix;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Android
{
    public class TitleWithLabelItemVMMarkerBinder : BindingController<Marker, TitleWithLabelItemVM>
    {
        /// <summary>
        /// Bind sets the icon once and subscribes to nothing, so there is nothing to undo.
        /// </summary>
        protected override bool NeedUnbind => false;

        protected override void Bind()
        {
            View.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.location));
        }
    }
}

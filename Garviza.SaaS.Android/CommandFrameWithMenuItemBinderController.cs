/*
 * Keeps a menu item's filter icon in step with the bound filter frame's Selected flag: the filled
 * drawable when selected, the normal one otherwise.
 */
using Android.Views;
using SolmeTix;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Android
{
    public class CommandFrameWithMenuItemBinderController : BindingController<IMenuItem, FilterCommandFrame>
    {
        protected override void Bind()
        {
            SubscribeOnPropertyChanged(Frame, nameof(FilterCommandFrame.Selected), OnSelectionChange);

            // Sets the icon for the current state right away instead of waiting for a change.
            OnSelectionChange();
        }

        private void OnSelectionChange()
        {
            View.SetIcon(Frame.Selected ? Resource.Drawable.FilterIcon_fill : Resource.Drawable.FilterIcon_normal);
        }
    }
}

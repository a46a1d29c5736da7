using System;
using SolmeTix;

namespace SolmeTix.Extended.Core
{
    /// <summary>
    /// An item of a list; its parts (data it carries for its controllers) are extensions.
    /// </summary>
    public class ExtendedItemVM : Frame
    {
        private bool _selected;

        public bool Selected
        {
            get { return _selected; }
            // Fires only on an actual change.
            set { if (_selected != value) { _selected = value; FirePropertyChanged(nameof(Selected)); } }
        }

        public virtual string GetLayoutViewName()
        {
            return PageHelper.GetItemViewModelName(this);
        }

        public void UpdatePart<TPart>(Action<TPart> update)
        {
            update(As<TPart>());
        }
    }

}

namespace System
{
    using SolmeTix.Extended.Core;

    /// <summary>
    /// Placed in namespace System so it is in scope without an extra using.
    /// </summary>
    public static class ExtendedItemVMExtentions
    {
        /// <summary>
        /// Returns the item, so parts can be added inside one expression.
        /// </summary>
        public static TItem WithPart<TItem, TPart>(this TItem item, TPart part) where TItem : ExtendedItemVM
        {
            item.ExtendBy(part);
            return item;
        }
    }
}

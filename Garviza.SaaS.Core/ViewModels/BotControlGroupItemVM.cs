/*
 * Chat message that holds a list of bot form controls beneath its message text.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class BotControlGroupItemVM : MessageItemVM
    {
        public ListFrame<BotControlItemVM> Controls { get; } = new ListFrame<BotControlItemVM>();

        /// <summary>
        /// Takes the name from PageHelper, so the Input/Output prefix chosen in ChatMessageItemVM
        /// is not applied here.
        /// </summary>
        public override string GetLayoutViewName()
        {
            return PageHelper.GetItemViewModelName(this);
        }
    }
}

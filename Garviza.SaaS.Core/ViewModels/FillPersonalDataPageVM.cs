/*
 * Page model for the personal data form. Its title is the mutable ChangeableTitle, and
 * UserAgeTypeFlags comes from the navigation bundle, defaulting to None, which the binding
 * controller treats as a child.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class FillPersonalDataPageVM : ExtendedPageVM
    {
        public override ITextFrame Title => ChangeableTitle;

        public TextFrame ChangeableTitle { get; } = new TextFrame { Text = "Персональные данные" };
        public ListFrame<ExtendedItemVM> Items { get; } = new ListFrame<ExtendedItemVM>();
        public UserAgeType UserAgeTypeFlags { get; private set; }

        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            UserAgeTypeFlags = bundle.GetEnum<UserAgeType>(nameof(UserAgeTypeFlags), UserAgeType.None);
        }
    }
}

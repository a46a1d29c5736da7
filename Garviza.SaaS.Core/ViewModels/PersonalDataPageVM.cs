/*
 * Page model for personal data, holding the title, the refreshable part, the item list, its empty
 * message, and the sign-in button that the binding controller hides once signed in.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class PersonalDataPageVM : ExtendedPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame
        {
            Text ="Персональные данные"
        };
   
        public RefreshableFrame Refreshable { get; } = new RefreshableFrame();

        public ListFrame<ExtendedItemVM> Items { get; } = new ListFrame<ExtendedItemVM>();

        public TextFrame EmptyMessage { get; } = new TextFrame
        {
            Text = "Нет персональных данных"
        };

        public ButtonFrame Authorization { get; } = new ButtonFrame
        {
            Text = "Авторизоваться"
        };

        public PersonalDataPageVM()
        {
            // The controller ends the pull spinner on this Refreshable after every reload and
            // subscribes to its refresh event by name.
            ExtendBy<RefreshableFrame>(Refreshable);
        }
    }
}

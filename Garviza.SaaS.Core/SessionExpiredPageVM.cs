/*
 * Page shown when the backend reports an expired session. Its single command goes back to
 * AvailableServicesPageVM through GetDefaultNavigationManager, which uses the global manager on
 * phones and the page's own manager elsewhere.
 */
using Garviza.SaaS.Core.ViewModels;

using SolmeTix;
using SolmeTix.Cookies;

using Garviza.SaaS.Core;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public class SessionExpiredPageVM : ExtendedPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame() { Text = "" };

        public TextFrame Text { get; } = new TextFrame { Text = "Истекло время ожидания сессии, Вы записывались более 15 минут" };

        public ButtonFrame GoBackToServiceSelectionPageCommand { get; } = new ButtonFrame { Text = "К списку услуг" };

        public SessionExpiredPageVM()
        {
            GoBackToServiceSelectionPageCommand.Execute = () => { this.GetDefaultNavigationManager().GoBackTo<AvailableServicesPageVM>(); };
        }
    }
}

/*
 * Page model for archived services: a title, a refreshable extension, a list of MedServiceItemVM
 * entries, an empty-list message and an authorization button.
 */
using Garviza.SaaS.Core.ViewModels;

using SolmeTix;
using SolmeTix.Cookies;

using Garviza.SaaS.Core;
using SolmeTix.LazyProvider;

namespace Garviza.SaaS.Core.ViewModels
{
    /// <summary>
    /// Archive page view model; nothing here sets whether the authorization button is shown.
    /// </summary>
    public class ArchiveServicesPageVM : DefaultPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame() { Text = "Архив услуг" };

        public RefreshableFrame Refreshable { get; }

        public ListFrame<MedServiceItemVM> MedServices { get; } = new ListFrame<MedServiceItemVM>();

        public TextFrame EmptyMessage { get; } = new TextFrame() { Text = "Нет архивных услуг" };

        public ButtonFrame Authorization { get; } = new ButtonFrame() { Text = "Авторизоваться" };

        public ArchiveServicesPageVM() : base()
        {
            // Refreshable is assigned and registered as a page extension in one step, so the
            // property and the extension are the same frame.
            ExtendBy(Refreshable = new RefreshableFrame());
        }
    }
}

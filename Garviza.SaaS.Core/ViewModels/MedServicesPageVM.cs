/*
 * Page model for the services list, holding the title, the add button, the refreshable part, the
 * list, and its empty message; the loading and binding controllers fill and patch the list.
 */
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class MedServicesPageVM : DefaultPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame
        {
            Text = "Услуги"
        };

        public ButtonFrame AddMedServiceOrAuthorization { get; } = new ButtonFrame
        {
            Text = "Выбрать услугу"
        };

        public RefreshableFrame Refreshable { get; } = new RefreshableFrame();

        /// <summary>
        /// Rows carry only a service id part, filled by the loader and patched by the binding
        /// controller.
        /// </summary>
        public ListFrame<MedServiceItemVM> MedServices { get; } = new ListFrame<MedServiceItemVM>();

        public TextFrame EmptyMessage { get; } = new TextFrame
        {
            Text = "Нет активных услуг"
        };

        public MedServicesPageVM()
        {
            // Registering the extension is what lets the loading controller's Refresh and its
            // pull-to-refresh hook find this frame.
            ExtendBy<RefreshableFrame>(Refreshable);
        }
    }
}

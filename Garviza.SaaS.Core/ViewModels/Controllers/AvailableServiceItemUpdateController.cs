/*
 * Sets a list item's title to the name of its part's available medical service. The title is
 * written once, on the UI thread, when the controller binds.
 */
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class AvailableServiceItemUpdateController : PartController<SingleTitleWithImageItemVM, AvailableMedServiceItemPart>
    {
        protected override void Bind()
        {
            Update(Part.AvailableMedServices);
        }

        private void Update(AvailableMedServicesDTO dto)
        {
            RunOnUIThread(() => { Frame.Title.Text = dto.Name;});
        }
    }
}

/*
 * Fills the available services list for the current region when the page controller binds. API
 * faults go to the page's exception handler on the UI thread. Each returned service becomes an
 * item view model, and the loading indicator follows the request.
 */
using Garviza.Api;
using SolmeTix;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core.ViewModels
{
    public class AvailableServicesLoadingController : FrameController<AvailableServicesPageVM>
    {
        protected override void Bind()
        {
            // The empty-state frame is attached before loading starts, so an empty result shows
            // EmptyMessage.
            Frame.MedServices.AttachEmptySourceFrame(Frame.EmptyMessage);

            LoadData();
        }

        void LoadData()
        {
            CoreContext.Api
                .GetAvailableServices(RecreateToken(), AppSettings.CurrentRegion)
                .OnFaultOnUI(Frame.HandleException)
                .InflateListFrame<AvailableMedServicesDTO, SingleTitleWithImageItemVM, SingleTitleWithImageItemVM>(Frame.MedServices, x => new SingleTitleWithImageItemVM()
                                                                                                                              .WithPart(new AvailableMedServiceItemPart(x)))
                .AttachIndicator(Frame.LoadingIndicator);
        }
    }
}

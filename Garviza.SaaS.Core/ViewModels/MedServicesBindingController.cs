/*
 * Keeps the services list on MedServicesPageVM in step with live events: socket notices of new
 * services and status changes, and MedServiceGlobalMessage, each adding or removing a row by
 * service id on the UI thread. Each row holds only an id part, so matching and removal compare
 * ids. Clicking a row opens the service info page with that id, and the add button opens the
 * available services page. Bind attaches the socket tracker handlers and Unbind detaches them.
 */
using System;
using System.Linq;
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class MedServicesBindingController : FrameController<MedServicesPageVM>
    {
        protected override void Bind()
        {
            Frame.MedServices.ItemClick = OnItemClick;
            Frame.AddMedServiceOrAuthorization.Execute = OnAddMedServiceOrOpenMainPage;
            SubscribeOn<MedServiceGlobalMessage>(AppointmentGlobalMessageReceived);

            CoreContext.ApiSocketTracker.ServiceCreated += ServiceCreated;
            CoreContext.ApiSocketTracker.ServiceStatusUpdated += ServiceStatusUpdated;
        }

        /// <summary>
        /// Cancelled and completed statuses go to the removal path; any other status is handled as
        /// a new service.
        /// </summary>
        void AppointmentGlobalMessageReceived(MedServiceGlobalMessage message) {
            if (message.Status != MedServiceStatus.CANCELLED && message.Status != MedServiceStatus.COMPLETED) {
                AddNewService(message.ServiceId);
            } else {
                ServiceStatusUpdated(message.ServiceId, message.Status);
            }
        }

        void ServiceCreated(MedServiceDTO medService) {
            AddNewService(medService.Id);
        }

        void AddNewService(string medServiceId)
        {
            // The cached object is read before the UI lambda because its id and schedule date
            // decide whether and where the row goes.
            MedServiceLOM medServiceLOM = CoreContext.LazyProvider.GetObject<MedServiceLOM>(medServiceId);
            var itemVM = new MedServiceItemVM().WithPart(new MedServiceItemPart(medServiceId));
            RunOnUIThread(() =>
            {
                // With an empty list the row is added with no duplicate check or position search.
                if (Frame.MedServices.DataSource.Count == 0)
                {
                    Frame.MedServices.DataSource.Add(itemVM);
                }
                else if (!Frame.MedServices.DataSource.Any((x) => x.As<MedServiceItemPart>().MedServiceId == medServiceLOM.Id))
                {
                    // The index is the count of rows dated earlier than the new service, which
                    // keeps the ascending date order the loader sorts by. Example: rows dated 10,
                    // 12, 15 and a new date of 13 give index 2, between 12 and 15; a row with an
                    // equal date is not counted, so the new row goes before it.
                    int index = Frame.MedServices.DataSource.Where(x => x.Date.Value < medServiceLOM.ScheduleDate).Count();
                    Frame.MedServices.DataSource.Insert(index, itemVM);
                }
            });
        }

        void ServiceStatusUpdated(MedServiceDTO medService) {
            // The cached status is changed only if that object is already cached; the list is
            // updated either way.
            CoreContext.LazyProvider.UpdateIfExist<MedServiceLOM>(medService.Id, lom => lom.Status = medService.Status);
            ServiceStatusUpdated(medService.Id, medService.Status);
        }

        /// <summary>
        /// Canceled and Ended remove the row, as the loading filter drops them; any other status
        /// inserts the id at the top if it is not already listed.
        /// </summary>
        void ServiceStatusUpdated(string serviceId, MedServiceStatus serviceStatus) {
            RunOnUIThread(() =>
            {
                if (serviceStatus == MedServiceStatus.CANCELLED || serviceStatus == MedServiceStatus.COMPLETED)
                {
                    Frame.MedServices.DataSource.RemoveAll((x) => x.As<MedServiceItemPart>().MedServiceId == serviceId);
                }
                else if (!Frame.MedServices.DataSource.Any((x) => x.As<MedServiceItemPart>().MedServiceId == serviceId))
                {
                    Frame.MedServices.DataSource.Insert(0, new MedServiceItemVM().WithPart(new MedServiceItemPart(serviceId)));
                }
            });
        }

        void OnAddMedServiceOrOpenMainPage()
        {
            Frame.GetDefaultNavigationManager().ShowView<AvailableServicesPageVM>(NavParams.ShouldGoForward);
        }

        void OnItemClick(MedServiceItemVM itemVM)
        {
            Frame.GetDefaultNavigationManager().ShowView<MedServiceInfoPageVM>(NavParams.ShouldGoForward, null, bundle =>
            {
                // The detail page gets the service id under the bundle key AppointmentId.
                bundle.SetString("AppointmentId", itemVM.As<MedServiceItemPart>().MedServiceId);
            });
        }

        /// <summary>
        /// The method group resolves to the same overload as in Bind, so the handler that was added
        /// is the one removed.
        /// </summary>
        protected override void Unbind() {
            CoreContext.ApiSocketTracker.ServiceCreated -= ServiceCreated;
            CoreContext.ApiSocketTracker.ServiceStatusUpdated -= ServiceStatusUpdated;
            base.Unbind();
        }
    }
}

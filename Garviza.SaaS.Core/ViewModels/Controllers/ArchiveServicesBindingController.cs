/*
 * Keeps the archive list of medical services in step with live changes, and opens a service's
 * details when an item is tapped. Created services go straight to AddNewService. Global messages
 * and socket status updates add an item only for COMPLETED or EXPERT services. Each insert runs on
 * the UI thread, skips ids already listed, and places the item so the list stays in ascending date
 * order, the same order the loading controller builds.
 */
using System;

using System.Linq;

using Garviza.Api;
using SolmeTix;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
	public class ArchiveServicesBindingController : FrameController<ArchiveServicesPageVM>
	{
		protected override void Bind()
		{
			this.Frame.MedServices.ItemClick = this.OnItemClick;
            this.SubscribeOn<MedServiceGlobalMessage>(this.AppointmentGlobalMessageReceived);
            this.SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ServiceCreated), new Action<MedServiceDTO>(this.ServiceCreated));
            this.SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ServiceStatusUpdated), new Action<MedServiceDTO>(this.ServiceStatusUpdated));

            this.Frame.MedServices.AttachEmptySourceFrame(this.Frame.EmptyMessage);
		}

		private void AppointmentGlobalMessageReceived(MedServiceGlobalMessage message)
		{
			// Completed or expert services are added as new items. Any other status goes on to
			// ServiceStatusUpdated, which returns without changing the list for such statuses.
			if (message.Status == MedServiceStatus.COMPLETED || message.Status == MedServiceStatus.EXPERT)
			{
				this.AddNewService(message.ServiceId);
				return;
			}

			this.ServiceStatusUpdated(message.ServiceId, message.Status);
		}

		private void ServiceCreated(MedServiceDTO medService) => this.AddNewService(medService.Id);

		private void AddNewService(string medServiceId)
		{
			// The stored service is read before switching to the UI thread, and its schedule date
			// sets the insert position. The item itself carries only the id.
			var medServiceLOM = CoreContext.LazyProvider.GetObject<MedServiceLOM>(medServiceId);
			var itemVM = new MedServiceItemVM().WithPart(new MedServiceItemPart(medServiceId));
			this.RunOnUIThread(() =>
			{
				// An empty list needs neither a duplicate check nor a position.
				if (this.Frame.MedServices.DataSource.Count == 0)
				{
					this.Frame.MedServices.DataSource.Add(itemVM);
					return;
				}

				// Skips services already shown, so a message and a socket event for the same
				// service add only one item.
				if (!this.Frame.MedServices.DataSource.Any(x => x.As<MedServiceItemPart>().MedServiceId == medServiceLOM.Id))
				{
					// The index is the count of items dated before the new service. For example,
					// with items dated 1, 5 and 9 and a new date of 6, two items are earlier, so
					// the new one is inserted at index 2, between 5 and 9.
					var index = this.Frame.MedServices.DataSource.Where(x => x.Date.Value < medServiceLOM.ScheduleDate).Count();
					this.Frame.MedServices.DataSource.Insert(index, itemVM);
				}
			});
		}

		private void ServiceStatusUpdated(MedServiceDTO medService) => this.ServiceStatusUpdated(medService.Id, medService.Status);

		private void ServiceStatusUpdated(string serviceId, MedServiceStatus serviceStatus)
		{
			this.RunOnUIThread(() =>
			{
				if (serviceStatus != MedServiceStatus.COMPLETED &&
					serviceStatus != MedServiceStatus.EXPERT)
				{
					return;
				}

				// A service already in the list is left as it is.
				if (this.Frame.MedServices.DataSource.Any(x => x.As<MedServiceItemPart>().MedServiceId == serviceId))
				{
					return;
				}

				var itemVM = new MedServiceItemVM().WithPart(new MedServiceItemPart(serviceId));
				var medServiceLOM = CoreContext.LazyProvider.GetObject<MedServiceLOM>(serviceId);
				// Inserted by date as in AddNewService; a service not stored yet goes to the top.
				var index = medServiceLOM == null ? 0 : this.Frame.MedServices.DataSource.Where(x => x.Date.Value < medServiceLOM.ScheduleDate).Count();
				this.Frame.MedServices.DataSource.Insert(index, itemVM);
			});
		}

		private void OnItemClick(MedServiceItemVM itemVM)
		{
			this.Frame.GetDefaultNavigationManager().ShowView<MedServiceInfoPageVM>(
				NavParams.self |
				NavParams.showAction |
				NavParams.weakAction |
				NavParams.unique,
				transitionStyle: null,
				modificator: bundle =>
				{
					// Passes the service id to the info page under the AppointmentId key.
					bundle.SetString("AppointmentId", itemVM.As<MedServiceItemPart>().MedServiceId);
				});
		}
	}
}

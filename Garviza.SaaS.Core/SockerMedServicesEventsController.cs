/*
 * Mirrors med-service socket events into the lazy provider. A created service is written whole
 * through UpdateLazyProvider. Each subscribed update event copies one field of the incoming
 * MedServiceDTO onto the stored MedServiceLOM with the same Id and leaves the other fields as they
 * were. The lookup and the write go through the UpdateIfExist helper at the end.
 */
using System;
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
    public class SockerMedServicesEventsController : FrameController<GarvizaSaaSApplicationVM>
    {
        protected override void Bind()
        {
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ServiceCreated), OnServiceCreated);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ServiceStatusUpdated), OnServiceStatusUpdated);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ServiceScheduleDateUpdated), OnServiceScheduleDateUpdated);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ServiceDoctorUpdated), OnServiceDoctorUpdated);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ServiceAddressUpdated), OnServiceAddressUpdated);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ServiceScheduleUpdated), OnServiceScheduleUpdated);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ServicePositionInQueueUpdated), OnServicePositionInQueueUpdated);
        }
        
        private void OnServiceCreated(MedServiceDTO medService)
        {
            // Creation writes the whole DTO, unlike the update handlers below, which change a
            // single field of an existing entry.
            medService.UpdateLazyProvider();
        }

        void OnServiceStatusUpdated(MedServiceDTO medService)
        {
            // Only Status is copied; no other field of the DTO is read.
            UpdateIfExist(medService.Id, lom =>lom.Status = medService.Status);
        }

        void OnServicePositionInQueueUpdated(MedServiceDTO medService)
        {
            UpdateIfExist(medService.Id, lom => lom.PositionInQueue = medService.PositionInQueue);
        }

        void OnServiceReasonUpdated(MedServiceDTO medService)
        {
            UpdateIfExist(medService.Id, lom => lom.Reason = medService.Reason);
        }

        void OnServiceAddressUpdated(MedServiceDTO medService)
        {
            UpdateIfExist(medService.Id, lom => lom.Address = medService.Address);
        }

        void OnServiceScheduleUpdated(MedServiceDTO medService)
        {
            UpdateIfExist(medService.Id, lom => lom.Schedule = medService.Schedule);
        }

        void OnServiceScheduleDateUpdated(MedServiceDTO medService)
        {
            // The lambda captures medService, so the value copied is the one carried by this
            // event.
            UpdateIfExist(medService.Id, lom => lom.ScheduleDate = medService.ScheduleDate);
        }

        void OnServiceDoctorUpdated(MedServiceDTO medService)
        {
            UpdateIfExist(medService.Id, lom => lom.Doctor = medService.Doctor);
        }

        /// <summary>
        /// Fixes the type argument to MedServiceLOM, so every handler here looks its id up among
        /// med services.
        /// </summary>
        private void UpdateIfExist(string id, System.Action<MedServiceLOM> update)
        {
            CoreContext.LazyProvider.UpdateIfExist<MedServiceLOM>(id, update);
        }
    }
}

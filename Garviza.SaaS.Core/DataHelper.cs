using System.Threading;
using System.Threading.Tasks;
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Keeps the signed-in user's chats and services in the lazy provider, where the tabs read
    /// them.
    /// </summary>
    public static class DataHelper
    {
        public static async Task LoadInitiateData(CancellationToken token, RegionDTO region = null)
        {
            region = region ?? AppSettings.CurrentRegion;
            var chats = await CoreContext.Api.GetChats(token, region);
            chats.UpdateLazyProvider();
            var services = await CoreContext.Api.GetServices(token, region, -1, -1);
            services.UpdateLazyProvider();
            GlobalMessageBus.Publish(new RefreshAllDataMessage());
        }

        /// <summary>
        /// Loads the data of the region given (the saved one when null) anew; without a session
        /// there is none to load.
        /// </summary>
        public static Task ReloadData(CancellationToken token, RegionDTO region)
        {
            if (!CoreContext.SessionService.IsAutentificated)
                return Task.CompletedTask;
            ClearCachedData();
            return LoadInitiateData(token, region);
        }

        public static void UpdateUserData(UserChangedDTO changes)
        {
            var user = CoreContext.SessionService.Data;
            user.Phone = changes.Phone;
            user.Oms = changes.Oms;
            user.Dms = changes.Dms;
            user.Address = changes.Address;
            CoreContext.LazyProvider.Update(user.Id, user.ToLOM());
        }

        /// <summary>
        /// Forgets the cached objects and the stored ones.
        /// </summary>
        public static void ClearCachedData()
        {
            CoreContext.LazyProvider.Clear();
            var connection = CoreContext.SQLiteStore.Connection;
            connection.DeleteAll<ChatDBO>();
            connection.DeleteAll<ChatMessageDBO>();
            connection.DeleteAll<AttachmentDBO>();
            connection.DeleteAll<ConsultationDBO>();
        }
    }
}

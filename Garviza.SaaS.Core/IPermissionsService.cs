/*
 * Contract for asynchronous permission checks covering file writing, consultation alerts, photos
 * and location, each returning a Task<bool>.
 */
using System.Threading.Tasks;

namespace Garviza.SaaS.Core
{
    public interface IPermissionsService
    {
        Task<bool> CheckWriteForFilePermission();
        Task<bool> CheckAlertForConsultationsPermission();
        Task<bool> CheckMakePhotoPermission();
        Task<bool> CheckLocationPermission();
    }
}

using System.Threading.Tasks;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Android.Implementations
{
    /// <summary>
    /// There is no permission prompt here: every permission reads as granted, as the permissions
    /// plugin's stand-in answers.
    /// </summary>
    [SolmeTix.Service]
    public class PermissionsService : IPermissionsService
    {
        public Task<bool> CheckWriteForFilePermission()
        {
            return Task.FromResult(true);
        }

        public Task<bool> CheckAlertForConsultationsPermission()
        {
            return Task.FromResult(true);
        }

        public Task<bool> CheckMakePhotoPermission()
        {
            return Task.FromResult(true);
        }

        public Task<bool> CheckLocationPermission()
        {
            return Task.FromResult(true);
        }
    }
}

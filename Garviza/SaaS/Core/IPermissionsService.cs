using Plugin.Permissions.Abstractions;
using System.Threading.Tasks;

namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Each check returns a Task of bool, where true means the permission was obtained.
    /// </summary>
    public interface IPermissionsService
    {
        /// <summary>
        /// Проверяет разрешения для запись в файл
        /// <para> true - разрешение получено</para>
        /// </summary>
        Task<bool> CheckWriteForFilePermission();

        Task<bool> CheckAlertForConsultationsPermission();
        Task<bool> CheckMakePhotoPermission();
        Task<bool> CheckLocationPermission(string message);
        /// <summary>
        /// Takes any number of permissions, so an empty array is a valid call.
        /// </summary>
        Task<bool> HandlePermission(string askMessage, params Permission[] permissions);
        /// <summary>
        /// The only synchronous check here, so it cannot show a request prompt and wait for an
        /// answer.
        /// </summary>
        bool CheckAccessLocationPermission();

        /// <summary>
        /// Для проверки необходимости запроса разрешений, нужно писать что-то в стиле: <para>if (status == PermissionStatus.Denied && Permissions.ShouldShowRationale()) </para>
        /// </summary>
        Task<bool> CheckFingerprintPermission();
    }
}

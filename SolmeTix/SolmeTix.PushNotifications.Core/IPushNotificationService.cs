/*
 * Declares push notification calls: registering a token, removing its registration, and reading
 * and saving the push token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace SolmeTix.PushNotifications.Core
{
    public interface IPushNotificationService
    {
        Task Register(CancellationToken cancellationToken, string token);

        Task RemoveRegistration(CancellationToken cancellationToken, string token);

        string GetPushToken();

        void SavePushToken(string pushToken);
    }
}

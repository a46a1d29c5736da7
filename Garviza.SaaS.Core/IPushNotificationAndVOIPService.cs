/*
 * Contract for registering with and unregistering from push and VoIP delivery under a cancellation
 * token, and for saving and reading both tokens as strings.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Garviza.SaaS.Core
{
    public interface IPushNotificationAndVOIPService
    {
        Task Register(CancellationToken cancellationToken);
        Task RemoveRegistration(CancellationToken cancellationToken);
        void SavePushToken(string pushToken);
        void SaveVoipToken(string voipToken);
        string GetPushToken();
        string GetVoipToken();
    }
}

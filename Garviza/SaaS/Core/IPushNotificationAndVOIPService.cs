/*
 * Abstracts registering and removing push and VoIP registration, and storing and reading both
 * tokens.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Garviza.SaaS.Core
{
    public interface IPushNotificationAndVOIPService
    {
        /// <summary>
        /// The string token is optional, so callers may register without passing one.
        /// </summary>
        Task Register(CancellationToken cancellationToken, string token = "");
        Task RemoveRegistration(CancellationToken cancellationToken, string token = "");
        void SavePushToken(string pushToken);
        void SaveVoipToken(string voipToken);
        string GetPushToken();
        string GetVoipToken();
    }
}

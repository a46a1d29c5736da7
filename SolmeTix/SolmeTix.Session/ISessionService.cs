/*
 * Declares a user session: whether one is authenticated, its user data and token, and events for
 * sign-in and logout. It also declares calls to log in, log out, force a logout and restore
 * authorization.
 */
using System;
using System.Security;
using System.Threading;
using System.Threading.Tasks;

namespace SolmeTix.Session
{
    public interface ISessionService<TUser>
    {
        bool IsAutentificated { get; }

        TUser Data { get; }

        SecureString Token { get; }

        event Action<SecureString, TUser> Authentificated;

        event Action Logouted;

        Task Login();

        Task Login(string login, SecureString password);

        Task Logout(CancellationToken token = default(CancellationToken));

        Task ForceLogout();

        Task RestoreAuthorization(CancellationToken token);
    }
}

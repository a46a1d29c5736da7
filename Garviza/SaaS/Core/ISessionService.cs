using System;
using System.Threading.Tasks;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Authentication and authorization are separate states, each with its own flag and event.
    /// </summary>
    public interface ISessionService
    {
        event Action Authentificated;
        event Action Authorized;
        event Action AuthentificationCleared;
        event Action Logouted;

        bool IsAutentificated { get; }
        bool IsAuthorized { get; }
        /// <summary>
        /// Both current user and patient are settable from outside the session service.
        /// </summary>
        UserDTO CurrentUser { get; set; }
        RestPatientDTO CurrentPatient { get; set; }
        /// <summary>
        /// Тип пользователя из последней авторизации
        /// </summary>
        AuthType? LastAuthType { get; }
        /// <summary>
        /// OAuth or User
        /// </summary>
        /// <param name="authType">Тип пользователя</param>
        /// <param name="user">Для OAuth текущего пользователя сразу устанавливаем в сессии</param>
        void SetAsAuthorized(AuthType authType, UserDTO user = null);
        /// <summary>
        /// Synchronous, unlike Logout, which is async and cancellable.
        /// </summary>
        void ForceLogout();
        Task Logout(System.Threading.CancellationToken token = default(System.Threading.CancellationToken));
        /// <summary>
        /// Loads the user only when none is held yet; LoadCurrentUser below always loads.
        /// </summary>
        Task<UserDTO> GetOrLoadCurrentUser(System.Threading.CancellationToken token = default(System.Threading.CancellationToken));
        Task<UserDTO> LoadCurrentUser(System.Threading.CancellationToken token = default(System.Threading.CancellationToken));
    }
}

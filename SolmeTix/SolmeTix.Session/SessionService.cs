using System;
using System.Security;
using System.Threading;
using System.Threading.Tasks;

namespace SolmeTix.Session
{
    /// <summary>
    /// Keeps the signed-in user in memory; the subclass does the login, restore and logout steps
    /// and keeps whatever must outlive the process.
    /// </summary>
    public abstract class SessionService<TUser> : ISessionService<TUser>
    {
        // Login(login, password) passes this auth type to MakeLogin; Login() passes null.
        private const string CredentialsAuthType = "credentials";

        private AuthData _authData;

        public event Action<SecureString, TUser> Authentificated;

        public event Action Logouted;

        public bool IsAutentificated
        {
            get { return _authData != null; }
        }

        public TUser Data
        {
            get { return _authData == null ? default(TUser) : (TUser)_authData.Data; }
        }

        public SecureString Token
        {
            get { return _authData?.Token; }
        }

        public async Task Login()
        {
            Start(await MakeLogin(null, null, CancellationToken.None));
        }

        public async Task Login(string login, SecureString password)
        {
            Start(await MakeLogin(CredentialsAuthType, new Credentials(login, password), CancellationToken.None));
        }

        public async Task RestoreAuthorization(CancellationToken token)
        {
            // Null means there was no session to restore.
            var authData = await MakeRestoreAuthorization(token);
            if (authData != null)
                Start(authData);
        }

        /// <summary>
        /// Ends the session once the logout step has succeeded.
        /// </summary>
        public async Task Logout(CancellationToken token = default(CancellationToken))
        {
            var authData = _authData;
            if (authData == null)
                return;
            await MakeLogout(authData, token);
            End(authData);
        }

        /// <summary>
        /// Ends the session even when the logout step fails, as when the server has already
        /// dropped it. The session counts as ended before the step runs, so a failure inside it
        /// that forces a logout again does nothing.
        /// </summary>
        public async Task ForceLogout()
        {
            var authData = Interlocked.Exchange(ref _authData, null);
            if (authData == null)
                return;
            try
            {
                await MakeLogout(authData, CancellationToken.None);
            }
            catch (Exception ex)
            {
                Log.Message($"FORCED LOGOUT: {ex.Message}");
            }
            Finish();
        }

        protected abstract Task<AuthData> MakeLogin(string authType, Credentials credentials, CancellationToken token);

        protected abstract Task<AuthData> MakeTokenRefresh(AuthData authData, CancellationToken token);

        protected abstract Task<AuthData> MakeRestoreAuthorization(CancellationToken token);

        protected abstract Task MakeLogout(AuthData authData, CancellationToken token);

        protected abstract TUser CreateDemoData();

        protected virtual void OnLogouted()
        {
        }

        private void Start(AuthData authData)
        {
            _authData = authData;
            Authentificated?.Invoke(authData.Token, (TUser)authData.Data);
        }

        private void End(AuthData authData)
        {
            // A forced logout during the step has already finished the session.
            if (Interlocked.CompareExchange(ref _authData, null, authData) == authData)
                Finish();
        }

        private void Finish()
        {
            OnLogouted();
            Logouted?.Invoke();
        }
    }
}

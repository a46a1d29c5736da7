using System.Security;

namespace SolmeTix.Session
{
    /// <summary>
    /// What a login step hands back: the session token and the user's data.
    /// </summary>
    public class AuthData
    {
        public SecureString Token { get; set; }

        public object Data { get; set; }
    }
}

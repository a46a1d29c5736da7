/*
 * Pairs a login name with its password, held as a SecureString; both are fixed at construction.
 */
using System.Security;

namespace SolmeTix.Session
{
    public class Credentials
    {
        public Credentials(string login, SecureString password)
        {
            Login = login;
            Password = password;
        }

        public string Login { get; }

        public SecureString Password { get; }
    }
}

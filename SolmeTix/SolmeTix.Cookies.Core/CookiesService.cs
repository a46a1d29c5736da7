using System;
using System.Net;

namespace SolmeTix.Cookies.Core
{
    /// <summary>
    /// The app's cookie jar, which the sign-in fills as it follows the pages.
    /// </summary>
    [Service]
    public class CookiesService : ICookiesService
    {
        /// <summary>
        /// Guards _cookies, which ClearCookies swaps for a new container.
        /// </summary>
        private readonly object _sync = new object();
        private CookieContainer _cookies = new CookieContainer();

        public CookieContainer GetCookiesForUrl(Uri url)
        {
            // A new container holding only this url's cookies, filled under the lock.
            var result = new CookieContainer();
            lock (_sync)
            {
                result.Add(_cookies.GetCookies(url));
            }
            return result;
        }

        public void ClearCookies()
        {
            lock (_sync)
            {
                // Replaces the jar instead of emptying it; containers handed out earlier are left
                // as they are.
                _cookies = new CookieContainer();
            }
        }

        /// <summary>
        /// Takes one Set-Cookie header value for the given url.
        /// </summary>
        internal void SetCookies(Uri url, string setCookieHeader)
        {
            lock (_sync)
            {
                _cookies.SetCookies(url, setCookieHeader);
            }
        }

        internal string GetCookieHeader(Uri url)
        {
            lock (_sync)
            {
                return _cookies.GetCookieHeader(url);
            }
        }
    }
}

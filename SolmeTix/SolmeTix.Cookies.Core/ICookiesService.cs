using System;
using System.Net;

namespace SolmeTix.Cookies.Core
{
    public interface ICookiesService
    {
        /// <summary>
        /// A copy holding the kept cookies that apply to the address.
        /// </summary>
        CookieContainer GetCookiesForUrl(Uri url);

        void ClearCookies();
    }
}

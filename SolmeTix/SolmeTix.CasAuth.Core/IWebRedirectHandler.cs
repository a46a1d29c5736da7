using System;

namespace SolmeTix.CasAuth.Core
{
    /// <summary>
    /// Decides where a sign-in starts and, page by page, when it has succeeded or failed.
    /// </summary>
    public interface IWebRedirectHandler
    {
        Uri BuildInitialUri(Uri casUrl, Uri serviceUrl);

        /// <summary>
        /// Called with pageLoaded false when the address redirects, and true with its content
        /// when a page loads.
        /// </summary>
        void OnRedirect(IAuthetificator authentificator, Uri pageUri, string content, bool pageLoaded);
    }
}

using System.Collections.Generic;

namespace Cookies.Core
{
    public static class CookieHelper
    {
        /// <summary>
        /// Splits a Cookie header ("a=1; b=2") into names and values; a later name wins.
        /// </summary>
        public static Dictionary<string, string> ExtractCookies(string cookieHeader)
        {
            var cookies = new Dictionary<string, string>();
            if (cookieHeader == null)
                return cookies;
            foreach (var part in cookieHeader.Split(';'))
            {
                var index = part.IndexOf('=');
                if (index <= 0)
                    continue;
                var name = part.Substring(0, index).Trim();
                if (name.Length > 0)
                    cookies[name] = part.Substring(index + 1).Trim();
            }
            return cookies;
        }
    }
}

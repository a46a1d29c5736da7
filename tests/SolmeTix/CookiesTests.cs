/*
 * Checks that CookiesService returns a cookie set from one path with Path=/ for another path on
 * the same host, and none for a different host. It also checks that CookieHelper splits a Cookie
 * header into names and values.
 */
using System;
using Cookies.Core;
using SolmeTix.Cookies.Core;
using Xunit;

namespace Garviza.Tests
{
    public class CookiesTests
    {
        [Fact]
        public void CookiesKeptForUrlComeBackForIt()
        {
            var service = new CookiesService();
            service.SetCookies(new Uri("http://portal.test/patient/auth/esia/"), "connect.sid=s%3Aabc; Path=/");

            var cookies = service.GetCookiesForUrl(new Uri("http://portal.test/api/user"));

            Assert.Equal("connect.sid=s%3Aabc", cookies.GetCookieHeader(new Uri("http://portal.test/")));
            Assert.Equal(0, service.GetCookiesForUrl(new Uri("http://other.test/")).Count);
        }

        [Fact]
        public void CookieHeaderSplitsIntoNamesAndValues()
        {
            var cookies = CookieHelper.ExtractCookies("connect.sid=s%3Aabc.def; lang=ru");

            // The dot stays inside the value.
            Assert.Equal("s%3Aabc.def", cookies["connect.sid"]);
            Assert.Equal("ru", cookies["lang"]);
        }
    }
}

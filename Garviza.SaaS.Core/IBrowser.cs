/*
 * Contract for showing the given URI in a browser.
 */
namespace Garviza.SaaS.Core
{
    public interface IBrowser
    {
        void ShowBrowser(string uri);
    }
}

/*
 * Abstracts opening a browser on a URI given as a string.
 */
namespace Garviza.SaaS.Core
{
    public interface IBrowser
    {
        void ShowBrowser(string uri);
    }
}

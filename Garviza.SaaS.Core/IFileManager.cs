/*
 * Contract for downloading a URL to a named file, optionally sending a cookie.
 */
namespace Garviza.SaaS.Core
{
    public interface IFileManager
    {
        void DownloadFile(string url, string filename, string cookie = null);
    }
}

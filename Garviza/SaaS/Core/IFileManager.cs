/*
 * Abstracts downloading a URL, with an optional cookie, or saving bytes to a named file.
 */
namespace Garviza.SaaS.Core
{
    public interface IFileManager
    {
        void DownloadFile(string url, string filename, string cookie = null);
        void SaveFile(byte[] data, string filename);
    }
}

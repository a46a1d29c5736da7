/*
 * Downloads a URL into the app's local data folder in the background and logs any failure instead
 * of passing it back. DownloadFile starts the async Download and returns at once, and a
 * continuation that runs only on a fault writes the base exception's message to the log.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using SolmeTix;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Android.Implementations
{
    /// <summary>
    /// Downloads into the app's data folder, sending the cookie as the Cookie header.
    /// </summary>
    [SolmeTix.Service]
    public class FileManager : IFileManager
    {
        /// <summary>
        /// A single static HttpClient serves every download, so connections are reused instead of
        /// being opened for each call.
        /// </summary>
        private static readonly HttpClient _client = new HttpClient();

        public void DownloadFile(string url, string filename, string cookie = null)
        {
            Download(url, filename, cookie).ContinueWith(t => Log.Message($"Download of {url} failed: {t.Exception.GetBaseException().Message}"), TaskContinuationOptions.OnlyOnFaulted);
        }

        private static async Task Download(string url, string filename, string cookie)
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, url);
            if (cookie != null)
                request.Headers.Add("Cookie", cookie);
            using var response = await _client.SendAsync(request);
            // A non-success status throws before the file is created, so a failed request writes
            // no file.
            response.EnsureSuccessStatusCode();
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Directory.CreateDirectory(folder);
            // File.Create overwrites any existing file of the same name.
            using var file = File.Create(Path.Combine(folder, filename));
            await response.Content.CopyToAsync(file);
        }
    }
}

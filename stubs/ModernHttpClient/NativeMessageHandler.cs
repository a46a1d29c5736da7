// Stand-in for ModernHttpClient, which no registry serves here: its native handler is a plain HttpClientHandler.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ModernHttpClient
{
    /// <summary>
    /// An HttpClientHandler that cancels a request whose response has not arrived within Timeout.
    /// </summary>
    public class NativeMessageHandler : HttpClientHandler
    {
        public TimeSpan Timeout { get; set; } = System.Threading.Timeout.InfiniteTimeSpan;

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            using (var timeout = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
            {
                timeout.CancelAfter(Timeout);
                return await base.SendAsync(request, timeout.Token);
            }
        }
    }
}

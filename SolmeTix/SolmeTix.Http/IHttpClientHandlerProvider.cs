using System.Net.Http;

namespace SolmeTix.Http
{
    /// <summary>
    /// Makes the message handler that HttpService builds its client on.
    /// </summary>
    public interface IHttpClientHandlerProvider
    {
        HttpClientHandler CreateHandler();
    }
}

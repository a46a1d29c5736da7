using System;
using System.Net.Http;

namespace SolmeTix.Http
{
    /// <summary>
    /// A response with a non-success status.
    /// </summary>
    public class HttpException : Exception
    {
        public HttpException(string message, HttpResponseMessage responceMessage, Exception innerException)
            : base(message, innerException)
        {
            ResponceMessage = responceMessage;
        }

        public HttpResponseMessage ResponceMessage { get; }
    }
}

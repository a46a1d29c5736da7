using System;
using System.Net.Http;

namespace SolmeTix.Http
{
    /// <summary>
    /// A response with a non-success status. It holds no inner exception, so GetBaseException
    /// gives it, with the message built from the server's text.
    /// </summary>
    public class HttpException : Exception
    {
        public HttpException(string message, HttpResponseMessage responceMessage)
            : base(message)
        {
            ResponceMessage = responceMessage;
        }

        public HttpResponseMessage ResponceMessage { get; }
    }
}

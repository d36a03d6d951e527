using System;
using System.Net;

namespace Ixsato.Licence.ClientServices.REST.Common
{
    /// <summary>
    /// The licence server answered with an HTTP error status.
    /// </summary>
    public class ServerException : Exception
    {
        public ServerException(HttpStatusCode statusCode, string message)
            : base(message)
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; }
    }

    /// <summary>
    /// Error raised by a RestRequest: HTTP status, a code (-1: request failed, -5: the server
    /// answered with an error status), message and detail.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(HttpStatusCode statusCode, int code, string message, string detail)
            : base(message)
        {
            StatusCode = statusCode;
            Code = code;
            Detail = detail;
        }

        public HttpStatusCode StatusCode { get; }
        public int Code { get; }
        public string Detail { get; }
    }
}

/*
 * An exception that records two separate results of a failed web request: the HTTP status code
 * passed in by the caller and the transport-level WebExceptionStatus. The constructor turns the
 * transport status into the exception message through a static switch, then stores both values. As
 * a result, Message describes the transport failure, not the HTTP code. Both values are fixed at
 * construction and exposed read-only. In RestRequest, this exception is raised from a caught
 * WebException, with BadRequest used as the HTTP code when no response came back.
 */
using Ixsato.Licence.Services.Exceptions;
using System;
using System.Net;

namespace Ixsato.Licence.ClientServices.REST.Common.Exceptions
{
    /// <summary>
    /// Describes a request that failed before a usable HTTP response arrived.
    /// </summary>
    public class ApiRequestException : Exception
    {
        /// <summary>
        /// Holds the transport-level status from the failed WebException, which is separate from
        /// the HTTP status code.
        /// </summary>
        private readonly WebExceptionStatus _Status;

        ///<summary>Represents the status of a WebExceptionStatus.</summary>
        public WebExceptionStatus Status { get { return _Status; } }

        /// <summary>HTTP status of the failed request.</summary>
        public HttpStatusCode StatusCode { get; }

        /// <summary>
        /// The message depends only on status. Two exceptions with the same transport status but
        /// different HTTP codes carry the same text, so callers that need the HTTP result must read
        /// StatusCode.
        /// </summary>
        public ApiRequestException(HttpStatusCode statusCode, WebExceptionStatus status)
            : base(GetStatusMessage(status))
        {
            StatusCode = statusCode;
            // Status reads this field directly, so it holds whatever value was passed in,
            // including ones the switch does not name.
            _Status = status;
        }

        /// <summary>
        /// Maps each WebExceptionStatus to a readable English message. Any value not listed here
        /// gives null, so callers must allow for a missing message.
        /// </summary>
        private static string GetStatusMessage(WebExceptionStatus status)
        {
            // Each case returns at once, and WebExceptionStatus values are distinct, so the order
            // of the cases does not change the result.
            switch (status)
            {
                // Success is mapped too, so an exception built with this status reports that no
                // error occurred even though it was thrown.
                case WebExceptionStatus.Success:
                    return "No error was encountered.";
                case WebExceptionStatus.NameResolutionFailure:
                    return "The name resolver service could not resolve the host name.";
                case WebExceptionStatus.ConnectFailure:
                    return "The remote service point could not be contacted at the transport level.";
                case WebExceptionStatus.ReceiveFailure:
                    return "A complete response was not received from the remote server.";
                case WebExceptionStatus.SendFailure:
                    return "A complete request could not be sent to the remote server.";
                case WebExceptionStatus.PipelineFailure:
                    return "The request was a piplined request and the connection was closed before the response was received.";
                case WebExceptionStatus.RequestCanceled:
                    return "The request was canceled, the Abort method was called, or an unclassifiable error occurred.";
                // With this status a response did arrive, so the HTTP StatusCode carries the more
                // useful detail. For example, RestRequest takes it from the WebException's
                // response instead of falling back to BadRequest.
                case WebExceptionStatus.ProtocolError:
                    return "The response received from the server was complete but indicated a protocol-level error.";
                case WebExceptionStatus.ConnectionClosed:
                    return "The connection was prematurely closed.";
                case WebExceptionStatus.TrustFailure:
                    return "A server certificate could not be validated.";
                case WebExceptionStatus.SecureChannelFailure:
                    return "An error occurred while establishing a connection using SSL.";
                case WebExceptionStatus.ServerProtocolViolation:
                    return "The server response was not a valid HTTP response.";
                case WebExceptionStatus.KeepAliveFailure:
                    return "The connection for a request that specifies the Keep-alive header was closed unexpectedly.";
                case WebExceptionStatus.Pending:
                    return "An internal asynchronous request is pending.";
                case WebExceptionStatus.Timeout:
                    return "No response was received during the time-out period for a request.";
                case WebExceptionStatus.ProxyNameResolutionFailure:
                    return "The name resolver service could not resolve the proxy host name.";
                case WebExceptionStatus.UnknownError:
                    return "An exception of unknown type has occurred.";
                case WebExceptionStatus.MessageLengthLimitExceeded:
                    return "A message was received that exceeded the specified limit when sending a request or receiving a response from the server.";
                case WebExceptionStatus.CacheEntryNotFound:
                    return "The specified cache entry was not found.";
                case WebExceptionStatus.RequestProhibitedByCachePolicy:
                    return "The request was not permitted by the cache policy.";
                case WebExceptionStatus.RequestProhibitedByProxy:
                    return "This request was not permitted by the proxy.";
                default:
                    // A null message handed to the Exception base constructor makes Message return
                    // the framework's generic default text instead.
                    return null;
            }
        }
    }
}

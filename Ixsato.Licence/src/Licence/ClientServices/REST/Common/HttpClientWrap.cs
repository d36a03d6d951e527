/*
 * Every call goes to one inner client, made when the field initializer runs before the constructor
 * body, so the constructor can set its timeout at once.
 */
using Ixsato.LicenseLT.ClientServices;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Ixsato.Licence.ClientServices.REST.Common
{
    /// <summary>
    /// Default client of a RestRequest: the default-proxy client, with the request's timeout, and
    /// the request's body where a call passes no content.
    /// </summary>
    public class HttpClientWrap : IHttpClient
    {
        private readonly RestRequest _request;
        private readonly IHttpClient _client = ProxyRestHttpClient.GetForDefaultProxy();

        public HttpClientWrap(RestRequest request)
        {
            _request = request;
            // The request's Timeout is read as seconds: a value of 30 gives 30 s. A later set of
            // the Timeout property replaces it.
            _client.Timeout = TimeSpan.FromSeconds(request.Timeout);
        }

        public HttpRequestHeaders DefaultRequestHeaders => _client.DefaultRequestHeaders;

        public TimeSpan Timeout { get => _client.Timeout; set => _client.Timeout = value; }

        public Task<HttpResponseMessage> GetAsync(string requestUri) => _client.GetAsync(requestUri);

        /// <summary>
        /// Non-null content always wins, and the same Body object is reused on every call that
        /// passes null.
        /// </summary>
        public Task<HttpResponseMessage> PostAsync(string requestUri, HttpContent content) => _client.PostAsync(requestUri, content ?? _request.Body);

        public Task<HttpResponseMessage> PutAsync(string requestUri, HttpContent content) => _client.PutAsync(requestUri, content ?? _request.Body);

        public Task<HttpResponseMessage> DeleteAsync(string requestUri) => _client.DeleteAsync(requestUri);

        /// <summary>
        /// Only the inner client is disposed; the request and its Body are not disposed here.
        /// </summary>
        public void Dispose() => _client.Dispose();
    }
}

using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Ixsato.Licence.ClientServices.REST.Common
{
    /// <summary>
    /// The HTTP calls the REST clients make; the addresses are absolute URLs.
    /// </summary>
    public interface IHttpClient : IDisposable
    {
        HttpRequestHeaders DefaultRequestHeaders { get; }
        Task<HttpResponseMessage> GetAsync(string requestUri);
        Task<HttpResponseMessage> PostAsync(string requestUri, HttpContent content);
        Task<HttpResponseMessage> PutAsync(string requestUri, HttpContent content);
        Task<HttpResponseMessage> DeleteAsync(string requestUri);
        TimeSpan Timeout { get; set; }
    }

    /// <summary>
    /// HTTP verbs a RestRequest can be set to.
    /// </summary>
    public enum HttpVerbs
    {
        GET,
        POST,
        PUT,
        DELETE,
    }
}

using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.Licence.Database.Enums;
using Ixsato.Licence.Database.Models;
using Ixsato.Licence.Services.Models;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;


namespace Ixsato.LicenseLT.ClientServices
{
    #region client REST services
    /// <summary>
    /// Allows proxy settings for restcore http client.
    /// </summary>
    public class ProxyRestHttpClient : HttpClient, IHttpClient
    {
        /// <summary>
        /// Only GetForCustomProxy reads these values; GetForDefaultProxy ignores them.
        /// UseDefaultProxyServer is never read by the shown code.
        /// </summary>
        public class ProxySettings
        {
            private bool _useDefaultProxyServer = true;     // use windows default proxy server
            private bool _useDefaultCredentials = true;     // use windows default credentials
            private string _server;                         // proxy server ip address
            private int _port = 8080;                       // proxy server port
            private string _userName;                       // username
            private string _password;                       // password

            public bool UseDefaultProxyServer { get => _useDefaultProxyServer; set => _useDefaultProxyServer = value; }
            public bool UseDefaultCredentials { get => _useDefaultCredentials; set => _useDefaultCredentials = value; }
            public string Server { get => _server; set => _server = value; }
            public int Port { get => _port; set => _port = value; }
            public string UserName { get => _userName; set => _userName = value; }
            public string Password { get => _password; set => _password = value; }
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="httpClientHandler">The custom http client handler</param>
        /// <param name="disposeHandler">True if the http handler should be disposed.</param>
        protected ProxyRestHttpClient(HttpMessageHandler httpClientHandler, bool disposeHandler) : base(httpClientHandler, disposeHandler)
        {
        }

        /// <summary>
        /// Gets an implementation of IHttpClient with the windows default proxy.
        /// </summary>
        /// <returns>An implementation of IHttpClient with the default proxy.</returns>
        public static IHttpClient GetForDefaultProxy()
        {
            // No proxy is set on the handler, so HttpClientHandler's own default proxy applies,
            // and the current Windows credentials go to the server.
            return new ProxyRestHttpClient(new HttpClientHandler { UseDefaultCredentials = true }, true);
        }

        /// <summary>
        ///     Gets an implementation of IHttpClient with a custom proxy based on the proxy settings passed.
        /// </summary>
        /// <param name="proxySettings">The custom proxy information.</param>
        /// <returns>An implementation of IHttpClient with a custom proxy.</returns>
        public static IHttpClient GetForCustomProxy(ProxySettings proxySettings)
        {
            if (proxySettings == null)
            {
                throw new ArgumentNullException("proxySettings");
            }

            // The proxy is switched on only when Server is non-null; otherwise UseProxy is false
            // and Proxy null, so the proxy is skipped. When UseDefaultCredentials is true, the
            // WebProxy uses the default credentials; otherwise it carries the given name and
            // password.
            return new ProxyRestHttpClient(new HttpClientHandler
            {
                UseDefaultCredentials = proxySettings.UseDefaultCredentials,
                UseProxy = proxySettings.Server != null,
                Proxy = proxySettings.Server != null ?
                            (proxySettings.UseDefaultCredentials ? new WebProxy(proxySettings.Server, proxySettings.Port) { UseDefaultCredentials = true } :
                                                                    new WebProxy(proxySettings.Server, proxySettings.Port)
                                                                    { Credentials = new NetworkCredential(proxySettings.UserName, proxySettings.Password) }) : null
            }, true);
        }

        HttpRequestHeaders IHttpClient.DefaultRequestHeaders
        {
            get { return DefaultRequestHeaders; }
        }

        Task<HttpResponseMessage> IHttpClient.GetAsync(string requestUri)
        {
            // The string is parsed as a Uri here, so a relative or malformed address throws
            // UriFormatException before any request goes out. The same holds for the other three
            // verbs below.
            return GetAsync(new Uri(requestUri));
        }

        Task<HttpResponseMessage> IHttpClient.PostAsync(string requestUri, HttpContent content)
        {
            return PostAsync(new Uri(requestUri), content);
        }

        Task<HttpResponseMessage> IHttpClient.PutAsync(string requestUri, HttpContent content)
        {
            return PutAsync(new Uri(requestUri), content);
        }

        Task<HttpResponseMessage> IHttpClient.DeleteAsync(string requestUri)
        {
            return DeleteAsync(new Uri(requestUri));
        }

        /// <summary>
        /// Timeout can only be changed before the first request; HttpClient throws if it is set
        /// after a request has been sent.
        /// </summary>
        TimeSpan IHttpClient.Timeout
        {
            get
            {
                return Timeout;
            }
            set
            {
                Timeout = value;
            }
        }
    }
    #endregion client REST services
}

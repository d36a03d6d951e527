using Ixsato.Licence.ClientServices.REST.Common.Exceptions;
using Ixsato.Licence.Services.Exceptions;
using Ixsato.Licence.Shared.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Ixsato.Licence.ClientServices.REST.Common
{
    /// <summary>
    /// Represents a pending RestRequest.
    /// Allows to configure an end-to-end REST request to an endpoint like:
    /// - defining the route (http://.../api/{myroute})
    /// - adding query parameters (http://.../api/{myroute}?myparam=7)
    /// - setting the entity body (http://.../api/{myroute} BODY)
    /// - setting the verb to be used during the request (GET, POST, PUT, DELETE)
    /// - setting one or several HTTP headers
    /// - finally, execute the request.
    /// </summary>
    public class RestRequest : IDisposable
    {
        /// <summary>
        /// Headers to be sent.
        /// </summary>
        private readonly Dictionary<string, string> headers;

        /// <summary>
        /// Query parameters to be sent in the URL.
        /// </summary>
        private readonly Dictionary<string, string[]> queryParameters;

        private IHttpClient client;
        /// <summary>
        /// Timeout in seconds.
        /// </summary>
        private int timeout;
        #region CURRENT REQUEST OPTIONS
        private Dictionary<string, string> _currentHeaders;
        private HttpVerbs _httpVerb;
        private string _route;
        private HttpContent _currentHttpContent;
        #endregion

        /// <summary>
        /// Hostname to connect to.
        /// </summary>
        private readonly string hostname;


        /// <summary>
        /// HTTP Verb used for the request.
        /// Defaults to GET if not set.
        /// </summary>
        public HttpVerbs Verb { get; private set; }

        /// <summary>
        /// Route used for the request (relative).
        /// </summary>
        public string Route { get; private set; }

        /// <summary>
        /// Headers to send with the request.
        /// Example: RestRequest.Headers.Add("Content-Type", "application/xml");
        /// </summary>
        public Dictionary<string, string> Headers { get { return headers; } }

        /// <summary>
        /// Query parameters to be sent in the URL.
        /// </summary>
        public Dictionary<string, string[]> QueryParameters { get { return queryParameters; } }

        /// <summary>
        /// Http content / body that represents the entity of the request
        /// </summary>
        public HttpContent Body { get; private set; }

        /// <summary>
        /// Hostname to connect to.
        /// Example: http://www.example.com/
        /// </summary>
        public string Hostname { get { return hostname; } }

        /// <summary>
        /// HTTP Client used for this request.
        /// </summary>
        public IHttpClient Client { get; }

        /// <summary>
        /// Request timeout in seconds.
        /// </summary>
        public int Timeout { get { return timeout; } set { timeout = value; } }

        /// <summary>
        /// Creates a new request that lets you configure the HTTP request.
        /// <para>Example 1: new RestRequest("http://www.example.com:8080/api");</para>
        /// <para>Example 2: new RestRequest("192.168.1.100:8080");</para>
        /// </summary>
        /// <param name="hostname">The hostname of the server. May contain a custom port.<para>Example 1: http://www.example.com:8080/api</para><para>Example 2: 192.168.1.100:8080</para></param>
        /// <param name="client">Optionally allows to use a custom HttpClient created by the client.</param>
        public RestRequest(string hostname, IHttpClient client = null)
        {
            this.headers = new Dictionary<string, string>();
            this.queryParameters = new Dictionary<string, string[]>();
            this.hostname = hostname;
            this.timeout = 20;
            if (client == null)
                client = new HttpClientWrap(this);
            // Both the private field and the read-only Client property refer to the same client,
            // and Dispose only releases the field.
            this.client = this.Client = client;
        }

        /// <summary>
        /// Adds a header to the request.
        /// </summary>
        /// <param name="key">Name of the header.</param>
        /// <param name="value">Value of the header.</param>
        /// <returns>Fluent instance.</returns>
        public RestRequest AddHeader(string key, string value)
        {
            // Setting a key that already exists overwrites its value, so a header name is never
            // added twice.
            if (this.headers.ContainsKey(key))
                this.headers[key] = value;
            else
                this.headers.Add(key, value);
            return this;
        }

        public RestRequest AddHeader(string key, object value)
        {
            // A null value throws on ToString.
            if (this.headers.ContainsKey(key))
                this.headers[key] = value.ToString();
            else
                this.headers.Add(key, value.ToString());
            return this;
        }

        /// <summary>
        /// Clears all the headers.
        /// </summary>
        /// <returns>Fluent instance.</returns>
        public RestRequest ClearHeaders()
        {
            this.headers.Clear();
            return this;
        }

        /// <summary>
        /// Sets the body of the request.
        /// The body is the content, which will be the raw form of the request.
        /// Note that if you set a HttpVerbs to GET, the body will not be sent.
        /// </summary>
        /// <param name="content">HttpContent to be sent as the body of the request.</param>
        /// <returns>Fluent instance.</returns>
        public RestRequest SetBody(HttpContent content)
        {
            this.Body = content;
            return this;
        }

        /// <summary>
        /// Sets the body of the request.
        /// The body is the content, which will be the raw form of the request.
        /// Note that if you set a HttpVerbs to GET, the body will not be sent.
        /// </summary>
        /// <param name="body">Object to send as json body.</param>
        /// <returns>Fluent instance.</returns>
        public RestRequest SetBody(object body)
        {
            // serialize body
            var content = JsonConvert.SerializeObject(body);

            // create and set content
            this.SetBody(content, "application/json");

            return this;
        }
        /// <summary>
        /// The body is UTF-8 encoded, and the given media type becomes its Content-Type.
        /// </summary>
        public RestRequest SetBody(string body, string mediatype = "application/json")
        {
            // create and set content
            this.Body = new StringContent(body,Encoding.UTF8,mediatype );

            return this;
        }

        /// <summary>
        /// Sets the HTTP Verb to be used.
        /// Note that if you set it to GET, no body will be sent even if you specified a body.
        /// </summary>
        /// <param name="verb">HTTP Verb to be used.</param>
        /// <returns>Fluent instance.</returns>
        public RestRequest SetVerb(HttpVerbs verb)
        {
            this.Verb = verb;
            return this;
        }

        /// <summary>
        /// Sets the route.
        /// </summary>
        /// <param name="route">The route to be used.</param>
        /// <returns>Fluent instance.</returns>
        public RestRequest SetRoute(string route)
        {
            this.Route = route;
            return this;
        }

        /// <summary>
        /// Sets the query parameters that will be sent in the URL.
        /// Limitation: If you send complex objects, they will be converted to string.
        /// </summary>
        /// <param name="queryParameters">Dictionary containing variables and their values.</param>
        /// <returns>Fluent instance.</returns>
        public RestRequest SetQueryParameters(Dictionary<string, object> queryParameters)
        {
            // Earlier query parameters are discarded, so each call replaces the whole set instead
            // of adding to it.
            this.queryParameters.Clear();
            foreach (var kvp in queryParameters)
                if (this.queryParameters.ContainsKey(kvp.Key))
                    this.queryParameters[kvp.Key] = new string[1] { kvp.Value.ToStrNV() };
                else
                    this.queryParameters.Add(kvp.Key, new string[1] { kvp.Value.ToStrNV() });
            return this;
        }

        /// <summary>
        /// Executes the request and awaits the response.
        /// </summary>
        /// <typeparam name="T">The type used as the response. The incoming JSON data will be converted to this type.</typeparam>
        /// <returns>Task result response.</returns>
        public async Task<T> ExecuteAsync<T>()
        {
            //add current content
            if(_currentHttpContent != null)
            Body = _currentHttpContent;

            _currentHttpContent = null;

            // build endpoint uri and convert to string
            var route = BuildEndpoint();

            // create http request to desired endpoint
            var request = new HttpRequestMessage(HttpMethod.Post, this.Hostname + route);

            try
            {
                // get http response
                var response = await client.GetResponseAsync(request);
                if (!response.IsSuccessStatusCode)
                    throw CreateServerException(response);

                // convert the JSON response to the type T and return it
                return await ReadResponseAsync<T>(response);
            }
            catch (WebException x)
            {
                // A WebException without a response, as on a failed connection, is reported as
                // BadRequest together with its WebExceptionStatus.
                throw new ApiRequestException(((HttpWebResponse)x.Response)?.StatusCode ?? HttpStatusCode.BadRequest, x.Status);
            }
            catch (ApiException)
            {
                // ApiException is rethrown unchanged so that it is not rewrapped by the general
                // handler below.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure becomes an InternalServerError ApiException with code -1.
                // Because "+" binds tighter than "??", the left side is never null and the "??"
                // fallback never applies.
                throw new ApiException(HttpStatusCode.InternalServerError, -1, ex.Message,
                    ex.InnerException?.Message + "\r\n" + ex.StackTrace ?? ex.StackTrace);
            }
        }

        /// <summary>
        /// Executes the request and waits for it to complete.
        /// </summary>
        /// <typeparam name="T">The return type you are expecting. The incoming response will be serialized to this type.</typeparam>
        /// <returns>Task result.</returns>
        public T Execute<T>()
        {
            var request = ExecuteAsync<T>();
            // This blocks the calling thread until the call ends, and failures surface wrapped in
            // an AggregateException.
            request.Wait();
            return request.Result;
        }

        /// <summary>
        /// Returns the endpoint that has been built by
        /// combining the route with the query string parameters.
        /// </summary>
        /// <returns>URL to endpoint excluding hostname.</returns>
        private string BuildEndpoint()
        {
            var realRoute = this.Route;

            // if no query parameters, return.
            if (this.queryParameters.Count == 0)
                return realRoute;

            // build query string
            var queryString = string.Join("&", this.queryParameters.Keys.Select(key => $"{key}={string.Join("&", EscapeValues(queryParameters[key] ?? new string[0]))}"));

            // if route is empty, return only the query string.
            if (string.IsNullOrEmpty(realRoute))
                return $"?{queryString}";

            // otherwise separate
            return $"{this.Route}?{queryString}";
        }

        /// <summary>
        /// Creates the response result from the HTTP response.
        /// Tries to serialize the JSON into the desired type provided.
        /// </summary>
        /// <typeparam name="T">Type of object you are expecting.</typeparam>
        /// <param name="response">Incoming HTTP response.</param>
        /// <returns></returns>
        private async Task<T> ReadResponseAsync<T>(HttpResponseMessage response)
        {
            // get the response content
            var responseContent = await response.Content.ReadAsStringAsync();
            // convert the JSON response to the type T and return it
            return JsonConvert.DeserializeObject<T>(responseContent);
        }

        private string[] EscapeValues(string[] values)
        {
            return Array.ConvertAll(values, x => EscapeValue(x));
        }
        private string EscapeValue(string value)
        {
            // A null, empty or whitespace-only value is sent as the literal text NULL rather than
            // as an empty value.
            if (string.IsNullOrWhiteSpace(value))
                value = "NULL";
            // The percent sign is escaped first so that the "%" introduced by every later
            // replacement is not escaped a second time.
            value = value.Replace("%", "%25");
            value = value.Replace("&", "%26");
            value = value.Replace("(", "%28");
            value = value.Replace(")", "%29");
            value = value.Replace(":", "%3a");
            value = value.Replace("#", "%23");
            value = value.Replace(";", "%3b");
            value = value.Replace("=", "%3d");
            value = value.Replace("+", "%2b");
            value = value.Replace("@", "%40");
            value = value.Replace("$", "%24");
            value = value.Replace(",", "%2c");
            value = value.Replace(" ", "%20");
            value = value.Replace("/", "%2f");
            value = value.Replace("?", "%3f");
            value = value.Replace("é", "%C3%A9");
            value = value.Replace("'", "%27");
            value = value.Replace("ô", "%c3%b4");
            value = value.Replace("â", "%c3%a2");
            value = value.Replace("°", "%c2%b0");
            value = value.Replace("ç", "%c3%a7");
            value = value.Replace("Ã", "%c3%83");
            value = value.Replace("ù", "%C3%b9");
            return value;
        }

        private ApiException CreateServerException(HttpResponseMessage response)
        {
            // Code -5 marks a server response that was not successful. The content is read by
            // blocking on the task.
            return new ApiException(HttpStatusCode.InternalServerError, -5, $"Error while connecting to the server. ", $"Server responded with: {response?.StatusCode} -  Status : {response?.ReasonPhrase} - Content {response?.Content.ReadAsStringAsync().Result}");
        }


        public void Dispose()
        {
            // A client passed in to the constructor is disposed along with this request.
            client?.Dispose();
        }

        private string UnwrapJsonString(string content)
        {
            try
            {
                // A reply that is a JSON string literal is unquoted; if it does not parse, the raw
                // content is returned unchanged.
                return JsonConvert.DeserializeObject<string>(content);
            }
            catch (Exception)
            {
            }
            return content;
        }
    }
}

using Ixsato.Licence.Services.Exceptions;
using Ixsato.LicenseLT;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Ixsato.Licence.ClientServices.REST.Common
{
    /// <summary>
    /// JSON calls to the licence server on top of IHttpClient. An answer that is not a success is
    /// thrown as ServerException (BadRequestException for 400), with the server's message.
    /// </summary>
    public static class HttpClientExtensions
    {
        /// <summary>
        /// Posts body as JSON to host/route and reads the answer as JSON.
        /// </summary>
        public static async Task<TOut> PostContent<TIn, TOut>(this IHttpClient client, string host, string route, TIn body)
        {
            return JsonConvert.DeserializeObject<TOut>(await client.PostContent(host, route, body));
        }

        /// <summary>
        /// Posts body as JSON to host/route and returns the answer's text.
        /// </summary>
        public static async Task<string> PostContent<TIn>(this IHttpClient client, string host, string route, TIn body)
        {
            using (var response = await Answer(client.PostAsync(host + route, Json(body))))
                return await response.Content.ReadAsStringAsync();
        }

        /// <summary>
        /// Posts body as JSON to host/route and returns the answer's raw bytes.
        /// </summary>
        public static async Task<byte[]> PostContentByteArray<TIn>(this IHttpClient client, string host, string route, TIn body)
        {
            using (var response = await Answer(client.PostAsync(host + route, Json(body))))
                return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Sends the request with its verb and content, and returns the answer as it came.
        /// </summary>
        public static Task<HttpResponseMessage> GetResponseAsync(this IHttpClient client, HttpRequestMessage request)
        {
            var uri = request.RequestUri.ToString();
            switch (request.Method.Method)
            {
                case "GET": return client.GetAsync(uri);
                case "PUT": return client.PutAsync(uri, request.Content);
                case "DELETE": return client.DeleteAsync(uri);
                default: return client.PostAsync(uri, request.Content);
            }
        }

        private static StringContent Json(object body)
        {
            return new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// Passes a success on; otherwise throws with the Message of the server's error payload
        /// (ApiResponseException), or the reason phrase.
        /// </summary>
        internal static async Task<HttpResponseMessage> Answer(Task<HttpResponseMessage> request)
        {
            var response = await request;
            if (response.IsSuccessStatusCode)
                return response;
            string message;
            try
            {
                message = JsonConvert.DeserializeObject<ApiResponseException>(await response.Content.ReadAsStringAsync())?.Message;
            }
            catch (JsonException)
            {
                message = null;
            }
            message = message ?? response.ReasonPhrase;
            response.Dispose();
            if (response.StatusCode == HttpStatusCode.BadRequest)
                throw new BadRequestException(message);
            throw new ServerException(response.StatusCode, message);
        }
    }
}

using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.Licence.Services.Models;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace Ixsato.LicenseLT
{
    /// <summary>
    /// Calls of LicenseManagerBase to the licence server (Hosts.hostname) through its IHttpClient.
    /// </summary>
    public static class LicenseServerExtensions
    {
        /// <summary>
        /// Logs the user in to the application on the licence server and returns the session token.
        /// </summary>
        public static Task<T> RequestTokenAsync<T>(this IHttpClient client, int appId, string userName, string password)
        {
            return client.PostContent<Authenticate, T>(Hosts.hostname, "api/authentication/LoginAsync",
                new Authenticate { UserName = userName, Password = password, ApplicationId = appId });
        }

        /// <summary>
        /// Gets the resource at the licence server's address formatted from urlFormat and args; a
        /// byte[] is returned raw, anything else is read as JSON.
        /// </summary>
        public static async Task<T> GetResourcesAsync<T>(this IHttpClient client, string urlFormat, params object[] args)
        {
            using (var response = await HttpClientExtensions.Answer(client.GetAsync(Hosts.hostname + string.Format(urlFormat, args))))
            {
                if (typeof(T) == typeof(byte[]))
                    return (T)(object)await response.Content.ReadAsByteArrayAsync();
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
            }
        }
    }
}

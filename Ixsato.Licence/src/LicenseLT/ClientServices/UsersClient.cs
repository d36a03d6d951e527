using Ixsato.LicenseLT.ClientServices;
using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.Licence.Database.Models;
using Ixsato.Licence.Services.Models;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Ixsato.LicenseLT.ClientServices
{
    /// <summary>
    /// The api endpoint for users.
    /// </summary>
    [ApiVersion("2.0")]
    public class UsersClient : IDisposable
    {
        private readonly IHttpClient _httpClient;

        /// <summary>
        /// Default constructor. Uses the ProxyRestHttpClient with the default (empty) credentials 
        /// that are send only to the api server indicated by the hostname above.
        /// </summary>
        public UsersClient()
            : this(ProxyRestHttpClient.GetForDefaultProxy())
        {
        }

        /// <summary>
        /// Constructor. Supports any implementation of IHttpClient
        /// </summary>
        /// <param name="httpClient">The http clien to be initialized.</param>
        public UsersClient(IHttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// The hostname endpoint mapped by this class.
        /// </summary>
        public string Hostname
        {
            get { return Hosts.hostname; }
        }

        /// <summary>
        /// The default url suffix.
        /// </summary>
        public string RouteBase
        {
            get { return "api/users"; }
        }

        /// <summary>
        /// Creates one user asynchronously.
        /// </summary>
        /// <param name="userInfos">An array with information to create user(s)</param>
        /// <returns>The task with the result of the operation.</returns>
        public async Task<UserInfo[]> CreateUsersAsync(CreateUserInfo[] userInfos)
        {
            // The whole array goes in a single POST to the route base itself with no action
            // suffix, and the server returns the created users as an array.
            var models = await _httpClient.PostContent<CreateUserInfo[], UserInfo[]>(Hostname, $"{RouteBase}", userInfos);

            return models;
        }

        /// <summary>
        /// Disposes the internal http client.
        /// </summary>
        public void Dispose()
        {
            // This disposes the injected client as well, so a client shared between several
            // endpoint objects stops working once any one of them is disposed.
            _httpClient.Dispose();
        }
    }
}

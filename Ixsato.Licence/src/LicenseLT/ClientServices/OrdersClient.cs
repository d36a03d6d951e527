using Ixsato.LicenseLT.ClientServices;
using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.Licence.Database.Models;
using Ixsato.Licence.Services.Models;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;

namespace Ixsato.LicenseLT.ClientServices
{
    /// <summary>
    /// The api endpoint for orders.
    /// </summary>
    [ApiVersion("2.0")]
    public class OrdersClient : IDisposable
    {
        private readonly IHttpClient _httpClient;

        /// <summary>
        /// Default constructor. Uses the ProxyRestHttpClient with the default (empty) credentials 
        /// that are send only to the api server indicated by the hostname above.
        /// </summary>
        public OrdersClient()
            : this(ProxyRestHttpClient.GetForDefaultProxy())
        {
        }

        /// <summary>
        /// Constructor. Supports any implementation of IHttpClient
        /// </summary>
        /// <param name="httpClient">The http clien to be initialized.</param>
        public OrdersClient(IHttpClient httpClient)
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
            get { return "api/orders"; }
        }

        /// <summary>
        /// Tries to retrieve information about an existing order asynchronously.
        /// </summary>
        /// <param name="token">The token obtained from a previously successful login.</param>
        /// <param name="ids">Optionally sets the IDs of the orders to be filtered by.</param>
        /// <param name="userIds">Optionally sets the user IDs of the users that created the orders to be filtered by.</param>
        ///<param name="packageIds">Optionally sets the package Ids to be filtered by.</param>
        /// <param name="includePackage">Optionally sets to include Package in the query.</param>
        /// <param name="includeApplications">Optionally sets to include Applications in the query.</param>
        /// <param name="includeManager">Optionally sets to include Manager in the query.</param>
        /// <param name="includeLicences">Optionally sets to include Licences in the query.</param>
        /// <param name="includeLicencesUser">Optionally sets to include Licences.User in the query.</param>
        /// <param name="includeFeaturesCodes">Optionally sets to include Package.ContentFeatures in the query.</param>
        /// <param name="skip">Optionally sets the number of records to be skipped.</param>
        /// <param name="take">Optionally sets the maximum number of records to be returned.</param>
        /// <returns>The task with the result of the entire request and with the retrieved orders.</returns>
        public async Task<Order[]> GetAsync(Token token,
            int[] ids = null,
            string[] userIds = null,
            int[] packageIds = null,
            bool? includePackage = null,
            bool? includeApplications = null,
            bool? includeManager = null,
            bool? includeLicences = null,
            bool? includeLicencesUser = null,
            bool? includeFeaturesCodes = null,
            int? skip = null,
            int? take = null)
        {
            // Null filters and flags are passed through unchanged, which leaves it to the server
            // to treat them as unset.
            var model = new OrderGetAll
            {
                Token = token,
                Ids = ids,
                UserIds = userIds,
                PackageIds = packageIds,
                IncludePackage = includePackage,
                IncludeApplications = includeApplications,
                IncludeManager = includeManager,
                IncludeLicences = includeLicences,
                IncludeLicencesUser = includeLicencesUser,
                IncludeFeatureCodes = includeFeaturesCodes,
                Skip = skip,
                Take = take,
            };

            // This posts to the GetAsync route and sends the filter as the body rather than as
            // query parameters.
            var orders = await _httpClient.PostContent<OrderGetAll, Order[]>(Hostname, $"{RouteBase}/{nameof(GetAsync)}", model);

            return orders;
        }

        /// <summary>
        /// Tries to retrieve information about an existing order synchronously.
        /// </summary>
        /// <param name="token">The token obtained from a previously successful login.</param>
        /// <param name="ids">Optionally sets the IDs of the orders to be filtered by.</param>
        /// <param name="userIds">Optionally sets the user IDs of the users that created the orders to be filtered by.</param>
        /// <param name="packageIds">Optionally sets the package Ids to be filtered by.</param>
        /// <param name="includePackage">Optionally sets to include Package in the query.</param>
        /// <param name="includeApplications">Optionally sets to include Applications in the query.</param>
        /// <param name="includeManager">Optionally sets to include Manager in the query.</param>
        /// <param name="includeLicences">Optionally sets to include Licences in the query.</param>
        /// <param name="includeLicencesUser">Optionally sets to include Licences.User in the query.</param>
        /// <param name="includeFeaturesCodes">Optionally sets to include Package.ContentFeatures in the query.</param>
        /// <param name="skip">Optionally sets the number of records to be skipped.</param>
        /// <param name="take">Optionally sets the maximum number of records to be returned.</param>
        /// <returns>The retrieved orders.</returns>
        public Order[] Get(Token token,
            int[] ids = null,
            string[] userIds = null,
            int[] packageIds = null,
            bool? includePackage = null,
            bool? includeApplications = null,
            bool? includeManager = null,
            bool? includeLicences = null,
            bool? includeLicencesUser = null,
            bool? includeFeaturesCodes = null,
            int? skip = null,
            int? take = null)
        {
            var model = new OrderGetAll
            {
                Token = token,
                Ids = ids,
                UserIds = userIds,
                PackageIds = packageIds,
                IncludePackage = includePackage,
                IncludeApplications = includeApplications,
                IncludeManager = includeManager,
                IncludeLicences = includeLicences,
                IncludeLicencesUser = includeLicencesUser,
                IncludeFeatureCodes = includeFeaturesCodes,
                Skip = skip,
                Take = take,
            };

            // This points to the GetAsync route on purpose, so the sync and async versions hit the
            // same endpoint. Blocking on Result can deadlock on a UI thread with a synchronisation
            // context, and failures arrive wrapped in AggregateException.
            var orders = _httpClient.PostContent<OrderGetAll, Order[]>(Hostname, $"{RouteBase}/{nameof(GetAsync)}", model).Result;

            return orders;
        }

        /// <summary>
        /// Disposes the internal http client.
        /// </summary>
        public void Dispose()
        {
            _httpClient.Dispose();
        }
    }
}

using Ixsato.LicenseLT.ClientServices;
using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.Licence.Database.Enums;
using Ixsato.Licence.Database.Models;
using Ixsato.Licence.Services.Models;
using System;
using System.Threading.Tasks;

namespace Ixsato.LicenseLT.ClientServices
{
    /// <summary>
    /// The api endpoint that is concerned by Licences.
    /// </summary>
    [ApiVersion("2.0")]
    public class LicencesClient : IDisposable
    {
        private readonly IHttpClient _httpClient;

        /// <summary>
        /// Default constructor. Uses the ProxyRestHttpClient with the default (empty) credentials 
        /// that are send only to the api server indicated by the hostname above.
        /// </summary>
        public LicencesClient()
            : this(ProxyRestHttpClient.GetForDefaultProxy())
        {
        }

        /// <summary>
        /// Constructor. Supports any implementation of IHttpClient
        /// </summary>
        /// <param name="httpClient">The http clien to be initialized.</param>
        public LicencesClient(IHttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Makes the Licence Seat <see cref="LicenceType.Shared"/> consumed.
        /// </summary>
        /// <param name="token">The token obtained from a previously successful login.</param>
        /// <param name="appId">The application ID related to the order.</param>
        /// <param name="expiredDateBorrowShareLicence">Auto check in date</param>
        /// <returns>The task with the result of the entire request.</returns>
        public async Task UseSharedLicenceAsync(Token token, int appId, DateTime expiredDateBorrowShareLicence)
        {
            // LicenceType is always Shared here, whatever the caller's other licences. The expiry
            // date is the point at which the server returns the seat automatically.
            var model = new SharedLicenceConsume
            {
                Token = token,
                LicenceType = LicenceType.Shared,
                ApplicationId = appId,
                ExpiredDateBorrowShareLicence = expiredDateBorrowShareLicence
            };

            // Nothing is returned, so a caller learns of a failed borrow only through an exception
            // from PostContent.
            var response = await _httpClient.PostContent(Hostname, $"{RouteBase}/{nameof(UseSharedLicenceAsync)}", model);
        }
        /// <summary>
        /// Releases the consumed Licence Seat <see cref="LicenceType.Shared"/>.
        /// </summary>
        /// <param name="token">The token obtained from a previously successful login.</param>
        /// <param name="appId">The application ID related to the order.</param>
        /// <returns>The task with the result of the entire request.</returns>
        public async Task ReleaseSharedLicenceAsync(Token token, int appId)
        {
            // Release reuses the LicenceGetToken model with no LicenceType set; only the token and
            // application id identify the seat.
            var model = new LicenceGetToken
            {
                Token = token,
                ApplicationId = appId,
            };

            var response = await _httpClient.PostContent(Hostname, $"{RouteBase}/{nameof(ReleaseSharedLicenceAsync)}", model);
        }
        /// <summary>
        /// Returns the Licence token data. The application checks with the server for the most restrictive allowed license token.
        /// </summary>
        /// <param name="token">The token obtained from a previously successful login.</param>
        /// <param name="appId">The application identifier.</param>
        /// <param name="licenceType">Optionally sets the license type. When not set the license service will decide the best licence type that fits by a collection of set criterium/policies.</param>
        /// <returns>The task with the result of the entire request and with the retrieved licence token.</returns>
        public async Task<byte[]> GetLicenceTokenAsync(Token token, int appId, LicenceType licenceType)
        {
            var model = new LicenceGetToken
            {
                Token = token,
                ApplicationId = appId,
                LicenceType = licenceType
            };

            // The signed licence comes back as raw bytes and is not parsed here.
            var licenceByteArray = await _httpClient.PostContentByteArray(Hostname, $"{RouteBase}/{nameof(GetLicenceTokenAsync)}", model);

            return licenceByteArray;
        }

        /// <summary>
        /// Tries to retrieve information about licences asynchronously.
        /// </summary>
        /// <param name="token">The token obtained from a previously successful login.</param>
        /// <param name="ids">Optionally sets the IDs of the products to be filtered by.</param>
        /// <param name="orderIds">Optionally sets the order IDs of the orders to be filtered by.</param>
        /// <param name="userIds">Optionally sets the user ID of the licences to be retrieved.</param>
        /// <param name="hardwareIds">Optionally sets the hardware ID to be filtered by.</param>
        /// <param name="includeOrder">Optionally sets to include the order related to the licence</param>
        /// <param name="includeUser">Optionally sets to include the user related to the licence.</param>
        /// <param name="includePackage">Optionally sets to include the product package related to the licence order.</param>
        /// <param name="skip">Optionally sets the number of records to be skipped.</param>
        /// <param name="take">Optionally sets the maximum number of records to be returned.</param>
        /// <returns>The task with the result of the entire request and with the retrieved licences.</returns>
        public async Task<Licence.Database.Models.Licence[]> GetAsync(Token token,
            int[] ids = null,
            int[] orderIds = null,
            string[] userIds = null,
            string[] hardwareIds = null,
            bool? includeOrder = null,
            bool? includeUser = null,
            bool? includePackage = null,
            int? skip = null,
            int? take = null)
        {
            var model = new LicenceGetAll
            {
                Token = token,
                Ids = ids,
                OrderIds = orderIds,
                UserIds = userIds,
                HardwareIds = hardwareIds,
                IncludeOrder = includeOrder,
                IncludeUser = includeUser,
                IncludePackage = includePackage,
                Skip = skip,
                Take = take,
            };

            var licences = await _httpClient.PostContent<LicenceGetAll, Licence.Database.Models.Licence[]>(Hostname, $"{RouteBase}/{nameof(GetAsync)}", model);

            return licences;
        }

        /// <summary>
        /// Returns the License types that a user has access registered for a product
        /// </summary>
        /// <param name="token">The token obtained from a previously successful login.</param>
        /// <param name="appId">The application identifier.</param>
        /// <returns>The task with the result of the entire request and with the retrieved list of licence types.</returns>
        public async Task<LicenceType[]> GetAccessibleLicenceTypeAsync(Token token, int appId)
        {
            // Only the token and application id are set; the list filters and paging stay null.
            var model = new LicenceGetAll
            {
                Token = token,
                ApplicationId = appId,
            };

            // This can return an empty array when the user has no registered licence types for the
            // application.
            var result = await _httpClient.PostContent<LicenceGetAll, LicenceType[]>(Hostname, $"{RouteBase}/{nameof(GetAccessibleLicenceTypeAsync)}", model);

            return result;
        }
        
        /// <summary>
        /// Tries to retrieve information about licences synchronously.
        /// </summary>
        /// <param name="token">The token obtained from a previously successful login.</param>
        /// <param name="ids">Optionally sets the IDs of the products to be filtered by.</param>
        /// <param name="orderIds">Optionally sets the order IDs of the orders to be filtered by.</param>
        /// <param name="userIds">Optionally sets the user ID of the licences to be retrieved.</param>
        /// <param name="hardwareIds">Optionally sets the hardware ID to be filtered by.</param>
        /// <param name="includeOrder">Optionally sets to include the order related to the licence</param>
        /// <param name="includeUser">Optionally sets to include the user related to the licence.</param>
        /// <param name="includePackage">Optionally sets to include the product package related to the licence order.</param>
        /// <param name="skip">Optionally sets the number of records to be skipped.</param>
        /// <param name="take">Optionally sets the maximum number of records to be returned.</param>
        /// <returns>The retrieved licences.</returns>
        public Licence.Database.Models.Licence[] Get(Token token,
            int[] ids = null,
            int[] orderIds = null,
            string[] userIds = null,
            string[] hardwareIds = null,
            bool? includeOrder = null,
            bool? includeUser = null,
            bool? includePackage = null,
            int? skip = null,
            int? take = null)
        {
            var model = new LicenceGetAll
            {
                Token = token,
                Ids = ids,
                OrderIds = orderIds,
                UserIds = userIds,
                HardwareIds = hardwareIds,
                IncludeOrder = includeOrder,
                IncludeUser = includeUser,
                IncludePackage = includePackage,
                Skip = skip,
                Take = take,
            };

            // This is the blocking form of GetAsync on the same route, so the same UI-thread
            // deadlock risk and AggregateException wrapping apply.
            var licences = _httpClient.PostContent<LicenceGetAll, Licence.Database.Models.Licence[]>(Hostname, $"{RouteBase}/{nameof(GetAsync)}", model).Result;

            return licences;
        }

        /// <summary>
        /// Creates a Hardware licence
        /// </summary>
        /// <param name="token">The token obtained from a previously successful login.</param>
        /// <param name="orderId">The order ID.</param>
        /// <param name="hardwareId">the Hardware ID</param>
        /// <param name="hardwareName">the Hardware Name</param>
        /// <returns>The task with the result or the entire request and with the creation licence result.</returns>
        public async Task<Licence.Database.Models.Licence> CreateHardwareLicenceAsync(Token token, int orderId, string hardwareId, string hardwareName)
        {
            // The licence is bound to the given hardware id within the order; the name is a label
            // sent along with it.
            var model = new LicenceCreate
            {
                Token = token,
                OrderId = orderId,
                HardwareId = hardwareId,
                HardwareName = hardwareName,
            };

            var licence = await _httpClient.PostContent<LicenceCreate, Licence.Database.Models.Licence>(Hostname, $"{RouteBase}/{nameof(CreateHardwareLicenceAsync)}", model);

            return licence;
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
            get { return "api/licences"; }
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

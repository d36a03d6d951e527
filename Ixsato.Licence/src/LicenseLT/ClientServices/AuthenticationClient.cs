using Ixsato.LicenseLT.ClientServices;
using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.Licence.Services.Models;
using System;
using System.Threading.Tasks;

namespace Ixsato.LicenseLT.ClientServices
{
    /// <summary>
    /// The api endpoint for authentication
    /// </summary>
    [ApiVersion("2.0")]
    public class AuthenticationClient : IDisposable
    {
        /// <summary>
        /// Initializes an instance of the AuthenticationClient class for the hostname uri indicated with default credentials and a default HttpClientHandler.
        /// The default credentials are only send to the api server.
        /// </summary>
        public AuthenticationClient()
            : this(ProxyRestHttpClient.GetForDefaultProxy())
        {
        }

        /// <summary>
        /// Initializes an instance of the AuthenticationClient class for the hostname uri indicated with a custom implementation of the IHttpClient interface.
        /// </summary>
        /// <param name="httpClient">An implementation of the IHttpClient interface.</param>
        public AuthenticationClient(IHttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        private readonly IHttpClient _httpClient;

        /// <summary>The hostname endpoint mapped by this class.</summary>
        public string Hostname
        {
            get { return Hosts.hostname; }
        }

        /// <summary>The default url suffix.</summary>
        public string RouteBase
        {
            get { return "api/authentication"; }
        }

        /// <summary>Validates the given token and returns true if the token is valid or not.</summary>
        /// <param name="token">The token to be validated.</param>
        /// <returns>True if the token is valid; Otherwise, returns false.</returns>
        public async Task<bool> ValidateTokenAsync(Token token)
        {
            // The route segment comes from nameof, so renaming this method changes the URL it
            // calls; the server route must be renamed to match. The same applies to every nameof
            // route in these clients.
            var isValid = await _httpClient.PostContent<Token, bool>(Hostname, $"{RouteBase}/{nameof(ValidateTokenAsync)}", token);

            return isValid;
        }

        /// <summary>Terminates the session for this user on the license server.</summary>
        /// <param name="token">The token obtained from a previously successful login.</param>
        /// <returns>The task with the result of operation.</returns>
        public async Task LogoutAsync(Token token)
        {
            // The response is not inspected, so whether a failed logout throws depends only on
            // PostContent.
            var response =
                await _httpClient.PostContent(Hostname, $"{RouteBase}/{nameof(LogoutAsync)}", token);
        }

        /// <summary>Tries to create a session for this user on the licence server.</summary>
        /// <param name="authenticate">The information that defines the authentication.</param>
        /// <returns>The task with the result of operation and the result of the sesion if all goes well.</returns>
        public async Task<Token> LoginAsync(Authenticate authenticate)
        {
            // The returned Token is what every other endpoint expects as proof of the session.
            var token = await _httpClient.PostContent<Authenticate, Token>(Hostname, $"{RouteBase}/{nameof(LoginAsync)}", authenticate);

            return token;
        }

        /// <summary>Disposes the internal http client.</summary>
        public void Dispose()
        {
            _httpClient.Dispose();
        }
    }
}

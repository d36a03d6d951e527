/*
 * Exposes three trial-licence endpoints as async calls through the inherited PostAsync. Each call
 * posts its argument to a relative route under TrialLicences and returns what PostAsync yields for
 * the requested result type.
 */
using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.Licence.Services.Models;
using System.Net.Http;
using System.Threading.Tasks;

namespace Ixsato.Licence.ClientServices.REST.V2.TrialLicences
{
    [ApiVersion("2.0")]
    internal class TrialLicenceClient : ClientBase
    {
        public async Task<Token> RequestTrialLicenceAsync(Authenticate authenticate)
        {
            var response = await PostAsync<Token>("TrialLicences/RequestTrialLicence", authenticate);
            return response;
        }

        public async Task SaveTrialLicenceAsync(Token token)
        {
            // The result is requested as object and discarded, so callers only await completion of
            // the call.
            await PostAsync<object>("TrialLicences/SaveTrialLicence", token);
        }

        public async Task<bool> IsTrialLicenceValidAsync(Token token)
        {
            var response = await PostAsync<bool>("TrialLicences/IsTrialLicenceValid", token);
            return response;
        }
    }
}

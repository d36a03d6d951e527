using System.Threading.Tasks;

namespace Ixsato.Licence.ClientServices.REST.Common
{
    public abstract partial class ClientBase
    {
        /// <summary>
        /// Posts body as JSON to route on the api url of the assembly and reads the answer as T.
        /// </summary>
        protected async Task<T> PostAsync<T>(string route, object body)
        {
            using (var request = new RestRequest(RestApiServiceDefaults.Options.ApiUrl))
                return await request.SetRoute(route).SetBody(body).ExecuteAsync<T>();
        }
    }
}

using System;

[assembly: Ixsato.Licence.ClientServices.REST.Common.ApiUrl]

namespace Ixsato.Licence.ClientServices.REST.Common
{
    /// <summary>
    /// Address of the licence server, from the setting IXSATO_LICENCE_SERVER (an environment
    /// variable, e.g. http://127.0.0.1:5000/). No address is built in.
    /// </summary>
    public static class Hosts
    {
        public static string hostname
        {
            get
            {
                var url = Environment.GetEnvironmentVariable("IXSATO_LICENCE_SERVER");
                return url == null || url.EndsWith("/") ? url : url + "/";
            }
        }
    }

    /// <summary>
    /// The api url of the assembly (read by RestApiServiceDefaults): the licence server setting.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ApiUrlAttribute : Attribute
    {
        public string ApiUrl => Hosts.hostname;
    }

    /// <summary>
    /// Options of the REST services: the api url.
    /// </summary>
    public class RestApiServiceOptions
    {
        public RestApiServiceOptions(string apiUrl)
        {
            ApiUrl = apiUrl;
        }

        public string ApiUrl { get; }
    }
}

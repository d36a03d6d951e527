/*
 * Builds the default REST service options from an API URL read from an attribute on the executing
 * assembly, and throws when no such attribute is present.
 */
using Ixsato.Licence.ClientServices.REST.Common;
using System;
using System.Linq;
using System.Reflection;

namespace Ixsato.Licence.ClientServices.REST
{
    internal class RestApiServiceDefaults
    {
        /// <summary>
        /// Each read of this property builds a new options object and reads the assembly attributes
        /// again.
        /// </summary>
        public static RestApiServiceOptions Options => new RestApiServiceOptions(ReadODataApiUrlFromAssemblyInfo());

        private static string ReadODataApiUrlFromAssemblyInfo()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var apiUrlAttribute = assembly.GetCustomAttributes(typeof(ApiUrlAttribute), true)
                                                .FirstOrDefault();
            // FirstOrDefault gives null when the attribute is missing, so the pattern match fails
            // and the code falls through to the throw.
            if (apiUrlAttribute is ApiUrlAttribute attribute)
            {
                return attribute.ApiUrl;
            }
            throw new Exception("No api url attribute set in assembly file");
        }
    }
}

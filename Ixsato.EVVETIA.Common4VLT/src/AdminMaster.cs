using System;
using System.Collections.Generic;
using System.Reflection;

namespace Ixsato.EVVETIA.Common4VLT
{
    /// <summary>
    /// Shared helpers of the administration tools.
    /// </summary>
    public class AdminMaster
    {
        /// <summary>
        /// Formats an exception as "Class/Method/step: message"; parts that are not given are left out.
        /// </summary>
        /// <param name="ex">The exception to report.</param>
        /// <param name="stepName">The stage of the calling method, or null.</param>
        /// <param name="method">The calling method, or null.</param>
        public static string GetExceptionMessage(Exception ex, string stepName, MethodBase method)
        {
            List<string> parts = new List<string>();
            if (method != null)
            {
                if (method.DeclaringType != null)
                    parts.Add(method.DeclaringType.Name);
                parts.Add(method.Name);
            }
            if (!string.IsNullOrWhiteSpace(stepName))
                parts.Add(stepName);
            string msg = ex == null ? string.Empty : ex.Message;
            return parts.Count == 0 ? msg : string.Format("{0}: {1}", string.Join("/", parts), msg);
        }
    }
}

using System.Diagnostics;
using System.Reflection;
using EVBERA.LicCommon;

namespace Ixsato.EVVETIA.Common4VLT
{
    /// <summary>
    /// The add-ins' file log: the shared <see cref="FileLogger"/>, created for the assembly that logs.
    /// </summary>
    public class Logger : FileLogger
    {
        public Logger(Assembly assembly, TraceLevel loggingLevel = TraceLevel.Warning) : base(loggingLevel)
        {
            Assembly = assembly;
        }

        /// <summary>
        /// The assembly that logs.
        /// </summary>
        public Assembly Assembly { get; private set; }
    }
}

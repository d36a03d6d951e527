using System.Diagnostics;
using System.Reflection;

namespace EVBERA.VaultPublisherConfiguration
{
    /// <summary>
    /// The publisher's log (the core's VPLogger, handed on to the publishers): the shared
    /// Common4VLT file logger.
    /// </summary>
    public class Logger : Ixsato.EVVETIA.Common4VLT.Logger
    {
        public Logger(Assembly assembly, TraceLevel loggingLevel = TraceLevel.Warning) : base(assembly, loggingLevel)
        {
        }
    }
}

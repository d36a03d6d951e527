/*
 * Logging contract with a settable LogFfn and two Log overloads, one for a traced message and one
 * for an exception.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace EVBERA.VaultPublisher2G.Interfaces
{
    public interface ILogger
    {
        string LogFfn { get; set; }

        string Log(TraceLevel level, string message, long ecEntityId = -1);

        /// <summary>
        /// As in the message overload, ecEntityId is -1 when no entity is passed.
        /// </summary>
        string Log(MethodBase currentMethod, Exception ex, string stage = null, long ecEntityId = -1);
    }
}

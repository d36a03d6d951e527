/*
 * Result of a connection attempt, built only through its two factories because the constructor is
 * private. CreateValid reports success with a null Exception, and CreateInvalid reports failure
 * with the given exception.
 */
using Ixsato.Licence.Common.Exceptions;
using System;

namespace Ixsato.Licence.Common.Licence
{
    public class ConnectionAnswer
    {
        bool _successfullyConnected;
        Exception _exception;

        // Private Constructor
        ConnectionAnswer() { }

        public bool SuccessfullyConnected { get => _successfullyConnected; private set { } }
        public Exception Exception { get => _exception; private set { } }

        public static ConnectionAnswer CreateValid() => new ConnectionAnswer { _successfullyConnected = true };
        public static ConnectionAnswer CreateInvalid(Exception exception) => new ConnectionAnswer { _successfullyConnected = false, _exception = exception };
    }
}

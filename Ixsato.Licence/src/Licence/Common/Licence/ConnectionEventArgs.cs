/*
 * Event data for a connection result, recording whether it succeeded and whether it was a
 * reconnection. Both flags are fixed at construction.
 */
using System;

namespace Ixsato.Licence.Common.Licence
{
    public class ConnectionEventArgs : EventArgs
    {
        readonly bool _successfullyConnected;

        readonly bool _isReconnect;

        public ConnectionEventArgs(bool successfullyConnected, bool isReconnect)
        {
            _successfullyConnected = successfullyConnected;
            _isReconnect = isReconnect;
        }

        public bool SuccessfullyConnected => _successfullyConnected;
        
        public bool IsReconnect => _isReconnect;
    }
}

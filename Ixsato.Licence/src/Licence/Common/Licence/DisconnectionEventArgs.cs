/*
 * Carries whether a disconnection succeeded, set once at construction. It is a plain class, not an
 * EventArgs.
 */
namespace Ixsato.Licence.Common.Licence
{
    public class DisconnectionEventArgs
    {
        readonly bool _successfullyDisconnected;

        public DisconnectionEventArgs(bool successfullyDisconnected) => _successfullyDisconnected = successfullyDisconnected;

        public bool SuccessfullyDisconnected => _successfullyDisconnected;
    }
}

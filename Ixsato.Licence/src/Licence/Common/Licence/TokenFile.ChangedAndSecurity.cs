using System.Security.AccessControl;
using System.Security.Principal;

namespace Ixsato.Licence.Common.Licence
{
    public partial class TokenFile
    {
        /// <summary>
        /// Raises Changed with the origin and the token state now held.
        /// </summary>
        private void OnChanged(ChangeOrigin changeOrigin)
        {
            _Changed?.Invoke(this, new TokenChangedEventArgs(changeOrigin, _TokenState));
        }

        /// <summary>
        /// The file may be read and rewritten by every user of the machine, so the token is shared.
        /// </summary>
        private static FileSecurity InitializeDirectorySecurity(string filePath)
        {
            var security = new FileSecurity();
            security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Modify, AccessControlType.Allow));
            return security;
        }
    }
}

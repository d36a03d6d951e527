using System;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Ixsato.Licence.Common.Licence
{
    public partial class LicenceFile
    {
        /// <summary>
        /// Raises Changed after the licence was reloaded.
        /// </summary>
        private void OnChanged(ChangeOrigin changeOrigin)
        {
            _Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The file may be read and rewritten by every user of the machine, so the licence is shared.
        /// </summary>
        private static FileSecurity InitializeDirectorySecurity(string filePath)
        {
            var security = new FileSecurity();
            security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Modify, AccessControlType.Allow));
            return security;
        }
    }
}

namespace Ixsato.LicenseLT.UI
{
    /// <summary>
    /// View model of the login window: the user name (taken from the token file), whether the
    /// window was closed, and the message for the user.
    /// </summary>
    public class AuthenticationVM
    {
        public AuthenticationVM(ILicenseManagerLT licenseManager)
        {
            Username = licenseManager.GetUserName();
        }

        public string Username { get; set; }

        public bool Close { get; set; }

        public LicenseInfo.Message Message { get; set; }
    }
}

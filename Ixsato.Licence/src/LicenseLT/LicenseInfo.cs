namespace Ixsato.LicenseLT
{
    /// <summary>
    /// State of the licence held by LicenseManagerBase. The default value has the type None, which
    /// counts as not licensed.
    /// </summary>
    public struct LicenseInfo
    {
        public Type LicenseInfoType { get; }

        /// <summary>
        /// Licence states. ValidateLicenseFileInternal lists those that mean not licensed; any other
        /// counts as licensed.
        /// </summary>
        public enum Type
        {
            None,
            UserDenied,
            LicenseExpired,
            ModelAccessDenied,
            AccessDeniedForThisCurrency,
            AccessDeniedForThisCountry,
            OfflineExpirationDateIsNotSet,
            OfflineExpirationDateIsNearlyReached,
            OfflineExpirationDateIsAlreadyReached,
            OfflineIsNotAllowed,
            HardwarekeyMismatch,
            WaitListFull,
            WaitListMember,
            IpAddressBlacklisted,
            OtpCodeRequired,
            OtpCodeInvalid,
            Valid,
        }

        /// <summary>
        /// A text for the user, shown as an error or a warning.
        /// </summary>
        public class Message
        {
            public Message(string text, TemplateType template = TemplateType.Error)
            {
                Text = text;
                Template = template;
            }

            public string Text { get; }
            public TemplateType Template { get; }

            public enum TemplateType
            {
                Error,
                Warning,
            }
        }
    }
}

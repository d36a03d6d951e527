/*
 * Request model that holds the old and new password for a password change; it only stores the two
 * strings and does not validate them.
 */
namespace Ixsato.Licence.Services.Models
{
    public class ChangePassword
    {
        /// <summary>
        /// Get or sets the old password
        /// </summary>
        public string OldPassword
        {
            get; set;
        }

        /// <summary>
        /// Get or sets the new password
        /// </summary>
        public string NewPassword
        {
            get; set;
        }
    }
}

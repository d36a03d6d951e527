namespace Ixsato.Licence.Services.Models
{
    /// <summary>
    /// Credentials sent to log in or to ask for a trial licence.
    /// </summary>
    public class Authenticate
    {
        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the application the session is for.
        /// </summary>
        public int ApplicationId { get; set; }
    }
}

namespace Ixsato.Licence.Services.Models
{
    /// <summary>
    /// Proof of a session on the licence server, returned by a successful login and sent with
    /// every later request.
    /// </summary>
    public class Token
    {
        /// <summary>
        /// Gets or sets the name of the user the session belongs to.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the token value issued by the server.
        /// </summary>
        public string Value { get; set; }
    }
}

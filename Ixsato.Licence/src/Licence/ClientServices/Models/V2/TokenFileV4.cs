namespace Ixsato.Licence.ClientServices.Models.V2
{
    /// <summary>
    /// Content of the token file: the signed-in user and the session token.
    /// </summary>
    public class TokenFileV4
    {
        public string username { get; set; }

        public string token { get; set; }
    }
}

namespace Ixsato.LicenseLT
{
    /// <summary>
    /// The licence manager as the login view sees it.
    /// </summary>
    public interface ILicenseManagerLT
    {
        /// <summary>
        /// Name of the user in the token file, or an empty string.
        /// </summary>
        string GetUserName();
    }

    /// <summary>
    /// Handler of LicenseManagerBase.OnValidateLicenseFinished.
    /// </summary>
    public delegate void OnValidateLicenseFinishedHandler(object sender, LicenseManagerBase.OnValidateLicenseFinishedHandlerArgs args);

    /// <summary>
    /// The licence server answered 400: for a licence request, the user has no active licence.
    /// </summary>
    public class BadRequestException : Ixsato.Licence.ClientServices.REST.Common.ServerException
    {
        public BadRequestException(string message)
            : base(System.Net.HttpStatusCode.BadRequest, message)
        {
        }
    }
}

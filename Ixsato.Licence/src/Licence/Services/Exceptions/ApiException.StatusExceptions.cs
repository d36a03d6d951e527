namespace Ixsato.Licence.Services.Exceptions
{
    public abstract partial class ApiException
    {
        /// <summary>
        /// Builds the exception from the error payload of the licence service.
        /// </summary>
        protected ApiException(ApiResponseException response)
            : base(response.Message)
        {
            m_response = response;
            m_statusCode = response.StatusCode;
            mexceptionType = response.Type;
            m_datas = response.Datas;
        }
    }

    public partial class ApiBadRequestException
    {
        public ApiBadRequestException(ApiResponseException response)
            : base(response)
        {
        }
    }

    public partial class ApiInternalServerErrorException
    {
        public ApiInternalServerErrorException(ApiResponseException response)
            : base(response)
        {
        }
    }

    /// <summary>
    /// Error of a client service, identified by a code (1404: no active licence).
    /// </summary>
    public class ClientServiceException : System.Exception
    {
        public int ErrorCode { get; }
    }
}

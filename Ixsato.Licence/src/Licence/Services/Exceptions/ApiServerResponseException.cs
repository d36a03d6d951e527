/*
 * Plain data holders for an error envelope: ApiServerResponseException wraps one
 * ApiServerErrorException that carries a code, a message and inner-error text, all as strings.
 */
namespace Ixsato.Licence.Services.Exceptions
{
    public class ApiServerResponseException
    {
        /// <summary>
        /// Null until it is set; the setter also accepts null.
        /// </summary>
        private ApiServerErrorException errorField;

        /// <summary>
        ///Remarks:
        /// Required
        /// </summary>
        public ApiServerErrorException Error { get => errorField; set => errorField = value; }

    }

    public class ApiServerErrorException
    {
        private string _Code;
        private string _Message;
        private string _InnerError;

        public string Code { get => _Code; set => _Code = value; }

        public string Message { get => _Message; set => _Message = value; }

        public string InnerError { get => _InnerError; set => _InnerError = value; }
    }
}

/*
 * Error payload carried by every ApiException: an HTTP status, an ExceptionType, an optional
 * message and an optional Datas dictionary, all held in plain settable properties.
 */
using Ixsato.Licence.Services.Core.Helpers;
using System;
using System.Collections.Generic;
using System.Net;


namespace Ixsato.Licence.Services.Exceptions
{
    /// <summary>
    /// Classe de réponse lors d'une erreur des API
    /// </summary>
    public class ApiResponseException
    {
        private string _Message;
        private HttpStatusCode _StatusCode;
        private ExceptionType _Type;
        /// <summary>
        /// Stays null unless a factory fills it, which only the cases with details do.
        /// </summary>
        private Dictionary<string, object> _Datas;

        /// <summary>
        /// Message d'erreur
        /// </summary>
        public string Message { get => _Message; set => _Message = value; }

        /// <summary>
        /// type d'erreur HTTP
        /// </summary>
        public HttpStatusCode StatusCode { get => _StatusCode; set => _StatusCode = value; }

        /// <summary>
        /// Type d'erreur comfort
        /// </summary>
        public ExceptionType Type { get => _Type; set => _Type = value; }

        /// <summary>
        /// Datas d'erreur comfort
        /// </summary>
        public Dictionary<string, object> Datas { get => _Datas; set => _Datas = value; }
        
        /// <summary>
        /// Generation
        /// </summary>
        public static ApiResponseException FromException(Exception ex)
        {
            // Any exception becomes a 500 with the default internal type. Only its Message is
            // copied; the stack trace and inner exceptions are dropped and no Datas is set.
            return new ApiResponseException()
            {
                Message = ex.Message,
                StatusCode = HttpStatusCode.InternalServerError,
                Type = ExceptionType.InternalServerErrorException_Default,
            };
        }
    }
}

/*
 * Builds the HTTP 500 exceptions with the same pairing as the bad-request class: private
 * underscore methods registered with ExceptionFactory accept an existing payload, and public
 * methods build a new one.
 */
using Ixsato.Licence.Database.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Ixsato.Licence.Services.Exceptions
{
    public partial class ApiInternalServerErrorException : ApiException
    {
        [ExceptionFactory(ExceptionType.InternalServerErrorException_Default)]
        private static ApiInternalServerErrorException _Default(ApiResponseException r)
        {
            return new ApiInternalServerErrorException(r);
        }
        /// <summary>
        /// message is optional; if it is left out, the payload's Message stays null.
        /// </summary>
        public static ApiInternalServerErrorException Default(string message = null)
        {
            return new ApiInternalServerErrorException(
                new ApiResponseException()
                {
                    Message = message,
                    StatusCode = System.Net.HttpStatusCode.InternalServerError,
                    Type = ExceptionType.InternalServerErrorException_Default
                }
            );
        }


        [ExceptionFactory(ExceptionType.InternalServerErrorException_MethodError)]
        private static ApiInternalServerErrorException _MethodError(ApiResponseException r)
        {
            return new ApiInternalServerErrorException(r);
        }

        /// <summary>
        /// Records free-text details and, through CallerMemberName, the calling member's name. For
        /// example, MethodError("db timeout") inside Save gives Datas {description: db timeout,
        /// methodName: Save}, and Message stays null.
        /// </summary>
        public static ApiInternalServerErrorException MethodError(string description, [CallerMemberName] string methodName = null)
        {
            return new ApiInternalServerErrorException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.InternalServerError,
                        Type = ExceptionType.InternalServerErrorException_MethodError,
                        Datas = new Dictionary<string, object>
                        {
                            { nameof(description), description },
                            { nameof(methodName), methodName }
                        }
                    });

        }
    }
}

/*
 * Builds the HTTP 400 bad-request exceptions. Each case wraps an ApiResponseException payload
 * holding the status code, an ExceptionType and, for some cases, a Datas dictionary of details,
 * and the ExceptionFactory attribute links each ExceptionType to a static method. Cases with
 * details come in pairs: a private underscore method takes an existing payload unchanged, matching
 * the one-argument call that ApiException.FromResponse makes, and a public method builds a new
 * payload from arguments. Cases without details are single parameterless public methods.
 */
using Ixsato.Licence.Database.Enums;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Ixsato.Licence.Services.Exceptions
{
    public partial class ApiBadRequestException : ApiException
    {
        /// <summary>
        /// Registered for the default bad-request type. It accepts any payload as it is, including
        /// the one UnsupportedApiVersion builds, which uses the same type.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_Default)]
        private static ApiBadRequestException _Default(ApiResponseException r)
        {
            return new ApiBadRequestException(r);
        }

        /// <summary>
        /// Rebuilds the invalid-argument case from a received payload; the Datas already in r are
        /// kept as they are, so paramName and methodName survive the round trip.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_ArgumentInvalid)]
        private static ApiBadRequestException _ArgumentInvalid(ApiResponseException r)
        {
            return new ApiBadRequestException(r);
        }
        /// <summary>
        /// Unless methodName is passed explicitly, the compiler fills it with the calling member's
        /// name, and nameof makes the keys the literal strings paramName and methodName. For
        /// example, ArgumentInvalid("email") called inside a member named UpdateUser gives Datas
        /// {paramName: email, methodName: UpdateUser}.
        /// </summary>
        public static ApiBadRequestException ArgumentInvalid(string paramName, [CallerMemberName] string methodName = null)
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_ArgumentInvalid,
                        Datas = new Dictionary<string, object>
                        {
                            { nameof(paramName), paramName },
                            { nameof(methodName), methodName }
                        }
                    });

        }
        /// <summary>
        /// The payload-taking partner of ArgumentNull, registered under the argument-null type.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_ArgumentNull)]
        private static ApiBadRequestException _ArgumentNull(ApiResponseException r)
        {
            return new ApiBadRequestException(r);
        }
        /// <summary>
        /// Uses the same Datas layout as ArgumentInvalid and differs only in Type, so a client can
        /// tell a missing argument from an invalid one only by Type.
        /// </summary>
        public static ApiBadRequestException ArgumentNull(string paramName, [CallerMemberName] string methodName = null)
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_ArgumentNull,
                        Datas = new Dictionary<string, object>
                        {
                            { nameof(paramName), paramName },
                            { nameof(methodName), methodName }
                        }
                    });

        }

        /// <summary>
        /// Cases without details never set Datas or Message, so both stay null in the payload and
        /// consumers must not assume a dictionary is there.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_BorrowLicenceDate)]
        public static ApiBadRequestException BorrowLicenceDate()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_BorrowLicenceDate
                    });

        }

        /// <summary>
        /// Differs from BorrowSharedLicenceIsOutTokenExpiration only in Type, so the two borrow
        /// refusals can be told apart only by that value.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_BorrowSharedLicenceIsOutOrderExpiration)]
        public static ApiBadRequestException BorrowSharedLicenceIsOutOrderExpiration()
        {
            return new ApiBadRequestException(
                new ApiResponseException()
                {
                    StatusCode = System.Net.HttpStatusCode.BadRequest,
                    Type = ExceptionType.BadRequestException_BorrowSharedLicenceIsOutOrderExpiration
                });

        }

        /// <summary>
        /// Status 400 like every other case here; the attribute links its type to this
        /// parameterless method.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_BorrowSharedLicenceIsOutTokenExpiration)]
        public static ApiBadRequestException BorrowSharedLicenceIsOutTokenExpiration()
        {
            return new ApiBadRequestException(
                new ApiResponseException()
                {
                    StatusCode = System.Net.HttpStatusCode.BadRequest,
                    Type = ExceptionType.BadRequestException_BorrowSharedLicenceIsOutTokenExpiration
                });

        }
        
        /// <summary>
        /// Carries only the status and type; no detail about the account goes into the payload.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_InvalidAccount)]
        public static ApiBadRequestException InvalidAccount()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_InvalidAccount
                    });

        }

        /// <summary>
        /// Each call returns a new instance, so two throws never share a payload object.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_InvalidApiKey)]
        public static ApiBadRequestException InvalidApiKey()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_InvalidApiKey
                    });

        }

        /// <summary>
        /// Has its own type rather than reusing InvalidApiKey, so the two cases reach the client as
        /// different ExceptionType values.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_ApiKeyHardwareIdRequired)]
        public static ApiBadRequestException ApiKeyHardwareIdRequired()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_ApiKeyHardwareIdRequired
                    });

        }

        /// <summary>
        /// The payload-taking partner of InvalidEmail.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_InvalidEmail)]
        private static ApiBadRequestException _InvalidEmail(ApiResponseException r)
        {
            return new ApiBadRequestException(r);
        }
        /// <summary>
        /// Stores the rejected address under the key email so it goes back to the client in Datas;
        /// a null email is stored as a null entry.
        /// </summary>
        public static ApiBadRequestException InvalidEmail(string email)
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_InvalidEmail,
                        Datas = new Dictionary<string, object>
                        {
                            { nameof(email), email }
                        }
                    });

        }

        /// <summary>
        /// No Datas, so the rejected code is not sent back.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_InvalidLanguageCode)]
        public static ApiBadRequestException InvalidLanguageCode()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_InvalidLanguageCode
                    });

        }

        /// <summary>
        /// Carries no licence identifier; only Type tells the client what was rejected.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_InvalidLicence)]
        public static ApiBadRequestException InvalidLicence()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_InvalidLicence
                    });

        }

        /// <summary>
        /// Distinct from InvalidPasswordCondition below; each maps to its own ExceptionType.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_InvalidPassword)]
        public static ApiBadRequestException InvalidPassword()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_InvalidPassword
                    });

        }

        /// <summary>
        /// Neither this case nor InvalidPassword puts any password in the payload.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_InvalidPasswordCondition)]
        public static ApiBadRequestException InvalidPasswordCondition()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_InvalidPasswordCondition
                    });

        }

        /// <summary>
        /// Reported with status 400 rather than a conflict status; every duplicate case in this
        /// class, such as UserAlreadyExist and SubGroupAlreadyExist, uses that same status.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_PackageApplicationLinkAlreadyExist)]
        public static ApiBadRequestException PackageApplicationLinkAlreadyExist()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_PackageApplicationLinkAlreadyExist
                    });

        }

        /// <summary>
        /// The payload-taking partner of PackageNotAcceptLicenceType; a received payload keeps
        /// whatever licenceType value its Datas holds.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_PackageNotAcceptLicenceType)]
        private static ApiBadRequestException _PackageNotAcceptLicenceType(ApiResponseException r)
        {
            return new ApiBadRequestException(r);
        }
        /// <summary>
        /// The enum value is boxed into Datas under the key licenceType, so how the client sees it
        /// depends on how the payload is serialized.
        /// </summary>
        public static ApiBadRequestException PackageNotAcceptLicenceType(LicenceType licenceType)
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_PackageNotAcceptLicenceType,
                        Datas = new Dictionary<string, object>
                        {
                            { nameof(licenceType), licenceType }
                        }
                    });

        }
        
        /// <summary>
        /// Parameterless, so the duplicate user is not named in the payload.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_UserAlreadyExist)]
        public static ApiBadRequestException UserAlreadyExist()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_UserAlreadyExist
                    });

        }

        /// <summary>
        /// Like the borrow cases, the payload holds no dates; only Type marks the order date as
        /// rejected.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_InvalidOrderDate)]
        public static ApiBadRequestException InvalidOrderDate()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_InvalidOrderDate
                    });

        }

        [ExceptionFactory(ExceptionType.BadRequestException_InvalidSubGroup)]
        public static ApiBadRequestException InvalidSubGroup()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_InvalidSubGroup
                    });
        }

        /// <summary>
        /// SubGroupAlreadyExist and SubUserAlreadyExist have the same shape: status 400, their own
        /// Type, and no Datas.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_SubGroupAlreadyExist)]
        public static ApiBadRequestException SubGroupAlreadyExist()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_SubGroupAlreadyExist
                    });
        }

        [ExceptionFactory(ExceptionType.BadRequestException_SubUserAlreadyExist)]
        public static ApiBadRequestException SubUserAlreadyExist()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_SubUserAlreadyExist
                    });
        }

        /// <summary>
        /// The method name leaves out the GDPR part that its ExceptionType member contains, so
        /// search by the enum value to find where it is raised.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_userAgreement_GDPR_NotAccepted)]
        public static ApiBadRequestException UserAgreementNotAccepted()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_userAgreement_GDPR_NotAccepted
                    });
        }

        /// <summary>
        /// Returned as 400 rather than 401 or 403, so a client must read Type to recognise an
        /// access-rights refusal.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_InvalidRightAccess)]
        public static ApiBadRequestException InvalidRightAccess()
        {
            return new ApiBadRequestException(
                    new ApiResponseException()
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Type = ExceptionType.BadRequestException_InvalidRightAccess
                    });
        }

        /// <summary>
        /// The only case here without an ExceptionFactory attribute. It carries HTTP 501
        /// NotImplemented and a fixed message but reuses the default bad-request type, so its Type
        /// alone cannot distinguish it from other default bad requests.
        /// </summary>
        public static ApiBadRequestException UnsupportedApiVersion()
        {
            return new ApiBadRequestException(
                new ApiResponseException()
                {
                    Message = $"Version API not supported",
                    StatusCode = System.Net.HttpStatusCode.NotImplemented,
                    Type = ExceptionType.BadRequestException_Default
                }
            );
        }
    }
}

/*
 * The members after the first take implicit values in declaration order, from 1 up to 45, so
 * inserting, removing or reordering one changes the number of every member after it. Each name is
 * an exception kind, an underscore and a case, and renaming one changes the key its text is found
 * under.
 */
namespace Ixsato.Licence.Services.Exceptions
{
    /// <summary>
    /// Kind of error the licence service reports (ApiResponseException.Type); the names are the
    /// keys of the ApiExceptions texts. The value 0 is the default, used for every kind that has
    /// no factory of its own.
    /// </summary>
    public enum ExceptionType
    {
        /// <summary>
        /// Explicitly 0, so this is also default(ExceptionType): an unset field reads as
        /// InternalServerErrorException_Default.
        /// </summary>
        [DefaultExceptionType(0)]
        InternalServerErrorException_Default = 0,
        BadRequestException_ApiKeyHardwareIdRequired,
        BadRequestException_ArgumentInvalid,
        BadRequestException_ArgumentNull,
        BadRequestException_BorrowLicenceDate,
        BadRequestException_BorrowSharedLicenceIsOutOrderExpiration,
        BadRequestException_BorrowSharedLicenceIsOutTokenExpiration,
        /// <summary>
        /// Value 7: BadRequestException_ApiKeyHardwareIdRequired is 1 and each line adds one.
        /// </summary>
        BadRequestException_Default,
        BadRequestException_InvalidAccount,
        BadRequestException_InvalidApiKey,
        BadRequestException_InvalidEmail,
        BadRequestException_InvalidLanguageCode,
        BadRequestException_InvalidLicence,
        BadRequestException_InvalidOrderDate,
        BadRequestException_InvalidPassword,
        BadRequestException_InvalidPasswordCondition,
        BadRequestException_InvalidRightAccess,
        BadRequestException_InvalidSubGroup,
        BadRequestException_PackageApplicationLinkAlreadyExist,
        BadRequestException_PackageNotAcceptLicenceType,
        BadRequestException_SubGroupAlreadyExist,
        BadRequestException_SubUserAlreadyExist,
        BadRequestException_UnsupportedApiVersion,
        /// <summary>
        /// The lower-case "userAgreement" is part of the key and must stay as written.
        /// </summary>
        BadRequestException_userAgreement_GDPR_NotAccepted,
        BadRequestException_UserAlreadyExist,
        /// <summary>
        /// Value 25; it sits after the BadRequest cases, apart from its own default at 0.
        /// </summary>
        InternalServerErrorException_MethodError,
        NotFoundException_ActionExpired,
        NotFoundException_Default,
        NotFoundException_InvalidApiKeyName,
        NotFoundException_InvalidApplicationId,
        NotFoundException_InvalidGroupId,
        NotFoundException_InvalidHardwareId,
        NotFoundException_InvalidOrderId,
        NotFoundException_InvalidOrganizationId,
        NotFoundException_InvalidPackageId,
        NotFoundException_InvalidUserId,
        NotFoundException_LicenceExpired,
        NotFoundException_NoLicence,
        NotFoundException_PackageApplicationLink,
        UnauthorizedException_AllLicenceAreUsed,
        UnauthorizedException_CredentialsError,
        /// <summary>
        /// Value 41; UnauthorizedException_OrderLimitLicence ends the list at 45.
        /// </summary>
        UnauthorizedException_Default,
        UnauthorizedException_DeviceLimit,
        UnauthorizedException_InvalidConnectionType,
        UnauthorizedException_InvalidTargetUserRole,
        UnauthorizedException_OrderLimitLicence,
    }
}

using Ixsato.Licence.Database.Enums;
using System;

namespace Ixsato.Licence.Services.Models
{
    /// <summary>
    /// A user as the users endpoint returns it. Its fields are not read here.
    /// </summary>
    public class UserInfo
    {
    }

    /// <summary>
    /// A user to be created by the users endpoint.
    /// </summary>
    public class CreateUserInfo
    {
    }

    /// <summary>
    /// Filter for api/orders/GetAsync; null members are left unset.
    /// </summary>
    public class OrderGetAll
    {
        public Token Token { get; set; }
        public int[] Ids { get; set; }
        public string[] UserIds { get; set; }
        public int[] PackageIds { get; set; }
        public bool? IncludePackage { get; set; }
        public bool? IncludeApplications { get; set; }
        public bool? IncludeManager { get; set; }
        public bool? IncludeLicences { get; set; }
        public bool? IncludeLicencesUser { get; set; }
        public bool? IncludeFeatureCodes { get; set; }
        public int? Skip { get; set; }
        public int? Take { get; set; }
    }

    /// <summary>
    /// Filter for api/licences/GetAsync and GetAccessibleLicenceTypeAsync; null members are left unset.
    /// </summary>
    public class LicenceGetAll
    {
        public Token Token { get; set; }
        public int[] Ids { get; set; }
        public int[] OrderIds { get; set; }
        public string[] UserIds { get; set; }
        public string[] HardwareIds { get; set; }
        public bool? IncludeOrder { get; set; }
        public bool? IncludeUser { get; set; }
        public bool? IncludePackage { get; set; }
        public int? Skip { get; set; }
        public int? Take { get; set; }
        public int ApplicationId { get; set; }
    }

    /// <summary>
    /// Asks for the licence token of an application, or releases its shared seat.
    /// </summary>
    public class LicenceGetToken
    {
        public Token Token { get; set; }
        public int ApplicationId { get; set; }
        public LicenceType LicenceType { get; set; }
    }

    /// <summary>
    /// Borrows a shared seat until the given date.
    /// </summary>
    public class SharedLicenceConsume
    {
        public Token Token { get; set; }
        public LicenceType LicenceType { get; set; }
        public int ApplicationId { get; set; }
        public DateTime ExpiredDateBorrowShareLicence { get; set; }
    }

    /// <summary>
    /// Creates a licence bound to a hardware id within an order.
    /// </summary>
    public class LicenceCreate
    {
        public Token Token { get; set; }
        public int OrderId { get; set; }
        public string HardwareId { get; set; }
        public string HardwareName { get; set; }
    }
}

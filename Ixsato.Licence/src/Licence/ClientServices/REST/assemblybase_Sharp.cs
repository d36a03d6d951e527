using System;
using System.Runtime.CompilerServices;

namespace Ixsato.Licence.ClientServices.REST
{
    // Summary:
    //     Clientbase with righttype
    public abstract class RightClientBase<TRightEnum> : Ixsato.Licence.ClientServices.REST.Common.ClientBase
    {
    }
}
namespace Ixsato.Licence.ClientServices.REST.Licences
{
    // Summary:
    //     Api for licences
    [Ixsato.Licence.ClientServices.REST.Common.ApiVersion("2.0")]
    internal class LicenceClient : Ixsato.Licence.ClientServices.REST.Common.ClientBase
    {
        // Summary:
        //     Gets the licences
        //
        // Parameters:
        //   ids:
        //     Filter licences by ids
        //
        //   orderIds:
        //     Filter licences by orderIds
        //
        //   userIds:
        //     Filter by userIds
        //
        //   hardwareIds:
        //     Filter by hardware id
        //
        //   includeOrder:
        //     Include order property
        //
        //   includeUser:
        //     Include user property
        //
        //   includePackage:
        //     Include package property
        //
        //   skip:
        //     Skip results
        //
        //   take:
        //     Take results
        //
        // Returns:
        //     All licences
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Ixsato.Licence.Database.Models.Licence[] GetLicences(Ixsato.Licence.Services.Models.Token token, int[] ids = null, int[] orderIds = null, string[] userIds = null, string[] hardwareIds = null, bool? includeOrder = null, bool? includeUser = null, bool? includePackage = null, int? skip = null, int? take = null)
        {
            return null;
        }

        // Summary:
        //     Gets the licences
        //
        // Parameters:
        //   ids:
        //     Filter licences by ids
        //
        //   orderIds:
        //     Filter licences by orderIds
        //
        //   userIds:
        //     Filter by userIds
        //
        //   hardwareIds:
        //     Filter by hardware id
        //
        //   includeOrder:
        //     Include order property
        //
        //   includeUser:
        //     Include user property
        //
        //   includePackage:
        //     Include package property
        //
        //   skip:
        //     Skip results
        //
        //   take:
        //     Take results
        //
        // Returns:
        //     All licences
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Ixsato.Licence.Database.Models.Licence[]> GetLicencesAsync(Ixsato.Licence.Services.Models.Token token, int[] ids = null, int[] orderIds = null, string[] userIds = null, string[] hardwareIds = null, bool? includeOrder = null, bool? includeUser = null, bool? includePackage = null, int? skip = null, int? take = null)
        {
            return null;
        }

        // Summary:
        //     Create new licence with a new order
        //
        // Parameters:
        //   appId:
        //     Application Id
        //
        //   licenceType:
        //     Dongle/Activation/...
        //
        // Returns:
        //     Licence key
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<byte[]> CreateLicenceAsync(Ixsato.Licence.Services.Models.Token token, int appId, Ixsato.Licence.Database.Enums.LicenceType licenceType)
        {
            return null;
        }

        // Summary:
        //     Create new activation based on order
        //
        // Parameters:
        //   orderId:
        //     Order Id
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Ixsato.Licence.Database.Models.Licence> CreateActivationAsync(Ixsato.Licence.Services.Models.Token token, int orderId, string hardwareId, string hardwareName)
        {
            return null;
        }

        // Summary:
        //     Return posible licence types
        //
        // Parameters:
        //   appId:
        //     Application Id
        //
        // Returns:
        //     List of licence types
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Ixsato.Licence.Database.Enums.LicenceType[]> GetLicenceTypesAsync(Ixsato.Licence.Services.Models.Token token, int appId)
        {
            return null;
        }

        // Summary:
        //     Change the expired date from a dongle licence
        //
        // Parameters:
        //   appId:
        //     Application Id
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task ChangeDongleExpiredDateAsync(Ixsato.Licence.Services.Models.Token token, int appId, System.DateTime expiredDateBorrowShareLicence)
        {
            return null;
        }

        // Summary:
        //     Confirm the change of a dongle licence code. This must be called before the
        //     licence is used.
        //
        // Parameters:
        //   appId:
        //     Application Id
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task ConfirmDongleCodeChangeAsync(Ixsato.Licence.Services.Models.Token token, int appId)
        {
            return null;
        }
    }
}
namespace Ixsato.Licence.ClientServices.REST.Orders
{
    // Summary:
    //     Api for orders
    [Ixsato.Licence.ClientServices.REST.Common.ApiVersion("2.0")]
    internal class OrderClient : Ixsato.Licence.ClientServices.REST.Common.ClientBase
    {
        // Summary:
        //     Gets the orders from the current account/user
        //
        // Parameters:
        //   ids:
        //     Filter by ids
        //
        //   userIds:
        //     Filter orders by userIds, if null, current user will be used
        //
        //   packageIds:
        //     Filter by packageIds
        //
        //   includePackage:
        //     Include package property
        //
        //   includeApplications:
        //     Include applications property
        //
        //   includeManager:
        //     Include manager property
        //
        //   includeLicences:
        //     Include licences property
        //
        //   includeLicencesUser:
        //     Include user property within licence
        //
        //   includeFeaturesCodes:
        //     Include featuresCodes property
        //
        //   skip:
        //     Skip results
        //
        //   take:
        //     Take results
        //
        // Returns:
        //     All Orders
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Ixsato.Licence.Database.Models.Order[] GetOrders(Ixsato.Licence.Services.Models.Token token, int[] ids = null, string[] userIds = null, int[] packageIds = null, bool? includePackage = null, bool? includeApplications = null, bool? includeManager = null, bool? includeLicences = null, bool? includeLicencesUser = null, bool? includeFeaturesCodes = null, int? skip = null, int? take = null)
        {
            return null;
        }

        // Summary:
        //     Gets the orders from the current account/user
        //
        // Parameters:
        //   ids:
        //     Filter by ids
        //
        //   userIds:
        //     Filter orders by userIds, if null, current user will be used
        //
        //   packageIds:
        //     Filter by packageIds
        //
        //   includePackage:
        //     Include package property
        //
        //   includeApplications:
        //     Include applications property
        //
        //   includeManager:
        //     Include manager property
        //
        //   includeLicences:
        //     Include licences property
        //
        //   includeLicencesUser:
        //     Include user property within licence
        //
        //   includeFeaturesCodes:
        //     Include featuresCodes property
        //
        //   skip:
        //     Skip results
        //
        //   take:
        //     Take results
        //
        // Returns:
        //     All Orders
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Ixsato.Licence.Database.Models.Order[]> GetOrdersAsync(Ixsato.Licence.Services.Models.Token token, int[] ids = null, string[] userIds = null, int[] packageIds = null, bool? includePackage = null, bool? includeApplications = null, bool? includeManager = null, bool? includeLicences = null, bool? includeLicencesUser = null, bool? includeFeaturesCodes = null, int? skip = null, int? take = null)
        {
            return null;
        }
    }
}
namespace Ixsato.Licence.ClientServices.REST.Users
{
    /// <summary>
    /// UserClient derives from ClientBase through RightClientBase&lt;RightType&gt;, so
    /// GetVersion&lt;UserClient&gt;() meets the ClientBase constraint just like the direct
    /// subclasses.
    /// </summary>
    [Ixsato.Licence.ClientServices.REST.Common.ApiVersion("2.0")]
    internal class UserClient : Ixsato.Licence.ClientServices.REST.RightClientBase<Ixsato.Licence.Database.Enums.RightType>
    {
        // Summary:
        //     Create users
        //
        // Parameters:
        //   userInfos:
        //     List of users to create
        //
        // Returns:
        //     List with created users
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Ixsato.Licence.Services.Models.UserInfo[]> CreateUsersAsync(Ixsato.Licence.Services.Models.CreateUserInfo[] userInfos)
        {
            return null;
        }
    }
}
namespace Ixsato.Licence.ClientServices.REST.Common
{
    /// <summary>
    /// Root type for every REST client here. GetVersion&lt;T&gt; accepts only subtypes of it, so a
    /// client that does not derive from this class cannot be looked up that way.
    /// </summary>
    public abstract partial class ClientBase
    {
    }
}
namespace Ixsato.Licence.ClientServices.REST.Common
{
    // Summary:
    //     Helper functions related to datetime
    public static class DateTimeHelper
    {
        // Summary:
        //     Converts datetimes to ISO 8601 compatible
        //
        // Parameters:
        //   datetime:
        //     Datetime to covert
        //
        // Returns:
        //     Return time as string
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DateTimeToUTCString(System.DateTime datetime)
        {
            // Takes a System.DateTime by value. Its Kind (Utc, Local or Unspecified) is part of
            // the input that callers pass, for example the expiry date given to
            // ChangeDongleExpiredDateAsync.
            return null;
        }
    }
}
namespace Ixsato.Licence.ClientServices.REST.Common
{
    // Summary:
    //     Attribute to state api version of client
    [AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
    public sealed class ApiVersionAttribute : Attribute
    {
        /// <summary>
        /// Readonly, so it can only be assigned in the constructor. Each ApiVersion instance keeps
        /// one version for its whole lifetime.
        /// </summary>
        private readonly string version;

        /// <summary>
        /// Shared static instance with a getter only, so callers cannot replace it at run time.
        /// </summary>
        public static ApiVersionAttribute Default { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The where T : ClientBase constraint rejects non-client types at compile time. Use the
        /// Type overload when the client type is only known at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetVersion<T>() where T : ClientBase
        {
            return null;
        }

        /// <summary>
        /// Takes any Type, so the ClientBase check the generic overload gets from the compiler does
        /// not apply here. AllowMultiple=true means a class may carry several ApiVersion
        /// attributes, so this lookup can meet more than one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetVersion(Type clientType)
        {
            return null;
        }

        /// <summary>
        /// Read-only from outside. Its value is fixed when the attribute is built from the string
        /// given in [ApiVersion("...")].
        /// </summary>
        public string Version { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Attribute arguments must be compile-time constants, so the version is a literal string
        /// on the class, for example "2.0" on LicenceClient, OrderClient and UserClient.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ApiVersionAttribute(string version)
        {
        }
    }
}

namespace Ixsato.Licence.Database.Enums
{
    /// <summary>
    /// Kind of licence: a dongle, an activation bound to a hardware id, or a seat shared by the
    /// users of an order.
    /// </summary>
    public enum LicenceType
    {
        Dongle,
        Activation,
        Shared,
    }

    /// <summary>
    /// Rights that a package grants on its orders, data and Autodesk updates (see
    /// PackageRightTypeHelper for the groups).
    /// </summary>
    public enum PackageRightType
    {
        None,
        OrderCreate,
        OrderManage,
        ReadOnly,
        ReadWrite,
        AutodeskSelectAsFile,
        AutodeskSelectViaIncentiveImage,
        AutodeskSubscriptionAsDownload,
        AutodeskUpdateWithSerial,
    }

    /// <summary>
    /// Rights checked by the user endpoints.
    /// </summary>
    public enum RightType
    {
    }

    /// <summary>
    /// Roles of a user.
    /// </summary>
    public enum RoleType
    {
    }
}

namespace Ixsato.Licence.Database.Enums
{
    public static class PackageRightTypeHelper
    {
        /// <summary>
        /// Returns array values of order rights
        /// </summary>
        public static PackageRightType[] OrderRights()
        {
            // None is listed among the order rights, so an empty right counts as a valid member of
            // this group.
            return new[] { PackageRightType.None, PackageRightType.OrderCreate, PackageRightType.OrderManage };
        }
        /// <summary>
        /// Returns array values of update rights
        /// </summary>
        public static PackageRightType[] UpdateRights()
        {
            // Unlike the other groups, this one does not include None.
            return new[] { PackageRightType.AutodeskSelectAsFile, PackageRightType.AutodeskSelectViaIncentiveImage, PackageRightType.AutodeskSubscriptionAsDownload, PackageRightType.AutodeskUpdateWithSerial };
        }
        /// <summary>
        /// Returns array values of ReadWrite rights.
        /// </summary>
        public static PackageRightType[] ReadWriteRights()
        {
            // A new array is built on every call, so callers may change the result without
            // touching other callers.
            return new[] { PackageRightType.None, PackageRightType.ReadOnly, PackageRightType.ReadWrite };
        }
    }
}

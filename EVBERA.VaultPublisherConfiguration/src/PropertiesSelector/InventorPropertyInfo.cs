/*
 * Describes one property by name, set GUID and kind, with value equality based only on name and
 * set GUID, so lists and hash sets can match entries built by different providers.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;

namespace EVBERA.VaultPublisherConfiguration.PropertiesSelector
{
    public class InventorPropertyInfo : IEquatable<InventorPropertyInfo>
    {
        string propertyDisplayName;

        public string PropertyName { get; set; }

        public string PropertyDisplayName
        {
            // Falls back to PropertyName only when no display name was set or null was assigned;
            // an empty string is returned as is.
            get { return propertyDisplayName ?? PropertyName; }
            set { propertyDisplayName = value; }
        }

        public BomPropertyType BomPropertyType { get; set; }

        public string PropertySetGuid { get; set; }

        public bool Equals(InventorPropertyInfo other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return PropertyName == other.PropertyName && PropertySetGuid == other.PropertySetGuid;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type check, so a subclass instance never equals a base instance through this
            // overload.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((InventorPropertyInfo)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the same two fields Equals compares, using 0 for a null, so equal
                // objects get equal hashes.
                return ((PropertyName != null) ? PropertyName.GetHashCode() : 0) * 397 ^ ((PropertySetGuid != null) ? PropertySetGuid.GetHashCode() : 0);
            }
        }
    }
}

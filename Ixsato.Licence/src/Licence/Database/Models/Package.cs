/*
 * Holds a package along with its applications and orders. Equality and hashing use ExternalId and
 * Name rather than Id.
 */
using Ixsato.Licence.Database.Enums;
using System;
using System.Collections.Generic;

namespace Ixsato.Licence.Database.Models
{
    public class Package : IServiceModel
    {
        public int Id { get; set; }
        public int ExternalId { get; set; }
        public string Name { get; set; }
        public string Link { get; set; }
        public LicenceType AcceptLicenceType { get; set; }
        public IList<Application> Applications { get; set; }
        public IList<Order> Orders { get; set; }

        public override bool Equals(object obj)
        {
            if (obj is Package package)
            {
                // Id, Link and the collections are ignored, so two rows with different Id but the
                // same ExternalId and Name compare equal.
                return package.ExternalId.Equals(ExternalId) && package.Name.Equals(Name);
            }
            return false;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The unchecked block lets ExternalId times 397 wrap rather than throw on
                // overflow, and a null Name contributes 0 to the hash.
                return (ExternalId * 397) ^ (Name != null ? Name.GetHashCode() : 0);
            }
        }
    }
}

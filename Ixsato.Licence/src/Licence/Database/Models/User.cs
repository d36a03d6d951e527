/*
 * Holds a user with roles, linked client and manager users, licences, trial licences and orders,
 * plus two ways to compare users. The model's own Equals and GetHashCode compare Id ordinally and
 * case-sensitively. UserComparer compares the same Id ignoring case under the invariant culture,
 * for collections or queries that take an IEqualityComparer.
 */
using Ixsato.Licence.Database.Enums;
using System;
using System.Collections.Generic;

namespace Ixsato.Licence.Database.Models
{
    public class User : IServiceModel
    {
        public string Id { get; set; }
        public string NormalizedEmail { get; set; }
        public string Email { get; set; }
        public string NormalizedUserName { get; set; }
        public string UserName { get; set; }
        public Language Language { get; set; }
        public IList<RoleType> Roles { get; set; }
        public IList<User> ClientUsers { get; set; }
        public IList<User> ManagerUsers { get; set; }
        public IList<Licence> Licences { get; set; }
        public IList<TrialLicence> TrialLicences { get; set; }
        public IList<Order> Orders { get; set; }

        public override bool Equals(object obj)
        {
            if (obj is User user)
            {
                return user.Id.Equals(Id);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return Id == null ? 0 : Id.GetHashCode();
        }
    }

    public class UserComparer : IEqualityComparer<User>
    {
        public bool Equals(User x, User y)
        {
            // string.Compare returns 0 when both ids are null, so two users with no Id count as
            // equal here.
            return string.Compare(x.Id, y.Id, StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        public int GetHashCode(User obj)
        {
            // Hashing with the same invariant case-insensitive comparer gives ids that differ only
            // in case the same hash, as Equals needs. A null user or a null Id hashes to 0.
            return obj?.Id == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(obj.Id);
        }
    }
}

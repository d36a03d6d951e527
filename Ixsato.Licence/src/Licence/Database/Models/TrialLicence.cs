/*
 * Holds a trial period for one hardware id and application. Two trials count as equal when both
 * the hardware id and the application id match.
 */
using System;

namespace Ixsato.Licence.Database.Models
{
    public class TrialLicence : IServiceModel
    {
        public int Id { get; set; }
        public DateTime DateBegin { get; set; }
        public DateTime DateEnd { get; set; }
        public string HardwareId { get; set; }
        public int ApplicationId { get; set; }
        public virtual Application Application { get; set; }

        public override bool Equals(object obj)
        {
            if (obj is TrialLicence tl)
            {
                // DateBegin, DateEnd and Id play no part, so two trials for the same machine and
                // application compare equal whatever their dates.
                return tl.HardwareId.Equals(HardwareId) && tl.ApplicationId.Equals(ApplicationId);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

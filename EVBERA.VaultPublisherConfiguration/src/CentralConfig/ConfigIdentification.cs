/*
 * Base identity for configuration items: the Id starts at 0, DisplayName starts empty, and the
 * item starts enabled. Clone copies these three fields memberwise.
 */
using System;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class ConfigIdentification : ICloneable
    {
        public ConfigIdentification()
        {
            Id = 0;
            DisplayName = string.Empty;
            Enable = true;
        }

        public int Id { get; set; }

        public string DisplayName { get; set; }

        public bool Enable { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }//end of class
}//end of namespace

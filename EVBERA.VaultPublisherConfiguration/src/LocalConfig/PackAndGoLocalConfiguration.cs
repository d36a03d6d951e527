/*
 * Holds pack-and-go settings as a list of per-entity association level configs; the constructor
 * starts the list empty, never null.
 */
using System.Collections.Generic;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.LocalConfig
{
    public class PackAndGoLocalConfiguration
    {
        public PackAndGoLocalConfiguration()
        {
            this.EntitiesAssociationsLevelsConfigs = new List<EntityAssociationsLevelsConfig>();
        }

        public List<EntityAssociationsLevelsConfig> EntitiesAssociationsLevelsConfigs { get; set; }
    }
}

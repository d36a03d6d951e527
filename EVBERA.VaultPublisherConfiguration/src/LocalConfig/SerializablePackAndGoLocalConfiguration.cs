/*
 * Defines the XML form of the pack-and-go settings: a wrapper list element holding one
 * entitiesAssociationsLevelsConfig item per entity, each storing entity class, parent and child
 * association levels and an attachment flag as attributes. The explicit attribute names, not the
 * property names, decide what is written, so properties can be renamed without changing stored
 * files.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.LocalConfig
{
    public class SerializableEntityAssociationsLevelsConfig
    {
        /// <summary>
        /// Values kept when an attribute is missing from the XML: class NA, parent one level, child
        /// all levels, flag false.
        /// </summary>
        public SerializableEntityAssociationsLevelsConfig()
        {
            this.EntitClassId = EntityClassIds.NA;
            this.PerentAssociationLevel = AssociationLevels.OneLevel;
            this.ChildAssociationLevel = AssociationLevels.AllLevels;
            this.OnlyNotPublisherAttachments = false;
        }

        [XmlAttribute("EntityClassId")]
        public EntityClassIds EntitClassId { get; set; }

        [XmlAttribute("PerentAssociationLevel")]
        public AssociationLevels PerentAssociationLevel { get; set; }

        [XmlAttribute("ChildAssociationLevel")]
        public AssociationLevels ChildAssociationLevel { get; set; }

        [XmlAttribute("OnlyNotPublisherAttachments")]
        public bool OnlyNotPublisherAttachments { get; set; }
    }

    public class SerializablePackAndGoLocalConfiguration
    {
        public SerializablePackAndGoLocalConfiguration()
        {
            this.entitiesAssociationsLevelsConfigs = new List<SerializableEntityAssociationsLevelsConfig>();
        }

        [XmlArray("EntitiesAssociationsLevelsConfigs")]
        [XmlArrayItem("entitiesAssociationsLevelsConfig")]
        public List<SerializableEntityAssociationsLevelsConfig> entitiesAssociationsLevelsConfigs { get; set; }
    }
}

/*
 * Defines the XML shape of the stored publisher configuration, for use with XmlSerializer.
 * XmlSerializer creates each object through its parameterless constructor and then sets only the
 * elements found in the XML. Because of that, the defaults set in these constructors remain for
 * any element missing from an older file. The lists start empty, so items read from the XML are
 * added to empty lists.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    /// <summary>
    /// The serialized document's root element is CSVaultPublisherConfig.
    /// </summary>
    [XmlRoot("CSVaultPublisherConfig")]
    public class SerializablePublisherConfig
    {
        public SerializablePublisherConfig()
        {
            // The versions are stamped from PublisherConfigurationCore when the object is created.
            // When a file is read, values found in that file overwrite them.
            this.ConfigVersion = PublisherConfigurationCore.CurrentConfigVersion;
            this.AssemblyVersion = PublisherConfigurationCore.GetAssemblyVersion;
            this.HistoryOfMigrationConfigs = new List<SerializableHistoryOfMigrationConfiguration>();
            this.GeneralConfig = new SerializableGeneralConfuration();
            this.EntityTypesConfigs = new List<SerializableEntityTypeConfiguration>();
            this.PackAndGoConfigs = new List<SerializablePackAndGoConfiguration>();
            this.PublishersJobsConfig = new SerializablePublishersJobsConfiguration();
            this.Behaviours = new SerializableBehavioursConfiguration();
        }

        #region Overall attributes

        [XmlElement("ConfigVersion")]
        public string ConfigVersion { get; set; }

        [XmlElement("AssemblyVersion")]
        public string AssemblyVersion { get; set; }

        [XmlElement("HistoryOfMigrationConfigs")]
        public List<SerializableHistoryOfMigrationConfiguration> HistoryOfMigrationConfigs { get; set; }

        #endregion

        #region Common settings

        [XmlElement("GeneralConfig")]
        public SerializableGeneralConfuration GeneralConfig { get; set; }

        /// <summary>
        /// XmlElement on a list writes each entry as a repeated EntityTypesConfig element directly
        /// under the root, with no wrapping element. The other lists marked the same way are
        /// written like this as well.
        /// </summary>
        [XmlElement("EntityTypesConfig")]
        public List<SerializableEntityTypeConfiguration> EntityTypesConfigs { get; set; }

        #endregion

        #region miscellaneous settings

        [XmlElement("PublishersJobsConfig")]
        public SerializablePublishersJobsConfiguration PublishersJobsConfig { get; set; }

        [XmlElement("PackAndGoRules")]
        public List<SerializablePackAndGoConfiguration> PackAndGoConfigs { get; set; }

        [XmlElement("BehavioursConfiguration")]
        public SerializableBehavioursConfiguration Behaviours { get; set; }

        #endregion
    }

    /// <summary>
    /// A record of one migration, stored as two attributes that default to empty strings.
    /// </summary>
    public class SerializableHistoryOfMigrationConfiguration
    {
        [XmlAttribute("Name")]
        public string Name { get; set; } = string.Empty;

        [XmlAttribute("MigratedTime")]
        public string MigratedTime { get; set; } = string.Empty;
    }

    #region Common settings

    /// <summary>
    /// The general options and their defaults: logging at Info level to the common publisher path,
    /// no applications killed, and the default language.
    /// </summary>
    public class SerializableGeneralConfuration
    {
        public SerializableGeneralConfuration()
        {
            this.LoggingLevel = TraceLevel.Info;
            this.LoggingPath = Services.LocalConfigurationLibrary.VaultPublisherCommonPath;
            this.KillAutoCadApplication = false;
            this.KillInventorApplication = false;
            this.KillOfficeApplications = false;
            this.SelectedLanguage = Enums.SupportedLanguages.ByDefautl;
        }

        [XmlElement("LoggingLevel")]
        public TraceLevel LoggingLevel { get; set; }

        [XmlElement("SelectedLanguage")]
        public Enums.SupportedLanguages SelectedLanguage { get; set; }

        [XmlElement("LoggingPath")]
        public string LoggingPath { get; set; }

        [XmlElement("KillAutoCadApplication")]
        public bool KillAutoCadApplication { get; set; }

        [XmlElement("KillInventorApplication")]
        public bool KillInventorApplication { get; set; }

        [XmlElement("KillOfficeApplications")]
        public bool KillOfficeApplications { get; set; }
    }

    #endregion
}

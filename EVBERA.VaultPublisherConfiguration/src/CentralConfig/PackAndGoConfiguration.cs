/*
 * Holds the settings of a pack-and-go package, built on top of ConfigIdentification. The
 * constructor sets defaults: an uncompressed package, original files excluded, not dirty, empty
 * association-level configs and a zip name stamped with the date. Clone builds a new instance that
 * gets its own clones of the output setting, the naming settings and each association-level
 * config.
 */
using System;
using System.Collections.Generic;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class PackAndGoConfiguration : ConfigIdentification, ICloneable
    {
        public PackAndGoConfiguration() : base()
        {
            ConfigurationType = Enums.ConfigurationTypes.NA;
            PublishingFileNameSettings = new Namings();
            PublishingOutSetting = new PublishingOutSettingConfiguration();
            PackAndGoPackageType = Enums.PackAndGoPackageTypes.UncompressedPackage;
            IncludeOriginalFiles = false;
            Dirty = false;
            EntitiesAssociationsLevelsConfigs = new List<EntityAssociationsLevelsConfig>();
            // The name is the local date at construction time in yyyy-MM-dd form, followed by a
            // space and the fixed text "PackAndGo Package.zip". Each instance is stamped when it
            // is created, not when the package is written.
            ZipFileName = $"{DateTime.Now.ToString("yyyy-MM-dd")} {"PackAndGo Package"}.zip";
        }

        public Enums.ConfigurationTypes ConfigurationType { get; set; }

        public PublishingOutSettingConfiguration PublishingOutSetting { get; set; }

        public Namings PublishingFileNameSettings { get; set; }

        public Enums.PackAndGoPackageTypes PackAndGoPackageType { get; set; }

        public bool IncludeOriginalFiles { get; set; }

        public bool Dirty { get; set; }

        public string ZipFileName { get; set; }

        public List<EntityAssociationsLevelsConfig> EntitiesAssociationsLevelsConfigs { get; set; }

        /// <summary>
        /// A null, empty or whitespace-only DisplayName all give an empty string.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrWhiteSpace(this.DisplayName))
                return this.DisplayName;

            return string.Empty;
        }

        /// <summary>
        /// Hides the base Clone with new. A call through an ICloneable reference reaches this
        /// method because the class lists ICloneable again, but a call through a
        /// ConfigIdentification reference runs the base memberwise Clone. Throws if
        /// PublishingOutSetting or PublishingFileNameSettings is null.
        /// </summary>
        public new object Clone()
        {
            var retval = new PackAndGoConfiguration
            {
                ConfigurationType = ConfigurationType,
                PublishingOutSetting = (PublishingOutSettingConfiguration)PublishingOutSetting.Clone(),
                PublishingFileNameSettings = (Namings)PublishingFileNameSettings.Clone(),
                PackAndGoPackageType = PackAndGoPackageType,
                IncludeOriginalFiles = IncludeOriginalFiles,
                Dirty = Dirty,
                ZipFileName = ZipFileName
            };
            // The new instance's list starts empty from its constructor, so each element is cloned
            // into it one by one rather than sharing the source list.
            EntitiesAssociationsLevelsConfigs.ForEach((l) => retval.EntitiesAssociationsLevelsConfigs.Add((EntityAssociationsLevelsConfig)l.Clone()));
            return retval;
        }
    }//end of class
}//end of namespace

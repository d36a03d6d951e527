using System;
using System.Collections.Generic;
using System.Diagnostics;

using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using EVBERA.VaultPublisherConfiguration.Services;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    /// <summary>
    /// Root class of the publisher configuration.
    /// </summary>
    public class PublisherConfig : ICloneable
    {
        public PublisherConfig()
        {
            // New configurations are stamped with the current config and assembly versions; loaded
            // older files keep their own values until migrated.
            this.ConfigVersion = PublisherConfigurationCore.CurrentConfigVersion;
            this.AssemblyVersion = PublisherConfigurationCore.GetAssemblyVersion;
            this.HistoryOfMigrationConfigs = new List<HistoryOfMigrationConfig>();
            this.General = new GeneralConfiguration();
            this.EntityTypesConfigs = new List<EntityTypeConfiguration>();
            this.PackAndGoConfigs = new List<PackAndGoConfiguration>();
            this.PublishersJobsConfig = new PublishersJobsConfiguration();
            this.Behaviours = new BehavioursConfiguration();
        }

        /// <summary>
        /// Delivers a clone of the configuration PublisherConfig.
        /// </summary>
        /// <returns>Cloned object</returns>
        public object Clone()
        {
            // MemberwiseClone is shallow: the lists and nested configuration objects stay shared
            // with the original, so editing them in the clone changes both.
            return MemberwiseClone();
        }

        /// <summary>
        /// Calculate the total number of customized configurations included by the user.
        /// </summary>
        public int GetNumberOfConfigurations
        {
            get
            {
                // The loop body is empty, so this count stays 0 regardless of how many entity
                // configurations exist.
                int numberOfConfigs = 0;
                foreach (EntityTypeConfiguration entityTypeConfig in this.EntityTypesConfigs)
                {
                    foreach (System.Reflection.PropertyInfo property in entityTypeConfig.GetType().GetProperties())
                    {
                    }
                }
                return numberOfConfigs;
            }
        }

        /// <summary>
        /// Get or Set the configuration version.
        /// </summary>
        public string ConfigVersion { get; set; }

        /// <summary>
        /// Get or set assembly version(s).
        /// </summary>
        public string AssemblyVersion { get; set; }

        // Get or Sets the info that keeps trace of the migrated configuration file and respective execution time.
        public List<HistoryOfMigrationConfig> HistoryOfMigrationConfigs { get; set; }

        /// <summary>
        /// Get or set general configuration settings.
        /// </summary>
        public GeneralConfiguration General { get; set; }

        /// <summary>
        /// Get or set entity type configurations.
        /// </summary>
        public List<EntityTypeConfiguration> EntityTypesConfigs { get; set; }

        /// <summary> 
        /// Get or sets configurations for the create/delete the Pack & Go files.
        /// </summary>
        public List<PackAndGoConfiguration> PackAndGoConfigs { get; set; }

        /// <summary>
        /// Get or set publisher job configurations.
        /// </summary>
        public PublishersJobsConfiguration PublishersJobsConfig { get; set; }

        /// <summary>
        /// Get or sets the configuration parameters that exert direction influence 
        /// in the execution process according to their activation states.
        /// </summary>
        public BehavioursConfiguration Behaviours { get; set; }
    }

    /// <summary>
    /// Configuration class that maps the item migrated file into memory with the migration date and time.
    /// </summary>
    public class HistoryOfMigrationConfig
    {
        public HistoryOfMigrationConfig(string name, DateTime migratedTime)
        {
            // Both values are stored as given, with no check on the name or the time.
            this.Name = name;
            this.MigratedTime = migratedTime;
        }

        /// <summary>
        /// Get or sets the info that identifies the name of the migrated configuration file.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Get or sets the info that identifies the time that the configuration was migrated. 
        /// </summary>
        public DateTime MigratedTime { get; set; }
    }

    // General publisher configuration settings
    public class GeneralConfiguration : ICloneable
    {
        public GeneralConfiguration()
        {
            // New settings log at Info level into the common publisher path, and no application is
            // terminated unless enabled.
            this.LoggingLevel = TraceLevel.Info;
            this.LoggingPath = LocalConfigurationLibrary.VaultPublisherCommonPath;
            this.KillAutoCadApplication = false;
            this.KillInventorApplication = false;
            this.KillOfficeApplications = false;
            this.SelectedLanguage = SupportedLanguages.ByDefautl;
        }

        /// <summary>
        /// Creates a clone of the object that is impersonating the configuration.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The copy is shallow, but every member here is a value type or an immutable string,
            // so the clone is independent of the original.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Get or sets the trace level for runtime logging.
        /// </summary>
        public TraceLevel LoggingLevel { get; set; }
        /// <summary>
        /// Path where the logging file should be written to
        /// </summary>
        public string LoggingPath { get; set; }
        /// <summary>
        /// Indication of whether or not the AutoCad application should be terminated from process in scope.
        /// </summary>
        public bool KillAutoCadApplication { get; set; }
        /// <summary>
        /// Indication of whether or not the Inventor application should be terminated from process in scope.
        /// </summary>
        public bool KillInventorApplication { get; set; }
        /// <summary>
        /// Indication of whether or not any Office application should be terminated from process in scope.
        /// </summary>
        public bool KillOfficeApplications { get; set; }
        /// <summary>
        /// Get or sets the selected language.
        /// </summary>
        public SupportedLanguages SelectedLanguage { get; set; }
    }

}

/*
 * Loads and saves the publisher configuration kept centrally through ConfigManager.
 * LoadConfiguration builds a default from local settings and the entity types the Vault edition
 * allows. When central XML exists and deserializes, it overlays that section by section and then
 * disables the jobs listed locally. SaveConfiguration converts the model to a serializable form
 * and then to XML for ConfigManager, but only for users holding ManageSite. Failures are rethrown
 * with the class and method name added.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using System;
using System.Collections.Generic;
using System.Reflection;
using Ixsato.EVVETIA.Common4VLT;

namespace EVBERA.VaultPublisherConfiguration.Services
{
	public class CentralConfigurationIOService
	{
		private PublisherConfigurationCore VPCCore { get; set; }

		public CentralConfigurationIOService(PublisherConfigurationCore vpcCore)
		{
			VPCCore = vpcCore;
		}

		/// <summary>
		/// Load central configuration.
		/// </summary>
		/// <returns>Loaded and deserialized configuration.</returns>
		public PublisherConfig LoadConfiguration()
		{
			PublisherConfig loadedConfig = new PublisherConfig();

			try
			{
				//inicialize data from local config
				loadedConfig.General.LoggingLevel = VPCCore.VPLocalConfig.LoggingLevel;
				loadedConfig.General.LoggingPath = VPCCore.VPLocalConfig.LoggingPath;
				loadedConfig.General.SelectedLanguage = VPCCore.VPLocalConfig.SelectedLanguage;
				loadedConfig.EntityTypesConfigs = GetEntityTypeConfiguration();

				//inicialize data from central config
				string serializedConfigXml = VPCCore.ConfigManager.LoadConfig();
				// Blank central data, or data that deserializes to null, yields the local defaults
				// unchanged.
				if (string.IsNullOrWhiteSpace(serializedConfigXml))
				{
					return loadedConfig;
				}

				PublisherConfig deserializedConfig = GetDeserializeConfiguration(serializedConfigXml);
				if (deserializedConfig == default(PublisherConfig))
				{
					return loadedConfig;
				}

				loadedConfig.ConfigVersion = deserializedConfig.ConfigVersion;
				loadedConfig.AssemblyVersion = deserializedConfig.AssemblyVersion;
				loadedConfig.HistoryOfMigrationConfigs = deserializedConfig.HistoryOfMigrationConfigs;
				// General is replaced whole, so the logging level, path and language copied from
				// local config above are overwritten whenever central data exists.
				loadedConfig.General = deserializedConfig.General;
				loadedConfig.PublishersJobsConfig = deserializedConfig.PublishersJobsConfig;
				loadedConfig.PackAndGoConfigs = deserializedConfig.PackAndGoConfigs;

				// A central entity entry replaces the default with the same class id; central
				// entries whose id has no default are dropped, so a saved Item entry is ignored on
				// a Workgroup vault where only File is built.
				for (int i = 0; i < loadedConfig.EntityTypesConfigs.Count; i++)
				{
					for (int j = 0; j < deserializedConfig.EntityTypesConfigs.Count; j++)
					{
						//find the entity according to the class id
						if (loadedConfig.EntityTypesConfigs[i].EntityClassId.Equals(deserializedConfig.EntityTypesConfigs[j].EntityClassId))
						{
							loadedConfig.EntityTypesConfigs[i] = deserializedConfig.EntityTypesConfigs[j];
						}
					}
				}

				loadedConfig.Behaviours = deserializedConfig.Behaviours;

				//disable publishers
				foreach (string jobName in VPCCore.VPLocalConfig.DisabledPublishersJobs)
				{
					// Local disabled names are matched to JobType ignoring case; names with no
					// matching job are skipped.
					PublisherJobItem pjb = loadedConfig.PublishersJobsConfig.Jobs.Find((j) => j.JobType.Equals(jobName, StringComparison.OrdinalIgnoreCase));
					if (pjb != null)
					{
						pjb.Enable = false;
					}
				}

				return loadedConfig;
			}
			catch (Exception ex)
			{
				throw new Exception($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {ex.Message}", ex);
			}
		}

		private PublisherConfig GetDeserializeConfiguration(string xmlConfig)
		{
			//deserialize configuration file to list of object
			try
			{
				if (string.IsNullOrWhiteSpace(xmlConfig))
				{
					return null;
				}

				SerializePublisherConfig serializePublisherConfig = new SerializePublisherConfig();
				SerializablePublisherConfig serializablePublisherConfig = serializePublisherConfig.Deserialize(xmlConfig);
				// Null when the deserializer returns null; the caller then falls back to defaults.
				return serializablePublisherConfig?.ToPublisherConfig(VPCCore);
			}
			catch (Exception ex)
			{
				throw new Exception($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {ex.Message}", ex);
			}
		}

		private List<EntityTypeConfiguration> GetEntityTypeConfiguration()
		{
			// File is always present; Item is added only when IsVaultPro detects a Professional
			// edition.
			List<EntityTypeConfiguration> entitytypeconfiguration = new List<EntityTypeConfiguration>() { new EntityTypeConfiguration(EntityClassIds.File), };
		   
			if (VPCCore.AdminService.IsVaultPro)
			{
				//adding the vault item
				entitytypeconfiguration.Add(new EntityTypeConfiguration(EntityClassIds.Item));
			}
			return entitytypeconfiguration;
		}

		/// <summary>
		/// Save central configuration.
		/// </summary>
		public void SaveConfiguration(PublisherConfig config)
		{
			try
			{
				// Users without ManageSite get a silent return: nothing is saved and no error is
				// raised.
				if (!VPCCore.AdminService.IsUserAdmin) return;
				//serialize to config
				string serializedConfigXml = GetSerializeConfiguration(config);
				VPCCore.ConfigManager.SaveConfig(serializedConfigXml);
			}
			catch (Exception ex)
			{
				throw new Exception(String.Format(Resources.UnableToSaveCentralConfigurationOfToVaultOptions, this.GetType().Name, MethodBase.GetCurrentMethod().Name, PublisherConfigurationCore.AppNameStatic, ex.Message));
			}
		}

		private string GetSerializeConfiguration(PublisherConfig config)
		{
			//serialize list of Object to xml
			try
			{
				SerializablePublisherConfig serializablePublisherConfig = config.ToSerializablePublisherConfig();
				SerializePublisherConfig serializePublisherConfig = new SerializePublisherConfig();
				return serializePublisherConfig.Serialize(serializablePublisherConfig);
			}
			catch (Exception ex)
			{
				throw new Exception(String.Format(Resources.ErrorDuringSerializationOfTheCentralConfiguration, this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
		}
	}
}

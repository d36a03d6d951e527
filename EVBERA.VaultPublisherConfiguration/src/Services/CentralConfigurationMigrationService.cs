/*
 * Applies each discovered migration that the configuration's history does not already list,
 * matching names ignoring case. Each success is recorded with the current time; a failing
 * migration is only logged at Verbose and, not being recorded, is tried again on the next call.
 * When at least one ran, the new entries are merged into the history and the configuration is
 * saved and then loaded again through the IO service, so the caller receives the reloaded object.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.CentralConfig.Migration;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Ixsato.EVVETIA.Common4VLT;

namespace EVBERA.VaultPublisherConfiguration.Services
{
	public class CentralConfigurationMigrationService
	{
		private PublisherConfigurationCore VPCCore { get; set; }

		public CentralConfigurationMigrationService(PublisherConfigurationCore vpcCore)
		{
			VPCCore = vpcCore;
		}

		public PublisherConfig Migrate(PublisherConfig config)
		{
			MigrationLoader migrationLoader = new MigrationLoader();
			List<IMigration> migrations = migrationLoader.LoadMigrations();
			
			//migrations that have been processed
			List<HistoryOfMigrationConfig> processedMigrations = new List<HistoryOfMigrationConfig>();
			bool migrationsHasBeenProcessed = false;
			// migrate all migrations
			foreach (IMigration migration in migrations)
			{
				if (config.HistoryOfMigrationConfigs.Find((m) => m.Name.Equals(migration.Name, StringComparison.OrdinalIgnoreCase)) == null)
				{
					try
					{
						migration.Migration();
						processedMigrations.Add(new HistoryOfMigrationConfig(migration.Name, DateTime.Now));
						migrationsHasBeenProcessed = true;
					}
					catch (Exception ex)
					{
						VPCCore.VPLogger.Log($"Error during central configuration migration. Migration {migration.Name} could not be processed.\r\n{ex.Message}", TraceLevel.Verbose);
					}
				}
			}

			//if migrations have run - save configuration
			if (migrationsHasBeenProcessed)
			{
				// History is updated on the passed config before saving so the saved data holds
				// the new names; if the user lacks ManageSite, SaveConfiguration stores nothing
				// and the same migrations run again next time.
				UpdateHistoryOfMigrations(config.HistoryOfMigrationConfigs, processedMigrations);
				VPCCore.CentralConfigurationIOServices.SaveConfiguration(config);
			}

			// As on WFOpenPopUpMaster use SupportPublishing2017Files in migration to set variable correctly
			config = (migrationsHasBeenProcessed) ? VPCCore.CentralConfigurationIOServices.LoadConfiguration() : config;

			return config;
		}

		/// <summary>
		/// Adds only processed entries whose names are not already in the history, ignoring case,
		/// so no name is listed twice.
		/// </summary>
		private void UpdateHistoryOfMigrations(List<HistoryOfMigrationConfig> historyOfMigrations, List<HistoryOfMigrationConfig> processedMigrations)
		{
			foreach (HistoryOfMigrationConfig migration in processedMigrations)
			{
				if (historyOfMigrations.Find((m) => m.Name.Equals(migration.Name, StringComparison.OrdinalIgnoreCase)) == null)
				{
					historyOfMigrations.Add(migration);
				}
			}
		}
	}
}

/*
 * Copies the in-memory publisher configuration into parallel Serializable* objects, field by
 * field, and also maps login history records in both directions and renders icons in gray.
 * ToSerializablePublisherConfig is the entry point: it passes each section to its own converter,
 * entity types go down to one converter per module list, and each module in turn converts its
 * output, vault, naming, category, condition, process and specific settings. Most converters turn
 * null input into an empty result object. The single publishing-setting converter returns null
 * instead, and its list converter drops those entries. Converters with a try block rethrow
 * failures as a new Exception whose message is a method prefix plus the caught message, so nested
 * failures stack into one multi-line message.
 */
using EVBERA.FilePathBuilder.Interfaces;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.LocalConfig;
using Autodesk.Connectivity.WebServicesTools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Xml.Serialization;
using static EVBERA.VaultPublisherConfiguration.Properties.Resources;


namespace EVBERA.VaultPublisherConfiguration
{
	public static partial class Extensions
	{
		/// <summary>
		/// Konvertiert die Icons in Graustufen
		/// </summary>
		/// <param name="originalIcon"></param>
		/// <returns></returns>
		public static Icon ToGrayScaleIcon(this Icon originalIcon)
		{
			// The target bitmap has the icon's own size, and the drawing below fills it 1:1 in
			// pixels, so no scaling takes place.
			Bitmap bitmap = new Bitmap(originalIcon.Width, originalIcon.Height);

			Graphics graphics = Graphics.FromImage(bitmap);

			// GDI+ multiplies the pixel vector (r, g, b, a, 1) by this matrix, so each of the
			// output R, G and B becomes .3r + .59g + .11b and alpha passes through unchanged. For
			// example, pure red (255, 0, 0) turns into about (76, 76, 76). The weights sum to 1.0,
			// so white stays white.
			ColorMatrix colorMatrix = new ColorMatrix(new float[][]{
											 new float[]{ .3f,.3f,.3f,0,0},
											 new float[]{.59f,.59f,.59f,0,0},
											 new float[]{.11f,.11f,.11f,0,0},
											 new float[]{ 0,0,0, 1, 0 },
											 new float[]{ 0, 0, 0, 0, 1 }});

			ImageAttributes attributes = new ImageAttributes();
			attributes.SetColorMatrix(colorMatrix);
			// The icon is converted to a bitmap first, because the color matrix in attributes is
			// applied only through this DrawImage overload.
			graphics.DrawImage(originalIcon.ToBitmap(), new Rectangle(0, 0, originalIcon.Width, originalIcon.Height), 0, 0, originalIcon.Width, originalIcon.Height,
				GraphicsUnit.Pixel, attributes);
			// The Graphics must be released before the bitmap is read back into an icon handle.
			graphics.Dispose();

			// The returned icon is built from a new HICON created from the gray bitmap; the
			// original icon is left untouched.
			return Icon.FromHandle(bitmap.GetHicon());
		}

		#region login history

		/// <summary>
		/// Konvertiert LocalConfigLoginHistoryXml in LocalConfigLoginHistory
		/// </summary>
		/// <param name="lhXml"></param>
		/// <returns></returns>
		internal static LocalConfigLoginHistory ToLoginHistory(this LocalConfigLoginHistoryXml lhXml)
		{
			// A null source yields a default-constructed history rather than null, so callers can
			// always read the result.
			LocalConfigLoginHistory retval = new LocalConfigLoginHistory();
			if (lhXml == null)
			{
				return retval;
			}
			// The XML field Server maps to ServerName; Vault keeps its name. ToLoginHistoryXml
			// applies the reverse mapping, so the two methods round-trip these two values.
			retval.ServerName = lhXml.Server;
			retval.Vault = lhXml.Vault;
			return retval;
		}

		/// <summary>
		/// konvertiert das LocalConfigLoginHistory in LocalConfigLoginHistoryXml zur serialisierung
		/// </summary>
		/// <param name="lh"></param>
		/// <returns></returns>
		internal static LocalConfigLoginHistoryXml ToLoginHistoryXml(this LocalConfigLoginHistory lh)
		{
			// A null source likewise yields an empty XML object, so serialization still writes an
			// element.
			LocalConfigLoginHistoryXml retval = new LocalConfigLoginHistoryXml();
			if (lh == null)
			{
				return retval;
			}
			retval.Server = lh.ServerName;
			retval.Vault = lh.Vault;
			return retval;
		}

		#endregion

		/// <summary>
		/// Konvertiert die gesamte Konfigurations aus der runtime config ins serialisierbare Objekt
		/// </summary>
		/// <param name="pc"></param>
		/// <returns></returns>
		public static SerializablePublisherConfig ToSerializablePublisherConfig(this PublisherConfig pc)
		{
            // A null pc returns this empty instance rather than null.
            SerializablePublisherConfig retval = new SerializablePublisherConfig();
			try
			{
				if (pc == null)
				{
					return retval;
				}
                retval.ConfigVersion = pc.ConfigVersion;
                retval.AssemblyVersion = pc.AssemblyVersion;
                // These four sections are converted only when present; otherwise the result keeps
                // whatever SerializablePublisherConfig sets by default.
                if (pc.HistoryOfMigrationConfigs != null)
                {
                    retval.HistoryOfMigrationConfigs = ToSerializableHistoryOfMigrationConfigs(pc.HistoryOfMigrationConfigs);
                }
                if(pc.General != null)
                {
                    retval.GeneralConfig = ToSerializableGeneralConfig(pc.General);
                }
				if(pc.EntityTypesConfigs != null)
                {
                    retval.EntityTypesConfigs = ToSerializableEntityTypesConfigs(pc.EntityTypesConfigs);
                }
				if(pc.PublishersJobsConfig != null)
                {
                    retval.PublishersJobsConfig = ToSerializablePublishersJobsConfigs(pc.PublishersJobsConfig);
                }

				// These two are converted without a null check because their converters turn null
				// into an empty list or an empty behaviours object, so these two members are
				// always set.
				retval.PackAndGoConfigs = ToSerializablePackAndGoConfigs(pc.PackAndGoConfigs);
				retval.Behaviours = ToSerializableBehavioursConfig(pc.Behaviours);

				return retval;
			}
			catch (Exception ex)
			{
				// Wraps every failure from the section converters, so the final message starts
				// with this prefix followed by the nested messages.
				throw new Exception($"Extensions/ToSerializablePublisherConfig:\r\n{ex.Message}");
			}
		}

        private static List<SerializableHistoryOfMigrationConfiguration> ToSerializableHistoryOfMigrationConfigs(
            this List<HistoryOfMigrationConfig> historyOfMigrationConfigs)
        {
            // This list converter has no try block of its own; failures surface through the
            // per-item converter's wrapping.
            List<SerializableHistoryOfMigrationConfiguration> retval = new List<SerializableHistoryOfMigrationConfiguration>();
            if (historyOfMigrationConfigs == null)
            {
                return retval;
            }
            // A null element is converted to null and still added, so the output can contain null
            // entries at the same positions as the input.
            historyOfMigrationConfigs.ForEach(c =>
            {
                SerializableHistoryOfMigrationConfiguration item = ToSerializableHistoryOfMigrationConfig(c);
                retval.Add(item);
            });
            return retval;
        }

        private static SerializableHistoryOfMigrationConfiguration ToSerializableHistoryOfMigrationConfig(
            this HistoryOfMigrationConfig config)
        {
            try
            {
                if(config == null)
                {
                    return null;
                }
                // ToShortDateString formats with the current culture and drops the time of day, so
                // the stored text depends on the machine's regional settings.
                return new SerializableHistoryOfMigrationConfiguration()
                {
                    Name = config.Name,
                    MigratedTime = config.MigratedTime.ToShortDateString()
                };
            }
            catch (Exception ex)
            {
                // The message carries the prefix Extensions/ToSerializablePublishersJobsConfigs,
                // so a failure here reads like one in the job list conversion.
                throw new Exception($"Extensions/ToSerializablePublishersJobsConfigs: {Properties.Resources.ErrorDuringConversionOfConfigurationObjects}.\r\n{ex.Message}");
            }
        }

        /// <summary>
        /// Konvertiert die GeneralConfig in die SerializableGeneralConfiguration
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        private static SerializableGeneralConfuration ToSerializableGeneralConfig(this GeneralConfiguration config)
		{
            // A null config yields an object holding only its defaults rather than null.
            SerializableGeneralConfuration retval = new SerializableGeneralConfuration();
			try
			{
				if (config == null)
				{
					return retval;
				}
				// The logging path, logging level and selected language are copied as they are.
				retval.LoggingPath = config.LoggingPath;
                retval.LoggingLevel = config.LoggingLevel;
                retval.SelectedLanguage = config.SelectedLanguage;
                return retval;
			}
			catch (Exception ex)
			{
				throw new Exception($"Extensions/ToSerializableGeneralConfig: {Properties.Resources.ErrorDuringConversionOfConfigurationObjects}.\r\n{ex.Message}");
			}
		}

		/// <summary>
		/// Konvertiert die PublishersJobsConfiguration in SerializablePublishersJobsConfiguration
		/// </summary>
		/// <param name="config"></param>
		/// <returns></returns>
		private static SerializablePublishersJobsConfiguration ToSerializablePublishersJobsConfigs(this PublishersJobsConfiguration config)
		{
			SerializablePublishersJobsConfiguration retval = new SerializablePublishersJobsConfiguration();
			try
			{
				// An empty or missing job list yields a result that holds only its default Jobs
				// collection.
				if (config != null &&
					config.Jobs != null &&
					config.Jobs.Any())
				{
					config.Jobs.ForEach(ji =>
					{
						SerializableJobItem serializableJobItem = new SerializableJobItem();
						// The runtime JobType value is stored as the serialized JobName; Priority
						// is copied unchanged.
						serializableJobItem.JobName = ji.JobType;
						serializableJobItem.Priority = ji.Priority;
						retval.Jobs.Add(serializableJobItem);
					});
				}
				return retval;
			}
			catch (Exception ex)
			{
				throw new Exception($"Extensions/ToSerializablePublishersJobsConfigs: {Properties.Resources.ErrorDuringConversionOfConfigurationObjects}.\r\n{ex.Message}");
			}
		}

		/// <summary>
		/// Konvertiert die List<EntityTypeConfiguration> in die List<SerializableEntityTypeConfiguration>
		/// </summary>
		/// <param name="entityTypesConfig"></param>
		/// <returns></returns>
		private static List<SerializableEntityTypeConfiguration> ToSerializableEntityTypesConfigs(this List<EntityTypeConfiguration> entityTypesConfig)
		{
			// A null list yields an empty list, never null.
			List<SerializableEntityTypeConfiguration> retval = new List<SerializableEntityTypeConfiguration>();
			try
			{
				if (entityTypesConfig == null)
				{
					return retval;
				}
				// Any exception while converting an entity is rethrown by the catch below with
				// this method's name prefixed to the inner message.
				entityTypesConfig.ForEach(e =>
				{
					SerializableEntityTypeConfiguration newEntityTypeConfiguration = e.ToSerializableEntityTypesConfig();
					retval.Add(newEntityTypeConfiguration);
				});
			}
			catch (Exception ex)
			{
				throw new Exception($"Extensions/ToSerializableEntityTypesConfigs: {Properties.Resources.ErrorDuringConversionOfConfigurationObjects}.\r\n{ex.Message}");

			}
			return retval;
		}

		/// <summary>
		/// Konvertiert die EntityTypeConfiguration in die SerializableEntityTypeConfiguration
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		private static SerializableEntityTypeConfiguration ToSerializableEntityTypesConfig(this EntityTypeConfiguration c)
		{
			// A null entity yields an empty entity configuration, so the list always gets one
			// entry per input element.
			SerializableEntityTypeConfiguration retval = new SerializableEntityTypeConfiguration();
			try
			{
				if (c == null)
				{
					return retval;
				}
                retval.EntityClassId = c.EntityClassId;
                // PublishCommandConfig is read without a check, so the entity must carry one; a
                // null here throws, and the catch below rethrows it.
                retval.ShowJobPublishCommand = c.PublishCommandConfig.ShowJobPublishCommand;
                retval.ShowLocalPublishCommnad = c.PublishCommandConfig.ShowLocalPublishCommand;
                retval.ShowPublishedFilesCommand = c.PublishCommandConfig.ShowPublishedFilesCommand;
                retval.ShowPackAndGoCommand = c.PublishCommandConfig.ShowPackAndGoCommand;
                retval.ShowTabOfPublishedFiles = c.PublishCommandConfig.ShowTabOfPublishedFiles;
                // Each of the nineteen module lists goes through the same list converter, which
                // turns a null list into an empty one. PublishingThumbnails and
                // PublishingVisualizations are stored under the shorter names Thumbnails and
                // Visualizations.
                retval.AutoCadDwgs = c.AutoCadDwgs.ToSerializablePublishingSettingConfigurations();
                retval.AutoCadPdfs = c.AutoCadPdfs.ToSerializablePublishingSettingConfigurations();
                retval.AutoCadRasters = c.AutoCadRasters.ToSerializablePublishingSettingConfigurations();
                retval.InventorDrawingToAutoCads = c.InventorDrawingToAutoCads.ToSerializablePublishingSettingConfigurations();
                retval.InventorDxfs = c.InventorDxfs.ToSerializablePublishingSettingConfigurations();
                retval.InventorPdfs = c.InventorPdfs.ToSerializablePublishingSettingConfigurations();
                retval.InventorRasters = c.InventorRasters.ToSerializablePublishingSettingConfigurations();
                retval.InventorSats = c.InventorSats.ToSerializablePublishingSettingConfigurations();
                retval.InventorSteps = c.InventorSteps.ToSerializablePublishingSettingConfigurations();
                retval.InventorGeos = c.InventorGeos.ToSerializablePublishingSettingConfigurations();
                retval.InventorStls = c.InventorStls.ToSerializablePublishingSettingConfigurations();
                retval.InventorJts = c.InventorJts.ToSerializablePublishingSettingConfigurations();
                retval.InventorBoms = c.InventorBoms.ToSerializablePublishingSettingConfigurations();
                retval.OfficePdfs = c.OfficePdfs.ToSerializablePublishingSettingConfigurations();
                retval.CopyNativeFiles = c.CopyNativeFiles.ToSerializablePublishingSettingConfigurations();
                retval.Thumbnails = c.PublishingThumbnails.ToSerializablePublishingSettingConfigurations();
                retval.Visualizations = c.PublishingVisualizations.ToSerializablePublishingSettingConfigurations();
                retval.Eplans = c.Eplans.ToSerializablePublishingSettingConfigurations();
                retval.UpdateVisualisations = c.UpdateVisualisations.ToSerializablePublishingSettingConfigurations();
                return retval;
			}
			catch (Exception ex)
			{
				// The message names the entity through the description of its EntityClassId. For a
				// failing PDF list it then reads, for example,
				// "Extensions/ToSerializableEntityTypesConfig: … 'X'." followed by the inner
				// "Extensions/ToSerializableAutoCadPdfs: …" message.
				throw new Exception($"Extensions/ToSerializableEntityTypesConfig: {Properties.Resources.ErrorDuringConversionOfConfigurationObjectsForEntity} '{c.EntityClassId.GetDescription()}'.\r\n{ex.Message}");
			}
		}

		/// <summary>
		/// Konvertiert die List<PublishingModuleConfiguration> in List<SerializablePublishingSettingConfiguration>
		/// </summary>
		/// <param name="cs"></param>
		/// <returns></returns>
		internal static List<SerializablePublishingSettingConfiguration> ToSerializablePublishingSettingConfigurations(this List<PublishingModuleConfiguration> cs)
		{
			// A null or empty input list yields an empty list.
			List<SerializablePublishingSettingConfiguration> retval = new List<SerializablePublishingSettingConfiguration>();
			try
			{
                if(cs != null &&
					cs.Any())
                {
					cs.ForEach(c =>
					{
						var serializablePublishingSettingConfiguration = c.ToSerializablePublishingSettingConfiguration();
						// The per-item converter returns null exactly when c is null, so testing c
						// skips null elements. Three items with a null in the middle produce a
						// two-element list.
						if (c != null)
						{
							retval.Add(serializablePublishingSettingConfiguration);
						}
					});
                }
				return retval;
			}
			catch (Exception ex)
			{
				// The prefix Extensions/ToSerializableAutoCadPdfs is used for every module list,
				// whichever list failed.
				throw new Exception($"Extensions/ToSerializableAutoCadPdfs: {Properties.Resources.ErrorDuringConversionOfConfigurationObjects}.\r\n{ex.Message}");
			}
		}

		/// <summary>
		/// Konvertiert die PublishingModuleConfiguration in die SerializablePublishingSettingConfiguration
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		internal static SerializablePublishingSettingConfiguration ToSerializablePublishingSettingConfiguration(this PublishingModuleConfiguration c)
		{
			SerializablePublishingSettingConfiguration retval = new SerializablePublishingSettingConfiguration();
			try
			{
				// Unlike the sibling converters, a null module returns null rather than an empty
				// object; the list converter above relies on this to drop it.
				if (c == null)
				{
					return null;
				}
                retval.Enable = c.Enable;
                retval.Id = c.Id;
                retval.PublishModule = c.PublishModuleType;
                retval.DisplayName = c.DisplayName;
                retval.PublishingTargetType = c.PublishingTargetType;
                // TargetPublicationConfig is dereferenced directly, so every module must have one.
                retval.UseParameterTargetFileName = c.TargetPublicationConfig.UseParameterTargetFileName;
				// The null-conditional calls leave these settings null when the module has no
				// output or vault configuration, instead of storing empty objects.
				retval.PublishOutSetting = c.PublishingOutConfig?.ToSerializablePublishOutSetting();
				retval.PublishToVaultSetting = c.PublishingIntoVaultConfig?.ToSerializablePublishToVaultSetting();
				// File-name settings are written only when a Name exists. ToNamigXml builds the
				// object first, and the rename flag is then set on it, so the assignments must
				// stay in this order.
				if (c.PublishingFileNameSettings != null && c.PublishingFileNameSettings.Name != null)
				{
					retval.PublishingFileNameSettings = c.PublishingFileNameSettings.Name.ToNamigXml();
                    retval.PublishingFileNameSettings.RenameBeforePublishing = c.PublishingFileNameSettings.RenameBeforePublishing;
				}
                // Each optional rule, process or specific block is converted only when present;
                // otherwise the serialized member keeps its default.
                if(c.CategoryRulesSettings != null)
                {
                    retval.CategoryRulesSettings = c.CategoryRulesSettings.ToSerializableCategoryRulesSettings();
                }
                if (c.ConditionRulesSettings != null)
                {
                    retval.ConditionRulesSettings = c.ConditionRulesSettings.ToSerializableConditionRulesSettings();
                }
                if (c.CustomProcessesSettings != null)
                {
                    retval.CustomProcessesSettings = c.CustomProcessesSettings.ToSerializableCustomProcessesSettings();
                }
                if(c.BaseSpecificConfig != null)
                {
                    retval.SpecificConfig = c.BaseSpecificConfig.ToSerializableBaseSpecificConfig();
                }
				return retval;
			}
			catch (Exception ex)
			{
				throw new Exception($"Extensions/ToSerializablePublishingSettingConfiguration: {Properties.Resources.ConvertConfigurationError}.\r\n{ex.Message}");
			}
		}

		/// <summary>
		/// Konvertiert die List<PackAndGoConfiguration> in List<SerializablePackAndGoConfiguration>
		/// </summary>
		/// <param name="packAndGoConfigs"></param>
		/// <returns></returns>
		private static List<SerializablePackAndGoConfiguration> ToSerializablePackAndGoConfigs(this List<PackAndGoConfiguration> packAndGoConfigs)
		{
			// A null list yields an empty list.
			List<SerializablePackAndGoConfiguration> retval = new List<SerializablePackAndGoConfiguration>();
			try
			{
				if (packAndGoConfigs == null)
				{
					return retval;
				}
				packAndGoConfigs.ForEach(c =>
				{
					// The item converter never returns null, so each input element, null included,
					// produces exactly one entry.
					SerializablePackAndGoConfiguration newPackAndGoConfiguration = c.ToSerializablePackAndGoConfig();
					retval.Add(newPackAndGoConfiguration);
				});
				return retval;
			}
			catch (Exception ex)
			{
				throw new Exception($"Extensions/ToSerializablePackAndGoConfigs: {Properties.Resources.ErrorDuringConversionOfConfigurationObjects}.\r\n{ex.Message}");
			}
		}

		/// <summary>
		/// konvertiert die PackAndGoConfiguration in die SerializablePackAndGoConfiguration
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		private static SerializablePackAndGoConfiguration ToSerializablePackAndGoConfig(this PackAndGoConfiguration c)
		{
			SerializablePackAndGoConfiguration retval = new SerializablePackAndGoConfiguration();
			try
			{
				// A null package configuration becomes an empty object instead of being dropped.
				if (c == null)
				{
					return retval;
				}
                retval.Enable = c.Enable;
                retval.DisplayName = c.DisplayName;
				retval.Id = c.Id;
				retval.ConfigurationType = c.ConfigurationType;
				retval.PackAndGoPackageType = c.PackAndGoPackageType;
				retval.IncludeOriginalFiles = c.IncludeOriginalFiles;
				// The output setting and naming are converted only when present. Unlike the module
				// converter, RenameBeforePublishing is not copied here.
				if (c.PublishingOutSetting != null)
				{
					retval.PublishOutSetting = c.PublishingOutSetting.ToSerializablePublishOutSetting();
				}
				if (c.PublishingFileNameSettings != null && c.PublishingFileNameSettings.Name != null)
				{
					retval.PublishingFileNameSettings = c.PublishingFileNameSettings.Name.ToNamigXml();
				}
				return retval;
			}
			catch (Exception ex)
			{
				throw new Exception($"Extensions/ToSerializablePackAndGoConfig: {Properties.Resources.ErrorDuringConversionOfConfigurationObjects}.\r\n{ex.Message}");
			}
		}

		/// <summary>
		/// Konvertiert die BehavioursConfiguration in die SerializableBehavioursConfiguration
		/// </summary>
		/// <param name="behavioursConfigs"></param>
		/// <returns></returns>
		private static SerializableBehavioursConfiguration ToSerializableBehavioursConfig(this BehavioursConfiguration behavioursConfigs)
		{
			SerializableBehavioursConfiguration retval = new SerializableBehavioursConfiguration();
			try
			{
				if (behavioursConfigs == null)
				{
					return retval;
				}
				// The behaviour flags and the replacement string are copied one to one, with no
				// validation.
				retval.DoNotPublishIfPublishedFileAlreadyExists = behavioursConfigs.DoNotPublishIfPublishedFileAlreadyExists;
				retval.KillAutoCadsPublicationApplications = behavioursConfigs.KillAutoCadsPublicationApplications;
				retval.KillInventorsPublicationApplications = behavioursConfigs.KillInventorsPublicationApplications;
				retval.KillMsOfficesPublicationApplications = behavioursConfigs.KillMsOfficesPublicationApplications;
				retval.ReplaceIllegalCharacters = behavioursConfigs.ReplaceIllegalCharacters;
				retval.ReplacementString = behavioursConfigs.ReplacementString;
				retval.LatestEntityVersionInRevisionForPubliation = behavioursConfigs.LatestEntityVersionInRevisionForPubliation;
				return retval;
			}
			catch (Exception ex)
			{
				throw new Exception($"Extensions/ToSerializableBehavioursConfig: {Properties.Resources.ErrorDuringConversionOfConfigurationObjects}.\r\n{ex.Message}");
			}
		}

		/// <summary>
		/// Konvertiert die PublishingOutSettingConfiguration in die SerializablePublishOutSettingConfiguration
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		private static SerializablePublishOutSettingConfiguration ToSerializablePublishOutSetting(this PublishingOutSettingConfiguration c)
		{
			// A null setting yields an empty object, though the module converter avoids calling it
			// with null.
			SerializablePublishOutSettingConfiguration retval = new SerializablePublishOutSettingConfiguration();
			try
			{
				if (c == null)
				{
					return retval;
				}
				// RootPath and FolderStructure are copied as they are.
				retval.RootPath = c.RootPath;
				retval.FolderStructure = c.FolderStructure;
				return retval;
			}
			catch (Exception ex)
			{
				throw new Exception($"Extensions/ToSerializablePublishOutSetting: {Properties.Resources.ErrorDuringConversionSettingOfPublishingOutFromVault}.\r\n{ex.Message}");
			}
		}

		/// <summary>
		/// Konvertiert die PublishingIntoVaultSettingConfiguration in die SerializablePublishToVaultSettingConfiguration
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		private static SerializablePublishToVaultSettingConfiguration ToSerializablePublishToVaultSetting(this PublishingIntoVaultSettingConfiguration c)
		{
			// A null setting yields an empty object.
			SerializablePublishToVaultSettingConfiguration retval = new SerializablePublishToVaultSettingConfiguration();
			try
			{
				if (c == null)
				{
					return retval;
				}
				retval.PublishToVaultTargetPathType = c.PublishToVaultTargetPathType;
				retval.PathInVault = c.PathInVault;
				retval.PublishToVaultFileAttachmentsType = c.PublishToVaultFileAttachmentsType;
				retval.EnableCopyProperties = c.EnableCopyProperties;
				retval.PublishToVaultItemAttachmentsType = c.PublishToVaultItemAttachmentsType;
				// SetItemPermissionsOnPublishedFile is read without a check, so the vault setting
				// must always carry one.
				retval.EnableSecurityFilesOfItems = c.SetItemPermissionsOnPublishedFile.EnableSecurityFilesOfItems;
				retval.EnableDetachAttachmentOnTransition = c.EnableDetachAttachmentOnTransition;
				retval.DetachAttachmentOnTransitions = c.DetachAttachmentOnTransitions;
				// Each lifecycle transition is copied into a new item with its display names and
				// ids. The items are appended to the LifeCycleTransitionItems list the new object
				// provides.
				if (c.LifeCycleTransitionItems != null)
				{
					c.LifeCycleTransitionItems.ForEach(lc =>
					{
						SerializableLifeCycleTransitionItem lifeCycleTransitionItem = new SerializableLifeCycleTransitionItem();
						lifeCycleTransitionItem.LifeCycleDisplayName = lc.LifeCycleDisplayName;
						lifeCycleTransitionItem.LifeCycleId = lc.LifeCycleId;
						lifeCycleTransitionItem.TransitionDisplayName = lc.TransitionDisplayName;
						lifeCycleTransitionItem.TransitionId = lc.TransitionId;
						retval.LifeCycleTransitionItems.Add(lifeCycleTransitionItem);
					});
				}
				retval.SynchronizationOrSetItemPermitionType = c.SynchronizationOrSetItemPermitionType;
				// SynchronizePublishedFiles is dereferenced directly here and in every block
				// below, so it must never be null.
				retval.EnableSynchronizeLifecycleRevisions = c.SynchronizePublishedFiles.EnableSynchronizeLifecycleRevisions;
				retval.SynchronizeMethod = c.SynchronizePublishedFiles.SynchronizeMethod;
				// Each fixed synchronization target stores only its id, and only when both the
				// wrapper and the Vault object inside it exist; otherwise the id keeps its
				// default.
				if (c.SynchronizePublishedFiles.SynchronizeCategory != null &&
					c.SynchronizePublishedFiles.SynchronizeCategory.Category != null)
				{
					retval.SynchronizeCategoryId = c.SynchronizePublishedFiles.SynchronizeCategory.Category.ID;
				}
				if (c.SynchronizePublishedFiles.SynchronizeLifecycle != null &&
					c.SynchronizePublishedFiles.SynchronizeLifecycle.LifecycleDefinition != null)
				{
					retval.SynchronizeLifecycleId = c.SynchronizePublishedFiles.SynchronizeLifecycle.LifecycleDefinition.Id;
				}
				if (c.SynchronizePublishedFiles.SynchronizeLifecycleState != null &&
					c.SynchronizePublishedFiles.SynchronizeLifecycleState.LifeCycleState != null)
				{
					retval.SynchronizeLifecycleStateId = c.SynchronizePublishedFiles.SynchronizeLifecycleState.LifeCycleState.Id;
				}
				if (c.SynchronizePublishedFiles.SynchronizeRevisionScheme != null &&
					c.SynchronizePublishedFiles.SynchronizeRevisionScheme.RevisionDefinition != null)
				{
					retval.SynchronizeRevisionSchemeId = c.SynchronizePublishedFiles.SynchronizeRevisionScheme.RevisionDefinition.Id;
				}
				// The by-source-entity options store just the EntityClassId of the referenced
				// entity, or keep the default when none is set.
				if (c.SynchronizePublishedFiles.SynchronizeCategoryBySourceEntity != null)
				{
					retval.SynchronizeCategoryBySourceEntity = c.SynchronizePublishedFiles.SynchronizeCategoryBySourceEntity.EntityClassId;
				}
				if (c.SynchronizePublishedFiles.SynchronizeLifecycleBySourceEntity != null)
				{
					retval.SynchronizeLifecycleBySourceEntity = c.SynchronizePublishedFiles.SynchronizeLifecycleBySourceEntity.EntityClassId;
				}
				if (c.SynchronizePublishedFiles.SynchronizeLifecycleStateBySourceEntity != null)
				{
					retval.SynchronizeLifecycleStateBySourceEntity = c.SynchronizePublishedFiles.SynchronizeLifecycleStateBySourceEntity.EntityClassId;
				}
				if (c.SynchronizePublishedFiles.SynchronizeRevisionIndexBySourceEntity != null)
				{
					retval.SynchronizeRevisionIndexBySourceEntity = c.SynchronizePublishedFiles.SynchronizeRevisionIndexBySourceEntity.EntityClassId;
				}
				if (c.SynchronizePublishedFiles.SynchronizeRevisionSchemeBySourceEntity != null)
				{
					retval.SynchronizeRevisionSchemeBySourceEntity = c.SynchronizePublishedFiles.SynchronizeRevisionSchemeBySourceEntity.EntityClassId;
				}
				return retval;
			}
			catch (Exception ex)
			{
				// Any failure in this vault setting, including a null sub-setting, is rethrown
				// with the back-to-Vault conversion message.
				throw new Exception($"Extensions/ToSerializablePublishToVaultSetting: {Properties.Resources.ErrorDuringConversionSettingOfPublishingBackToVault}.\r\n{ex.Message}");
			}
		}

		/// <summary>
		/// Konvertiert die List<CategoryItemSettingConfiguration> in die List<SerializableCategoryItemSettingConfiguration>
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		private static List<SerializableCategoryItemSettingConfiguration> ToSerializableCategoryRulesSettings(this List<CategoryItemSettingConfiguration> c)
		{
			// A null rule list yields an empty list.
			List<SerializableCategoryItemSettingConfiguration> retval = new List<SerializableCategoryItemSettingConfiguration>();
			try
			{
				if (c == null)
				{
					return retval;
				}
				c.ForEach(i =>
				{
					SerializableCategoryItemSettingConfiguration categoryItemSettingConfiguration = new SerializableCategoryItemSettingConfiguration();
					// Checked and Assignment are always copied, even when the rule has no
					// category.
					categoryItemSettingConfiguration.Checked = i.Checked;
					categoryItemSettingConfiguration.Assignment = i.Assignment;
					if (i.Category != null)
					{
						// The category id is stored whenever a category exists.
						categoryItemSettingConfiguration.CategoryId = i.Category.ID;
						// A name that is null, empty or only whitespace is not stored, so the name
						// keeps its default.
						if (!string.IsNullOrWhiteSpace(i.Category.Name))
						{
							categoryItemSettingConfiguration.CategoryName = i.Category.Name;
						}
					}
					retval.Add(categoryItemSettingConfiguration);
				});
				return retval;
			}
			catch (Exception ex)
			{
				// Failures here carry the dedicated category-rules message rather than the general
				// conversion message.
				throw new Exception($"Extensions/ToSerializableCategoryRulesSettings: {Properties.Resources.ErrorDuringConversionCategoryRulesSettings}.\r\n{ex.Message}");
			}
		}
	}
}

/*
 * Converts the serialized publisher configuration read from XML into the configuration objects the
 * application works with. Module settings pass through ToPublishingModuleConfigurations, which
 * picks a concrete module class from PublishModule and then fills it with the out-of-vault or
 * into-vault target, naming, category, condition and custom-process settings. Pack-and-go
 * packages, behaviours and the two target settings have their own converters. Category, lifecycle,
 * revision scheme and property ids are resolved against the PublisherConfigurationCore handed down
 * through every call, so its services must hold that data when conversion runs. Nulls mostly
 * become fresh default objects or empty lists, and every converter rethrows failures as a plain
 * Exception whose message begins with the method's name and a resource text.
 */
using System;
using System.Collections.Generic;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using System.Linq;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration
{
    public static partial class Extensions
    {
        #region ReadConfiguration

        #region From XML-Configuration to Application

        /// <summary>
        /// Converts every stored module setting in order; a null or empty list gives an empty list,
        /// never null. Any conversion failure is rethrown as a plain Exception carrying only the
        /// inner message, so the original stack trace is lost.
        /// </summary>
        private static List<PublishingModuleConfiguration> ToPublishingModuleConfigurations(this List<SerializablePublishingSettingConfiguration> cs,
            PublisherConfigurationCore vpcCore)
        {
            List<PublishingModuleConfiguration> retval = new List<PublishingModuleConfiguration>();
            try
            {
                if (cs != null &&
                    cs.Any())
                {
                    // These are extension methods, so calling one on a null element is legal and
                    // reaches that method's own null check instead of throwing here. An exception
                    // from any single element stops the loop and fails the whole list.
                    cs.ForEach(c =>
                    {
                        // A null entry yields a null element, which is still added, so the result
                        // can hold nulls at the same positions as the input.
                        var pmc = c.ToPublishingModuleConfiguration(vpcCore);
                        if(retval != null)
                        {
                            retval.Add(pmc);
                        }
                    });
                }

                return retval;
            }
            catch (Exception ex)
            {
                // A failure inside ToPublishingModuleConfiguration was already wrapped there, so
                // the message nests: "Extensions/ToPublishingModuleConfigurations:
                // {text}.\r\nExtensions/ToPublishingModuleConfiguration: {text}.\r\n{original
                // message}". Only the innermost message text survives.
                throw new Exception(string.Format("Extensions/ToPublishingModuleConfigurations: {0}.\r\n{1}", 
                    Resources.ErrorDuringConversionOfConfigurationObjects, ex.Message));
            }
        }

        internal static PublishingModuleConfiguration ToPublishingModuleConfiguration(this SerializablePublishingSettingConfiguration c,
            PublisherConfigurationCore vpcCore)
        {
            // The module object is created before the null check so the concrete subclass matches
            // PublishModule; a null input maps to NA, which yields the base
            // PublishingModuleConfiguration, though the method then returns null anyway.
            PublishingModuleConfiguration pmc = GetPublishingModuleConfiguration(c != null ? c.PublishModule : PublishModuleTypes.NA);

            try
            {
                if (c == null)
                {
                    return null;
                }

                // Identity and display fields are copied one to one before any nested setting, so
                // they are set even when a later nested conversion fails and the method throws.
                pmc.Enable = c.Enable;
                pmc.Id = c.Id;
                pmc.PublishModuleType = c.PublishModule;
                pmc.DisplayName = c.DisplayName;
                // -> PublishingOut
                if(c.PublishOutSetting != null &&
                    c.PublishingTargetType == PublishingTargetTypes.PublishingOutFromVault)
                {
                    // Each call to ToPublishingOutSetting builds a new object. The same stored
                    // setting is converted again below for TargetPublicationConfig, so the module
                    // ends up with two separate objects that hold equal values, and changing one
                    // later leaves the other as it was.
                    pmc.PublishOutSetting = c.PublishOutSetting.ToPublishingOutSetting();
                }

                // -> PublishingIntoVault
                if (c.PublishToVaultSetting != null &&
                    c.PublishingTargetType == PublishingTargetTypes.PublishingIntoVault)
                {
                    // As with the out setting, the stored vault setting is converted a second time
                    // below. PublishIntoVaultSetting and TargetPublicationConfig therefore get two
                    // distinct objects built from the same data.
                    pmc.PublishIntoVaultSetting = c.PublishToVaultSetting.ToPublishingIntoVaultSetting(vpcCore);
                } 

                // -> PublishingOutFromVault
                if (c.PublishOutSetting != null &&
                    c.PublishingTargetType == PublishingTargetTypes.PublishingOutFromVault)
                {
                    pmc.TargetPublicationConfig = c.PublishOutSetting.ToPublishingOutSetting();
                }

                // -> PublishintIntoVault
                if (c.PublishToVaultSetting != null &&
                    c.PublishingTargetType == PublishingTargetTypes.PublishingIntoVault)
                {
                    // For PublishingIntoVault the vault setting lands in TargetPublicationConfig,
                    // while PublishingInToVault (different casing) fills PublishIntoVaultSetting
                    // instead; the two enum members are distinct and each routes to its own
                    // property.
                    pmc.TargetPublicationConfig = c.PublishToVaultSetting.ToPublishingIntoVaultSetting(vpcCore);
                }

                // -> UseParameter
                pmc.TargetPublicationConfig.UseParameterTargetFileName = c.UseParameterTargetFileName;

                // -> Naming
                if (c.PublishingFileNameSettings != null)
                {
                    // Naming is copied only when file-name settings exist.
                    pmc.PublishingFileNameSettings.Name = c.PublishingFileNameSettings.ToNamingConfiguration(vpcCore);
                    // Both naming values are written into the PublishingFileNameSettings object
                    // the module already holds rather than into a new one, so each module class
                    // must create that object itself.
                    pmc.PublishingFileNameSettings.RenameBeforePublishing = c.PublishingFileNameSettings.RenameBeforePublishing;
                }

                // -> CategoryRules
                if (c.CategoryRulesSettings != null)
                {
                    // When a rule list is null it is skipped, and the module keeps its own
                    // default. The converter would return an empty list for null, but it is never
                    // called in that case.
                    pmc.CategoryRulesSettings = c.CategoryRulesSettings.ToCategoryRulesSettings(vpcCore);
                }

                // -> ConditionRules
                if (c.ConditionRulesSettings != null)
                {
                    // Condition rules resolve their properties through VaultPropertiesServices.
                    // Rules with no positive property id are dropped, so the module can get fewer
                    // rules than were stored.
                    pmc.ConditionRulesSettings = c.ConditionRulesSettings.ToConditionRulesSettings(vpcCore);
                }

                // -> CustomProcesses
                if (c.CustomProcessesSettings != null)
                {
                    pmc.CustomProcessesSettings = c.CustomProcessesSettings.ToCustomProcessesSettings(vpcCore);
                }

                // -> BaseSpecificConfig
                if (c.SpecificConfig != null)
                {
                    pmc.BaseSpecificConfig = c.SpecificConfig.ToBaseSpecificConfig();
                }

                return pmc;
            }
            catch (Exception ex)
            {
                // Every failure from the nested converters reaches this handler already wrapped by
                // them, so the message keeps each method's prefix in turn.
                throw new Exception(string.Format("Extensions/ToPublishingModuleConfiguration: {0}.\r\n{1}",
                    Resources.ConvertToBasePublishingModuleConfigurationError, ex.Message));
            }
        }


        /// <summary>
        /// Maps the stored module type to its concrete configuration class; NA and any value not
        /// listed fall back to the base class, so adding a module type needs a new case here.
        /// </summary>
        private static PublishingModuleConfiguration GetPublishingModuleConfiguration(PublishModuleTypes publishModule)
        {
            PublishingModuleConfiguration retval = null;
            // Each call builds a new instance, so two converted modules never share a
            // configuration object, even when they have the same module type.
            switch (publishModule)
            {
                // AutoCAD
                case PublishModuleTypes.AutoCadDwg:
                    retval = new AutoCadDwgConfiguration();
                    break;
                case PublishModuleTypes.AutoCadPdf:
                    retval = new AutoCadPdfConfiguration();
                    break;
                case PublishModuleTypes.AutoCadRaster:
                    retval = new AutoCadRasterConfiguration();
                    break;

                // Inventor
                case PublishModuleTypes.InventorDrawingToAutoCad:
                    retval = new InventorDrawingToAutoCadConfiguration();
                    break;

                case PublishModuleTypes.InventorDxf:
                    retval = new InventorDxfConfiguration();
                    break;

                case PublishModuleTypes.InventorPdf:
                    retval = new InventorPdfConfiguration();
                    break;

                case PublishModuleTypes.InventorRaster:
                    retval = new InventorRasterConfiguration();
                    break;

                case PublishModuleTypes.InventorSat:
                    retval = new InventorSatConfiguration();
                    break;

                case PublishModuleTypes.InventorStep:
                    retval = new InventorStepConfiguration();
                    break;

                case PublishModuleTypes.InventorStl:
                    retval = new InventorStlConfiguration();
                    break;

                case PublishModuleTypes.InventorJt:
                    retval = new InventorJtConfiguration();
                    break;

                case PublishModuleTypes.InventorBom:
                    retval = new InventorBomConfiguration();
                    break;

                case PublishModuleTypes.InventorGeo:
                    retval = new InventorGeoConfiguration();
                    break;
                case PublishModuleTypes.Inventor3dPdf:
                    retval = new Inventor3dPdfConfiguration();
                    break;
                // MS Office
                case PublishModuleTypes.OfficePdf:
                    retval = new OfficePdfConfiguration();
                    break;
                #region Misc
                // Misc
                // EPLAN
                case PublishModuleTypes.Eplan:
                    retval = new EplanConfiguration();
                    break;

                // CopyNativeFiles
                case PublishModuleTypes.CopyNativeFiles:
                    retval = new CopyNativeFilesConfiguration();
                    break;

                // UpdateVisualization
                case PublishModuleTypes.UpdateVisualization:
                    retval = new UpdateVisualizationConfiguration();
                    break;

                // PublishingThumbnail
                case PublishModuleTypes.PublishingThumbnail:
                    retval = new ThumbnailConfiguration();
                    break;

                // PublishingVisualization
                case PublishModuleTypes.PublishingVisualization:
                    retval = new PublishingVisualizationConfiguration();
                    break;
                #endregion Misc
                case PublishModuleTypes.NA:
                default:
                    // A stored type with no case of its own, including NA, still gets a usable
                    // base object, and the stored fields are copied onto it as usual.
                    retval = new PublishingModuleConfiguration();
                    break;
            }

            return retval;
        }

        /// <summary>
        /// A null input list returns an empty list; entries are converted one to one, and a null
        /// entry becomes a default PackAndGoConfiguration rather than null.
        /// </summary>
        private static List<PackAndGoConfiguration> ToPackAndGoConfigs(this List<SerializablePackAndGoConfiguration> serializePackAndGoConfigs,
            PublisherConfigurationCore vpcCore)
        {
            List<PackAndGoConfiguration> retval = new List<PackAndGoConfiguration>();
            try
            {
                if (serializePackAndGoConfigs == null)
                {
                    return retval;
                }

                // Output order matches input order. If any entry throws, no partial list is
                // returned.
                serializePackAndGoConfigs.ForEach(c =>
                {
                    var pag = c.ToPackAndGoConfig(vpcCore);
                    retval.Add(pag);
                });

                return retval;
            }
            catch (Exception ex)
            {
                // ToPackAndGoConfig wraps its own errors first, so the message reads
                // "Extensions/ToPackAndGoConfigs: {text}.\r\nExtensions/ToPackAndGoConfig:
                // {text}.\r\n{original message}".
                throw new Exception(string.Format("Extensions/ToPackAndGoConfigs: {0}.\r\n{1}", 
                    Resources.ErrorDuringConversionOfConfigurationObjects, ex.Message));
            }
        }

        private static PackAndGoConfiguration ToPackAndGoConfig(this SerializablePackAndGoConfiguration c,
            PublisherConfigurationCore vpcCore)
        {
            PackAndGoConfiguration retval = new PackAndGoConfiguration();
            try
            {
                if (c == null)
                {
                    return retval;
                }

                // -> general stuff
                retval.Enable = c.Enable;
                retval.DisplayName = c.DisplayName;
                retval.Id = c.Id;
                // The configuration type, package type and include-original flag are enum or flag
                // values copied unchanged; nothing checks them against each other.
                retval.ConfigurationType = c.ConfigurationType;
                retval.PackAndGoPackageType = c.PackAndGoPackageType;
                retval.IncludeOriginalFiles = c.IncludeOriginalFiles;

                // -> PublishOutSetting
                if (c.PublishOutSetting != null)
                {
                    // Without a stored out setting, the package keeps whatever
                    // PublishingOutSetting its constructor gave it.
                    retval.PublishingOutSetting = c.PublishOutSetting.ToPublishingOutSetting();
                }

                // -> PublishingFileNameSettings
                if (c.PublishingFileNameSettings != null)
                {
                    // Only the name is copied for packages; RenameBeforePublishing is not read
                    // here, unlike the module conversion.
                    retval.PublishingFileNameSettings.Name = c.PublishingFileNameSettings.ToNamingConfiguration(vpcCore);
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Extensions/ToPackAndGoConfig: {0}.\r\n{1}",
                    Resources.ErrorDuringConversionOfConfigurationObjects, ex.Message));
            }
        }

        /// <summary>
        /// A null source returns a BehavioursConfiguration with its constructor defaults.
        /// </summary>
        private static BehavioursConfiguration ToBehavioursConfig(this SerializableBehavioursConfiguration serializeBehavioursConfigs)
        {
            BehavioursConfiguration retval = new BehavioursConfiguration();
            try
            {
                if (serializeBehavioursConfigs == null)
                {
                    return retval;
                }

                // Each of the seven values is copied unchanged, with no defaulting or validation
                // of individual fields.
                retval.DoNotPublishIfPublishedFileAlreadyExists = serializeBehavioursConfigs.DoNotPublishIfPublishedFileAlreadyExists;
                retval.KillAutoCadsPublicationApplications = serializeBehavioursConfigs.KillAutoCadsPublicationApplications;
                retval.KillInventorsPublicationApplications = serializeBehavioursConfigs.KillInventorsPublicationApplications;
                retval.KillMsOfficesPublicationApplications = serializeBehavioursConfigs.KillMsOfficesPublicationApplications;
                retval.ReplaceIllegalCharacters = serializeBehavioursConfigs.ReplaceIllegalCharacters;
                // ReplacementString is copied as stored, including null. Nothing here ties it to
                // whether ReplaceIllegalCharacters is set.
                retval.ReplacementString = serializeBehavioursConfigs.ReplacementString;
                retval.LatestEntityVersionInRevisionForPubliation = serializeBehavioursConfigs.LatestEntityVersionInRevisionForPubliation;

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Extensions/ToBehavioursConfig: {0}.\r\n{1}",
                    Resources.ErrorDuringConversionOfConfigurationObjects, ex.Message));
            }
        }

        /// <summary>
        /// A null source returns a default out setting instead of null, so callers always get an
        /// object.
        /// </summary>
        private static PublishingOutSettingConfiguration ToPublishingOutSetting(this SerializablePublishOutSettingConfiguration c)
        {
            PublishingOutSettingConfiguration retval = new PublishingOutSettingConfiguration();
            try
            {
                if (c == null)
                {
                    return retval;
                }

                // Only these three values are carried over. Any other field of the new setting
                // keeps its constructor default.
                retval.EnablePublishing = c.EnablePublishing;
                retval.RootPath = c.RootPath;
                retval.FolderStructure = c.FolderStructure;

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Extensions/ToPublishOutSetting: {0}\r\n{1}", 
                    Resources.ErrorDuringConversionSettingOfPublishingOutFromVault, ex.Message));
            }
        }

        private static PublishingIntoVaultSettingConfiguration ToPublishingIntoVaultSetting(this SerializablePublishToVaultSettingConfiguration c, PublisherConfigurationCore vpcCore)
        {
            // The nested SetItemPermissionsOnPublishedFile and SynchronizePublishedFiles objects
            // are written into rather than assigned, so the new setting's constructor must create
            // them; otherwise the first such write throws and the catch below wraps it.
            PublishingIntoVaultSettingConfiguration retval = new PublishingIntoVaultSettingConfiguration();
            try
            {
                if (c == null)
                {
                    return retval;
                }

                retval.EnablePublishing = c.EnablePublishing;
                retval.PublishToVaultTargetPathType = c.PublishToVaultTargetPathType;
                retval.PathInVault = c.PathInVault;
                retval.PublishToVaultFileAttachmentsType = c.PublishToVaultFileAttachmentsType;
                retval.EnableCopyProperties = c.EnableCopyProperties;
                retval.PublishToVaultItemAttachmentsType = c.PublishToVaultItemAttachmentsType;
                retval.SetItemPermissionsOnPublishedFile.EnableSecurityFilesOfItems = c.EnableSecurityFilesOfItems;
                retval.EnableDetachAttachmentOnTransition = c.EnableDetachAttachmentOnTransition;
                // DetachAttachmentOnTransitions is assigned directly, while the lifecycle
                // transition items below are rebuilt as new objects.
                retval.DetachAttachmentOnTransitions = c.DetachAttachmentOnTransitions;

                // Lifecycle transitions are copied field by field into new items and appended to
                // the list the new setting already holds; duplicates in the input are kept.
                if(c.LifeCycleTransitionItems!= null)
                {
                    c.LifeCycleTransitionItems.ForEach(lc =>
                    {
                        LifeCycleTransitionItem lcti = new LifeCycleTransitionItem();
                        lcti.LifeCycleDisplayName = lc.LifeCycleDisplayName;
                        lcti.LifeCycleId = lc.LifeCycleId;
                        lcti.TransitionDisplayName = lc.TransitionDisplayName;
                        lcti.TransitionId = lc.TransitionId;
                        retval.LifeCycleTransitionItems.Add(lcti);
                    });
                }

                retval.SynchronizationOrSetItemPermitionType = c.SynchronizationOrSetItemPermitionType;

                retval.SynchronizePublishedFiles.EnableSynchronizeLifecycleRevisions = c.EnableSynchronizeLifecycleRevisions;
                // The method is set before any lookup because the lifecycle, state and
                // revision-scheme fallbacks below all branch on it.
                retval.SynchronizePublishedFiles.SynchronizeMethod = c.SynchronizeMethod;

                // -> SynchronizeCategory
                retval.SynchronizePublishedFiles.SynchronizeCategory = (c.SynchronizeCategoryId >= 0) ? vpcCore.BehaviourServices.Categories?
                    .Find(cat => cat.Category.ID.Equals(c.SynchronizeCategoryId)) : null;

                // -> SynchronizeLifecycle
                if (c.SynchronizeLifecycleId >= 0)
                {
                    // A negative id means none was stored. The category just above becomes null
                    // for a negative id; otherwise it goes through the same null-conditional Find,
                    // so a missing list or an id with no match also gives null. This lifecycle
                    // lookup follows that rule.
                    retval.SynchronizePublishedFiles.SynchronizeLifecycle = vpcCore.BehaviourServices.VaultLifecycles?
                        .Find(l => l.LifecycleDefinition.Id.Equals(c.SynchronizeLifecycleId));
                }
                else
                {
                    // With no stored lifecycle, ByCustomSettings gets an empty placeholder
                    // lifecycle and BySourceEntity gets null; any other method keeps whatever the
                    // new object's default is.
                    if (retval.SynchronizePublishedFiles.SynchronizeMethod == SynchronizeMethods.ByCustomSettings)
                    {
                        retval.SynchronizePublishedFiles.SynchronizeLifecycle = new VaultLifecycle();
                    }
                    else if (retval.SynchronizePublishedFiles.SynchronizeMethod == SynchronizeMethods.BySourceEntity)
                    {
                        retval.SynchronizePublishedFiles.SynchronizeLifecycle = null;
                    }
                }

                // -> SynchronizeLifecycleState
                if (c.SynchronizeLifecycleStateId >= 0 &&
                    retval.SynchronizePublishedFiles.SynchronizeLifecycle != null)
                {
                    // The state is searched only inside the lifecycle resolved above, so it must
                    // be resolved after it. For example, stored lifecycle 3 with state 5 finds the
                    // state within lifecycle 3. A negative lifecycle id under ByCustomSettings
                    // makes this search run against the placeholder lifecycle.
                    retval.SynchronizePublishedFiles.SynchronizeLifecycleState = retval.SynchronizePublishedFiles.SynchronizeLifecycle.LifecycleStates
                        .Find(s => s.LifeCycleState.Id.Equals(c.SynchronizeLifecycleStateId));
                }
                else
                {
                    // This branch also runs when a state id is stored but the lifecycle lookup
                    // found nothing. Example: lifecycle id 3 with no match gives a null lifecycle,
                    // so state 5 is not searched, and the state becomes a placeholder under
                    // ByCustomSettings, null under BySourceEntity, and keeps its default under any
                    // other method.
                    if (retval.SynchronizePublishedFiles.SynchronizeMethod == SynchronizeMethods.ByCustomSettings)
                    {
                        retval.SynchronizePublishedFiles.SynchronizeLifecycleState = new VaultLifecycleState();
                    }
                    else if (retval.SynchronizePublishedFiles.SynchronizeMethod == SynchronizeMethods.BySourceEntity)
                    {
                        retval.SynchronizePublishedFiles.SynchronizeLifecycleState = null;
                    }
                }

                // -> RevisionScheme
                if (c.SynchronizeRevisionSchemeId >= 0)
                {
                    // Unlike the category and lifecycle lookups this has no null-conditional, so a
                    // null VaultRevisionSchemes list throws when a scheme id is stored.
                    retval.SynchronizePublishedFiles.SynchronizeRevisionScheme = vpcCore.BehaviourServices.VaultRevisionSchemes
                        .Find(r => r.RevisionDefinition.Id.Equals(c.SynchronizeRevisionSchemeId));
                }
                else
                {
                    // The revision scheme follows the same fallback rule as the lifecycle and
                    // state: a placeholder for ByCustomSettings, null for BySourceEntity.
                    if (retval.SynchronizePublishedFiles.SynchronizeMethod == SynchronizeMethods.ByCustomSettings)
                    {
                        retval.SynchronizePublishedFiles.SynchronizeRevisionScheme = new VaultRevisionScheme();
                    }
                    else if (retval.SynchronizePublishedFiles.SynchronizeMethod == SynchronizeMethods.BySourceEntity)
                    {
                        retval.SynchronizePublishedFiles.SynchronizeRevisionScheme = null;
                    }
                }

                // -> SynchronizeCategoryBySourceEntity
                if (c.SynchronizeCategoryBySourceEntity != EntityClassIds.NA)
                {
                    // NA leaves the default from the new setting in place. Any other class id is
                    // wrapped in an EntityParameter.
                    retval.SynchronizePublishedFiles.SynchronizeCategoryBySourceEntity = new EntityParameter(c.SynchronizeCategoryBySourceEntity);
                }

                // -> SynchronizeLifecycleBySourceEntity
                if (c.SynchronizeLifecycleBySourceEntity != EntityClassIds.NA)
                {
                    retval.SynchronizePublishedFiles.SynchronizeLifecycleBySourceEntity = new EntityParameter(c.SynchronizeLifecycleBySourceEntity);
                }

                // -> SynchronizeLifecycleStateBySourceEntity
                if (c.SynchronizeLifecycleStateBySourceEntity != EntityClassIds.NA)
                {
                    retval.SynchronizePublishedFiles.SynchronizeLifecycleStateBySourceEntity = new EntityParameter(c.SynchronizeLifecycleStateBySourceEntity);
                }

                // -> SynchronizeRevisionIndexBySourceEntity
                if (c.SynchronizeRevisionIndexBySourceEntity != EntityClassIds.NA)
                {
                    // Unlike these four source-entity values, the revision-scheme one below is
                    // wrapped in an EntityParameter even when it is NA.
                    retval.SynchronizePublishedFiles.SynchronizeRevisionIndexBySourceEntity = new EntityParameter(c.SynchronizeRevisionIndexBySourceEntity);
                }

                // -> SynchronizeRevisionSchemeBySourceEntity
                retval.SynchronizePublishedFiles.SynchronizeRevisionSchemeBySourceEntity = new EntityParameter(c.SynchronizeRevisionSchemeBySourceEntity);

                // This repeats the assignment made near the top with the same source value, so the
                // result is the same.
                retval.SetItemPermissionsOnPublishedFile.EnableSecurityFilesOfItems = c.EnableSecurityFilesOfItems;

                return retval;
            }
            catch (Exception ex)
            {
                // The resource text names publishing back into the vault, and the prefix is
                // ToPublishToVaultSetting, so failures here are reported under that name.
                throw new Exception(string.Format("Extensions/ToPublishToVaultSetting: {0}.\r\n{1}", 
                    Resources.ErrorDuringConversionSettingOfPublishingBackToVault, ex.Message));
            }
        }

        private static List<CategoryItemSettingConfiguration> ToCategoryRulesSettings(this List<SerializableCategoryItemSettingConfiguration> c, PublisherConfigurationCore vpcCore)
        {
            List<CategoryItemSettingConfiguration> retval = new List<CategoryItemSettingConfiguration>();
            try
            {
                if (c == null)
                {
                    return retval;
                }

                // Every entry is kept and order is preserved. A null entry throws when it is read,
                // and the whole list then fails through the catch.
                c.ForEach(i =>
                {
                // A new rule object is built for each entry, so the result shares no objects with
                // the serialized list.
                CategoryItemSettingConfiguration cisc = new CategoryItemSettingConfiguration();
                cisc.Checked = i.Checked;
                cisc.Assignment = i.Assignment;
                // Category is resolved by assignment and id; the lookup result is stored as
                // returned, so an unknown id is passed straight to the rule.
                cisc.Category = vpcCore.BehaviourServices.GetCategoryByEntityClassIdAndId(i.Assignment, i.CategoryId);
                // The rule is added even when the category lookup returned nothing.
                retval.Add(cisc);
                });

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Extensions/ToCategoryRulesSettings: {0}.\r\n{1}", 
                    Resources.ErrorDuringConversionCategoryRulesSettings, ex.Message));
            }
        }

        private static List<ConditionItemSettingConfiguration> ToConditionRulesSettings(this List<SerializableConditionItemSettingConfiguration> c, PublisherConfigurationCore vpcCore)
        {
            List<ConditionItemSettingConfiguration> retval = new List<ConditionItemSettingConfiguration>();
            try
            {
                if (c == null)
                {
                    return retval;
                }

                // Kept rules stay in input order. Example: stored property ids [3, 0, 7] give two
                // rules, for 3 and 7.
                c.ForEach(i =>
                {
                    ConditionItemSettingConfiguration cisc = new ConditionItemSettingConfiguration();
                    // Rules whose property id is zero or negative are dropped entirely, so the
                    // result can be shorter than the stored list.
                    if (i.PropertyId > 0)
                    {
                        cisc.EntityClassId = i.EntityClassId;
                        // The property is resolved from both the entity class and the id, so the
                        // same id under a different class can give a different property or none.
                        cisc.PropItem = vpcCore.VaultPropertiesServices.GetPropertyItemByEntityClassIdAndId(i.EntityClassId, i.PropertyId);
                        cisc.Checked = i.Checked;
                        cisc.Condition = i.Condition;
                        cisc.ConditionDescription = i.ConditionDescription;
                        // The stored description is overwritten by one derived from the condition
                        // and the property's data type; a property id that resolves to null makes
                        // this line throw.
                        cisc.ConditionDescription = i.Condition.ToConditionEnumDescriptionByStringEnumValue(cisc.PropItem.DataType);
                        // The comparison value is copied as stored. It is not checked against the
                        // property's data type.
                        cisc.Value = i.Value;
                        retval.Add(cisc);
                    }
                });

                return retval;
            }
            catch (Exception ex)
            {
                // Since the rules are converted in a single loop, one failing rule loses the whole
                // list, and only its message is kept.
                throw new Exception(string.Format("Extensions/ToConditionRulesSettings: {0}.\r\n{1}", 
                    Resources.ErrorDuringConversionConditionSettings, ex.Message));
            }
        }
        #endregion From XML-Configuration to Application

        #endregion
    }
}

/*
 * Converts publisher configuration between its runtime objects and its serializable objects. The
 * private GetSerializable…SpecificConfiguration helpers copy one module's specific settings into a
 * matching serializable object, storing enums as int flags and sketch names as one "|"-separated
 * string. ToPublisherConfig goes the other way: it builds a PublisherConfig from a
 * SerializablePublisherConfig and hands each section to its own To… extension method, passing
 * vpcCore down to the entity-type and pack-and-go conversions. Missing inputs mostly yield empty
 * or default objects rather than errors. Failures are rethrown as new Exception objects that carry
 * only the original message, prefixed with the method name or a resource text, so nested calls
 * build a chain of prefixes.
 */
using Autodesk.Connectivity.WebServices;
using System;
using System.Collections.Generic;
using System.Linq;

using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Properties;
using EVBERA.VaultPublisherConfiguration.Enums;

using EVBERA.VaultPublisherConfiguration.Services;

namespace EVBERA.VaultPublisherConfiguration
{
    public static partial class Extensions
    {
        #region SerializableBaseSpecificConfiguration GetSerializableSpecificConfiguration

        /// <summary>
        /// Copies every geo export setting from an InventorGeoSpecificConfiguration. The `as` cast
        /// gives null for any other subtype, so the first property read then throws
        /// NullReferenceException and the catch rethrows it with the module description. The catch
        /// reads c.PublishModule, so c itself must not be null.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableInventorGeoSpecificConfiguration(BaseSpecificConfiguration c)
        {
            var retval = new SerializableInventorGeoConfiguration();
            try
            {
                var cc = c as InventorGeoSpecificConfiguration;
                retval.UpdateInventorDocumentType = cc.UpdateInventorDocumentType;
                retval.InventorPublishingApplication = cc.InventorPublishingApplication;
                retval.GeoPublishingType = cc.GeoPublishingType;
                // The (int) cast stores the enum's underlying numeric value, not its name.
                // Renumbering members of these enums therefore changes what already stored
                // configurations mean, and the same holds for every …Flag assignment below.
                retval.InnerLineColorFlag = (int)cc.InnerLineColor;
                retval.InnerLineTypeFlag = (int)cc.InnerLineType;
                retval.OpenInViewer = cc.OpenInViewer;
                retval.OuterLineColorFlag = (int)cc.OuterLineColor;
                retval.OuterLineTypeFlag = (int)cc.OuterLineType;
                retval.Precision = cc.Precision;
                retval.SplineTolerance = cc.SplineTolerance;
                retval.UnitsFlag = (int)cc.Units;
                retval.BendsMarkerActivate = cc.BendsMarkerActivate;
                retval.BendsMarkerColorFlag = (int)cc.BendsMarkerColor;
                retval.BendsMarkerLength = cc.BendsMarkerLength;
                retval.BendsMarkerPointSymbolStyleFlag = (int)cc.BendsMarkerPointSymbolStyle;
                retval.BendsMarkerLineTypeFlag = (int)cc.BendsMarkerLineType;
                retval.BendsMarkerOffset = cc.BendsMarkerOffset;
                retval.BendExtentsMarkerActivate = cc.BendExtentsMarkerActivate;
                retval.BendExtentsMarkerActivateForMultipleBendRadius = cc.BendExtentsMarkerActivateForMultipleBendRadius;
                retval.BendExtentsMarkerColorFlag = (int)cc.BendExtentsMarkerColor;
                retval.BendExtentsMarkerLength = cc.BendExtentsMarkerLength;
                retval.BendExtentsMarkerLineTypeFlag = (int)cc.BendExtentsMarkerLineType;
                retval.BendExtentsMarkerOffset = cc.BendExtentsMarkerOffset;
                retval.BendExtentsMarkerSize = cc.BendExtentsMarkerSize;
                retval.BendExtentsMarkerPointSymbolStyleFlag = (int)cc.BendExtentsMarkerPointSymbolStyle;
                retval.TextMarkerActivate = cc.TextMarkerActivate;
                retval.TextMarkerColorFlag = (int)cc.TextMarkerColor;
                retval.TextMarkerFontSize = cc.TextMarkerFontSize;
                retval.TextMarkerLocationSketchName = cc.TextMarkerLocationSketchName;
                retval.SketchMarkerActivate = cc.SketchMarkerActivate;
                retval.SketchMarkerColorFlag = (int)cc.SketchMarkerColor;
                retval.SketchMarkerLineTypeFlag = (int)cc.SketchMarkerLineType;
                retval.SketchMarkerPointColorFlag = (int)cc.SketchMarkerPointColor;
                retval.SketchMarkerPointSymbolFlag = (int)cc.SketchMarkerPointSymbol;
                // When SketchMarkerSketchNames is null, the ?. skips ToList and
                // ListToSeparatedString receives null. Otherwise the names are passed in order
                // with "|" as the separator.
                retval.SketchMarkerSketchNames = (cc.SketchMarkerSketchNames?.ToList()).ListToSeparatedString("|");
                retval.SketchMarkerIncludeCenterPoints = cc.SketchMarkerIncludeCenterPoints;
                retval.PunchToolMarkerActivate = cc.PunchToolMarkerActivate;
                retval.PunchToolMarkerIncludeCenterPoints = cc.PunchToolMarkerIncludeCenterPoints;
                retval.PunchToolMarkerInclude2dRepresentation = cc.PunchToolMarkerInclude2dRepresentation;
                retval.PunchToolMarkerIncludePunchToolId = cc.PunchToolMarkerIncludePunchToolId;
                retval.PunchToolCenterSymbolFlag = (int)cc.PunchToolCenterSymbol;
                retval.PunchToolCenterColorFlag = (int)cc.PunchToolCenterColor;
                retval.PunchToolLineTypeFlag = (int)cc.PunchToolLineType;
                retval.PunchToolLineColorFlag = (int)cc.PunchToolLineColor;
                retval.PunchToolIdTextSize = cc.PunchToolIdTextSize;
                retval.PunchToolIdTextColorFlag = (int)cc.PunchToolIdTextColor;
                retval.PunchToolIdInheritPunchToolAngleToText = cc.PunchToolIdInheritPunchToolAngleToText;
                retval.PunchToolIdHorizontalTextAlignFlag = (int)cc.PunchToolIdHorizontalTextAlign;
                retval.PunchToolIdVerticalTextAlignFlag = (int)cc.PunchToolIdVerticalTextAlign;
                retval.BoostBendBuilderActivate = cc.BoostBendBuilderActivate;
                retval.BoostBendBuilderBendLineColorFlag = (int)cc.BoostBendBuilderBendLineColor;
                retval.BoostBendBuilderBendLineTypeDownFlag = (int)cc.BoostBendBuilderBendLineTypeDown;
                retval.BoostBendBuilderBendLineTypeUpFlag = (int)cc.BoostBendBuilderBendLineTypeUp;
                retval.BoostBendBuilderBendMethodFlag = (int)cc.BoostBendBuilderBendMethod;
                retval.BoostBendBuilderBendTechnicFlag = (int)cc.BoostBendBuilderBendTechnic;
                retval.BoostBendBuilderBendTypeFlag = (int)cc.BoostBendBuilderBendType;
                retval.BoostBendBuilderAttributesLibFileName = cc.BoostBendBuilderAttributesLibFileName;
                retval.BoostBendBuilderIgnoreThicknessForAttributes = cc.BoostBendBuilderIgnoreThicknessForAttributes;
                retval.BoostBendBuilderIgnoreInnerRadiusForAttributes = cc.BoostBendBuilderIgnoreInnerRadiusForAttributes;
                retval.MaterialConverterActivate = cc.MaterialConverterActivate;
                retval.MaterialConverterTableFileName = cc.MaterialConverterTableFileName;
                retval.MoveToFirstQuadrantActivate = cc.MoveToFirstQuadrantActivate;

                return retval;
            }
            catch (Exception e)
            {
                // Only e.Message is carried into the new exception. The stack and type of the
                // original failure are not kept.
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), e.Message));
            }
        }

        /// <summary>
        /// Plain copy of the STL export settings with no enum flattening. It has the same rule as
        /// the geo helper: a configuration of any other type makes cc null, and the first read
        /// throws into the catch.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableInventorStlSpecificConfiguration(BaseSpecificConfiguration c)
        {
            var retval = new SerializableInventorStlConfiguration();
            try
            {
                var cc = c as InventorStlSpecificConfiguration;
                retval.UpdateInventorDocumentType = cc.UpdateInventorDocumentType;
                retval.InventorPublishingApplication = cc.InventorPublishingApplication;
                retval.OutputFileType = cc.OutputFileType;
                retval.ExportUnits = cc.ExportUnits;
                retval.ExportFileStructure = cc.ExportFileStructure;
                retval.Resolution = cc.Resolution;
                retval.SurfaceDeviation = cc.SurfaceDeviation;
                retval.NormalDeviation = cc.NormalDeviation;
                retval.MaxEdgeLength = cc.MaxEdgeLength;
                retval.AspectRatio = cc.AspectRatio;
                retval.AllowMoveMeshNode = cc.AllowMoveMeshNode;
                retval.ExportColor = cc.ExportColor;
                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), e.Message));
            }
        }

        /// <summary>
        /// Copies the JT export settings one to one, including the configuration-file switch and
        /// path. A mismatched input type fails at the first property read, as in the helpers above.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableInventorJtSpecificConfiguration(BaseSpecificConfiguration c)
        {
            var retval = new SerializableInventorJtConfiguration();
            try
            {
                var cc = c as InventorJtSpecificConfiguration;
                retval.UpdateInventorDocumentType = cc.UpdateInventorDocumentType;
                retval.InventorPublishingApplication = cc.InventorPublishingApplication;
                retval.OutputFileType = cc.OutputFileType;
                retval.UseConfigurationFile = cc.UseConfigurationFile;
                retval.ConfigurationFile = cc.ConfigurationFile;
                retval.WorkPlanes = cc.WorkPlanes;
                retval.WorkAxes = cc.WorkAxes;
                retval.WorkPoints = cc.WorkPoints;
                retval.Sketches = cc.Sketches;
                retval.ProductManufacturingInformation = cc.ProductManufacturingInformation;
                retval.XTBrep = cc.XTBrep;
                retval.JTBrep = cc.JTBrep;
                retval.FileStructure = cc.FileStructure;
                retval.Version = cc.Version;
                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), e.Message));
            }
        }

        /// <summary>
        /// Copies the BOM export settings, including columns, structured level and item delimiter,
        /// without conversion. A non-BOM input fails at the first read.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableInventorBomSpecificConfiguration(BaseSpecificConfiguration c)
        {
            var retval = new SerializableInventorBomConfiguration();
            try
            {
                var cc = c as InventorBomSpecificConfiguration;
                retval.UpdateInventorDocumentType = cc.UpdateInventorDocumentType;
                retval.InventorPublishingApplication = cc.InventorPublishingApplication;
                retval.OutputFileType = cc.OutputFileType;
                retval.ViewToExport = cc.ViewToExport;
                retval.BomColumns = cc.BomColumns;
                retval.StructuredViewLevel = cc.StructuredViewLevel;
                retval.ExportVirtualComponents = cc.ExportVirtualComponents;
                retval.ItemDelimiter = cc.ItemDelimiter;
                retval.GetBomExtension = cc.GetBomExtension;

                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), e.Message));
            }
        }

        /// <summary>
        /// Unlike the Inventor helpers, this one null-checks the cast. A configuration of another
        /// type therefore returns a SerializableOfficePdfConfiguration with its default values
        /// instead of throwing.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableOfficePdfSpecificConfiguration(BaseSpecificConfiguration c)
        {
            var retval = new SerializableOfficePdfConfiguration();
            try
            {
                var cc = c as OfficePdfSpecificConfiguration;
                if (cc != null)
                {
                    retval.OnlyActiveSheets = cc.OnlyActiveSheets;
                    retval.SheetAsSeparateFile = cc.SheetAsSeparateFile;
                }
                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), e.Message));
            }
        }

        /// <summary>
        /// Same guarded pattern as the Office PDF helper. Only FileLinkToItem is copied, and an
        /// input of another type yields a default SerializableEplanConfiguration.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableEplanSpecificConfiguration(BaseSpecificConfiguration c)
        {
            var retval = new SerializableEplanConfiguration();
            try
            {
                var cc = c as EplanSpecificConfiguration;
                if (cc != null)
                {
                    retval.FileLinkToItem = cc.FileLinkToItem;
                }
                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), e.Message));
            }
        }

        /// <summary>
        /// Returns null for every input, so the copy-native-files module has no serializable
        /// specific configuration. Callers must accept a null result.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableCopyNativeFilesSpecificConfiguration(BaseSpecificConfiguration c)
        {
            try
            {
                return null;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), e.Message));
            }
        }

        /// <summary>
        /// Copies the always-update flag and turns each visualization job into a
        /// SerializableJobItem. An input of another type, or one with no jobs, gives an object
        /// whose VisualizationsJobs is left as its constructor made it.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableUpdateVisualizationSpecificConfiguration(BaseSpecificConfiguration c)
        {
            var retval = new SerializableUpdateVisulationConfiguration();
            try
            {
                var cc = c as UpdateVisualizationSpecificConfiguration;
                if (cc != null)
                {
                    retval.AlwaysUpdateVisualization = cc.AlwaysUpdateVisualization;
                    // With a null or empty job list nothing is added. Otherwise each job is added
                    // in list order, so priorities and their order survive the round trip.
                    if (cc.VisualizationJobs != null && cc.VisualizationJobs.Any())
                    {
                        cc.VisualizationJobs.ForEach((ji) =>
                        {
                            // The runtime JobType becomes the serialized JobName.
                            // ToPublishersJobsConfigs performs the reverse mapping, JobName back
                            // to JobType.
                            var visualizationJob = new SerializableJobItem
                            {
                                JobName = ji.JobType,
                                Priority = ji.Priority
                            };
                            retval.VisualizationsJobs.Add(visualizationJob);
                        });
                    }
                }
                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), e.Message));
            }
        }

        /// <summary>
        /// Copies the raster format, size and quality settings, plus whether an icon is written
        /// when no thumbnail exists. A non-thumbnail input fails at the first read.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableThumbnailSpecificConfiguration(BaseSpecificConfiguration c)
        {
            var retval = new SerializablePublishingThumbnailConfiguration();
            try
            {
                var cc = c as ThumbnailSpecificConfiguration;
                retval.JepgQuality = cc.JepgQuality;
                retval.RasterFormat = cc.RasterFormat;
                retval.WriteIconWhenThumbnailNotAvailable = cc.WriteIconWhenThumbnailNotAvailable;
                retval.RasterSize = cc.RasterSize;
                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), e.Message));
            }
        }

        /// <summary>
        /// Returns the concrete serializable visualization type rather than the base type. It
        /// copies the eight DWF publish and system-only switches, one for each of assemblies,
        /// drawings, parts and presentations.
        /// </summary>
        private static SerializablePublishingVisualizationConfiguration GetSerializableVisualizationSpecificConfiguration(BaseSpecificConfiguration c)
        {
            var retval = new SerializablePublishingVisualizationConfiguration();
            try
            {
                var cc = c as VisualizationSpecificConfiguration;
                retval.EnablePublishAssembliesDwf = cc.EnablePublishAssembliesDwf;
                retval.EnablePublishDrawingsDwf = cc.EnablePublishDrawingsDwf;
                retval.EnablePublishPartsDwf = cc.EnablePublishPartsDwf;
                retval.EnablePublishPresentationsDwf = cc.EnablePublishPresentationsDwf;
                retval.EnableOnlySystemDwfAssemblies = cc.EnableOnlySystemDwfAssemblies;
                retval.EnableOnlySystemDwfDrawings = cc.EnableOnlySystemDwfDrawings;
                retval.EnableOnlySystemDwfParts = cc.EnableOnlySystemDwfParts;
                retval.EnableOnlySystemDwfPresentations = cc.EnableOnlySystemDwfPresentations;
                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), e.Message));
            }
        }





        #endregion


        /// <summary>
        /// Entry point for rebuilding the runtime configuration. A null pc or a null vpcCore
        /// returns an empty PublisherConfig instead of throwing. Each later section is converted
        /// only if present, except pack-and-go and behaviours, which are converted unconditionally.
        /// </summary>
        public static PublisherConfig ToPublisherConfig(this SerializablePublisherConfig pc, PublisherConfigurationCore vpcCore)
        {
            var retval = new PublisherConfig();
            try
            {
                if ((pc == null) || (vpcCore == null)) return retval;
                // Both version strings are copied as they are, with no check or migration at this
                // step.
                retval.ConfigVersion = pc.ConfigVersion;
                retval.AssemblyVersion = pc.AssemblyVersion;
                if (pc.HistoryOfMigrationConfigs != null)
                {
                    // Each migration history entry is converted in order, as
                    // ToHistoryOfMigrationConfigs below shows.
                    retval.HistoryOfMigrationConfigs = pc.HistoryOfMigrationConfigs.ToHistoryOfMigrationConfigs();
                }

                // When GeneralConfig is absent, retval.General keeps whatever default the
                // PublisherConfig constructor set.
                if (pc.GeneralConfig != null)
                {
                    retval.General = pc.GeneralConfig.ToGeneralConfig();
                }

                if (pc.EntityTypesConfigs != null)
                {
                    // vpcCore is passed down because the per-module conversions for each entity
                    // type take it as an argument.
                    retval.EntityTypesConfigs = pc.EntityTypesConfigs.ToEntityTypesConfigs(vpcCore);
                }

                if (pc.PublishersJobsConfig != null)
                {
                    retval.PublishersJobsConfig = pc.PublishersJobsConfig.ToPublishersJobsConfigs();
                }

                // Unlike the sections above, these two calls run even when the serialized section
                // is null, so the extension methods may receive null as their source.
                retval.PackAndGoConfigs = pc.PackAndGoConfigs.ToPackAndGoConfigs(vpcCore);
                retval.Behaviours = pc.Behaviours.ToBehavioursConfig();
                return retval;
            }
            catch (Exception e)
            {
                // An inner failure from entity types ends up with nested prefixes. For example, a
                // bad entity gives "Extensions/ToPublisherConfig:", then
                // "Extensions/ToEntityTypesConfigs: …", then "Extensions/ToEntityTypesConfig: …",
                // then the original message.
                throw new Exception(string.Format("Extensions/ToPublisherConfig:\r\n{0}", e.Message));
            }
        }

        /// <summary>
        /// A null list gives an empty list. Otherwise the result has one element per input in the
        /// same order, and a null input element becomes a null element because
        /// ToHistoryOfMigrationConfig returns null for it.
        /// </summary>
        private static List<HistoryOfMigrationConfig> ToHistoryOfMigrationConfigs(this List<SerializableHistoryOfMigrationConfiguration> serializedHistoryOfMigrationConfigs)
        {
            var retval = new List<HistoryOfMigrationConfig>();
            if (serializedHistoryOfMigrationConfigs == null) return retval;
            serializedHistoryOfMigrationConfigs.ForEach((sc) =>
            {
                var historyOfMigrationConfig = sc.ToHistoryOfMigrationConfig();
                retval.Add(historyOfMigrationConfig);
            });
            return retval;
        }

        private static HistoryOfMigrationConfig ToHistoryOfMigrationConfig(this SerializableHistoryOfMigrationConfiguration config)
        {
            try
            {
                if (config == null) return null;
                DateTime migratedTime;
                // The TryParse result is not checked. For a null or unparsable string,
                // migratedTime is left at DateTime.MinValue, so "not a date" produces an entry
                // dated MinValue. Parsing uses the current culture.
                DateTime.TryParse(config.MigratedTime, out migratedTime);
                return new HistoryOfMigrationConfig(config.Name, migratedTime);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Extensions/ToSerializablePublishersJobsConfigs: {0}.\r\n{1}", Resources.ErrorDuringConversionOfConfigurationObjects, e.Message));
            }
        }

        /// <summary>
        /// A null source returns a GeneralConfiguration with its constructor defaults. Otherwise
        /// the logging level, language and three application-kill switches are copied directly.
        /// </summary>
        private static GeneralConfiguration ToGeneralConfig(this SerializableGeneralConfuration config)
        {
            var retval = new GeneralConfiguration();
            try
            {
                if (config == null) return retval;
                retval.LoggingLevel = config.LoggingLevel;
                retval.SelectedLanguage = config.SelectedLanguage;
                retval.KillAutoCadApplication = config.KillAutoCadApplication;
                retval.KillInventorApplication = config.KillInventorApplication;
                retval.KillOfficeApplications = config.KillOfficeApplications;
                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Extensions/ToGeneralConfig: {0}.\r\n{1}", Resources.ErrorDuringConversionOfConfigurationObjects, e.Message));
            }
        }

        /// <summary>
        /// A null config, a null Jobs list or an empty Jobs list all return a fresh
        /// PublishersJobsConfiguration with nothing added. Otherwise each serialized job is added
        /// in order, with JobName mapped back to JobType.
        /// </summary>
        private static PublishersJobsConfiguration ToPublishersJobsConfigs(this SerializablePublishersJobsConfiguration config)
        {
            var retval = new PublishersJobsConfiguration();
            try
            {
                if (config != null
                    && config.Jobs != null
                    && config.Jobs.Any())
                {
                    config.Jobs.ForEach((sji) =>
                    {
                        var pji = new PublisherJobItem
                        {
                            JobType = sji.JobName,
                            Priority = sji.Priority
                        };
                        retval.Jobs.Add(pji);
                    });
                }
                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Extensions/ToSerializablePublishersJobsConfigs: {0}.\r\n{1}", Resources.ErrorDuringConversionOfConfigurationObjects, e.Message));
            }
        }

        #region Entity operators

         /// <summary>
         /// A null list gives an empty list. Each element is converted with the same vpcCore, and
         /// the results keep the input order.
         /// </summary>
         private static List<EntityTypeConfiguration> ToEntityTypesConfigs(this List<SerializableEntityTypeConfiguration> entityTypesConfig, PublisherConfigurationCore vpcCore)
        {
            var retval = new List<EntityTypeConfiguration>();
            try
            {
                if (entityTypesConfig == null) return retval;
                // The lambda parameter is named e, which is why the catch below uses ex.
                entityTypesConfig.ForEach((e) =>
                {
                    var item = e.ToEntityTypesConfig(vpcCore);
                    retval.Add(item);
                });
            }
            catch (Exception ex)
            {
                // Failures from ToEntityTypesConfig already carry their own prefix and entity
                // description. This adds a second prefix around that message.
                throw new Exception(string.Format("Extensions/ToEntityTypesConfigs: {0}.\r\n{1}", Resources.ErrorDuringConversionOfConfigurationObjects, ex.Message));
            }
            return retval;
        }

        /// <summary>
        /// The result starts with EntityClassIds.NA, so a null source returns an NA entity
        /// configuration rather than null.
        /// </summary>
        private static EntityTypeConfiguration ToEntityTypesConfig(this SerializableEntityTypeConfiguration c, PublisherConfigurationCore vpcCore)
        {
            var retval = new EntityTypeConfiguration(EntityClassIds.NA);
            try
            {
                if (c == null) return retval;
                // Replaces the NA placeholder with the stored class id before any module list is
                // converted.
                retval.EntityClassId = c.EntityClassId;
                // Creates the command configuration only if the constructor did not, so the five
                // Show… flags always have an object to land on.
                if (retval.PublishCommandConfig == null) { retval.PublishCommandConfig = new PublishCommandConfiguration(); }
                retval.PublishCommandConfig.ShowJobPublishCommand = c.ShowJobPublishCommand;
                // The serialized property name ShowLocalPublishCommnad is used as it stands, and
                // its value feeds ShowLocalPublishCommand.
                retval.PublishCommandConfig.ShowLocalPublishCommand = c.ShowLocalPublishCommnad;
                retval.PublishCommandConfig.ShowPublishedFilesCommand = c.ShowPublishedFilesCommand;
                retval.PublishCommandConfig.ShowPackAndGoCommand = c.ShowPackAndGoCommand;
                retval.PublishCommandConfig.ShowTabOfPublishedFiles = c.ShowTabOfPublishedFiles;

                // Each module list goes through ToPublishingModuleConfigurations with vpcCore. No
                // null check happens here, so a missing list is passed as null to that method.
                retval.AutoCadDwgs = c.AutoCadDwgs.ToPublishingModuleConfigurations(vpcCore);
                retval.AutoCadPdfs = c.AutoCadPdfs.ToPublishingModuleConfigurations(vpcCore);
                retval.AutoCadRasters = c.AutoCadRasters.ToPublishingModuleConfigurations(vpcCore);
                retval.InventorDrawingToAutoCads = c.InventorDrawingToAutoCads.ToPublishingModuleConfigurations(vpcCore);
                retval.InventorDxfs = c.InventorDxfs.ToPublishingModuleConfigurations(vpcCore);
                retval.InventorPdfs = c.InventorPdfs.ToPublishingModuleConfigurations(vpcCore);
                retval.InventorRasters = c.InventorRasters.ToPublishingModuleConfigurations(vpcCore);
                retval.InventorSats = c.InventorSats.ToPublishingModuleConfigurations(vpcCore);
                retval.InventorSteps = c.InventorSteps.ToPublishingModuleConfigurations(vpcCore);
                retval.InventorGeos = c.InventorGeos.ToPublishingModuleConfigurations(vpcCore);
                retval.InventorStls = c.InventorStls.ToPublishingModuleConfigurations(vpcCore);
                retval.InventorJts = c.InventorJts.ToPublishingModuleConfigurations(vpcCore);
                retval.InventorBoms = c.InventorBoms.ToPublishingModuleConfigurations(vpcCore);
                retval.OfficePdfs = c.OfficePdfs.ToPublishingModuleConfigurations(vpcCore);
                retval.CopyNativeFiles = c.CopyNativeFiles.ToPublishingModuleConfigurations(vpcCore);
                // The serialized names differ from the runtime names: Thumbnails becomes
                // PublishingThumbnails and Visualizations becomes PublishingVisualizations.
                retval.PublishingThumbnails = c.Thumbnails.ToPublishingModuleConfigurations(vpcCore);
                retval.PublishingVisualizations = c.Visualizations.ToPublishingModuleConfigurations(vpcCore);
                retval.Eplans = c.Eplans.ToPublishingModuleConfigurations(vpcCore);
                retval.UpdateVisualisations = c.UpdateVisualisations.ToPublishingModuleConfigurations(vpcCore);
                return retval;
            }
            catch (Exception e)
            {
                // By this point c is known to be non-null, because the null case returned earlier.
                // That lets the message include the entity class description.
                throw new Exception(string.Format("Extensions/ToEntityTypesConfig: {0} '{1}'.\r\n{2}", Resources.ErrorDuringConversionOfConfigurationObjectsForEntity, GetDescription(c.EntityClassId), e.Message));
            }
        }

        #endregion
    }
}

/*
 * Converts the serializable objects of the central publisher configuration into the configuration
 * objects the user interface works with. ToCustomProcessesSettings walks custom applications,
 * custom jobs, paper formats and watermark definitions, sorts applications and jobs into
 * pre-process, application-process or post-process groups, and hands each watermark entry to the
 * text or picture converter. ToBaseSpecificConfig reads the publishing module stored in a
 * serialized specific configuration and calls the matching Get...SpecificConfiguration helper.
 * Each helper casts the object to its serializable subtype and copies the fields into a new module
 * configuration. Every method catches failures and throws a plain Exception whose message keeps
 * only the caught message behind its own prefix, so nested failures reach the caller as chained
 * message lines.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using System;
using Autodesk.Connectivity.WebServices;

namespace EVBERA.VaultPublisherConfiguration
{
    #region Extension
    public static partial class Extensions
    {
        /// <summary>
        /// To custom processes settings.
        /// </summary>
        /// <param name="serializableCustomProcessItem">Centralized serializable vault publisher configuration object.</param>
        /// <param name="vpcCore">System settings objects for user interface.</param>
        /// <returns>Custom process settings used by the user interface.</returns>
        private static CustomProcessSettingConfiguration ToCustomProcessesSettings(this SerializableCustomProcessItem serializableCustomProcessItem, PublisherConfigurationCore vpcCore)
        {
            // The result is created before the null check, so a null source still yields an empty
            // settings object rather than null. Its PreProcess, ApplicationProcess, PostProcess
            // and Watermarks members are written to directly below, so the new object must already
            // provide them.
            var retVal = new CustomProcessSettingConfiguration();

            try
            {
                // A null source is not treated as an error: the caller gets the empty
                // configuration and no list is touched.
                if (serializableCustomProcessItem == null) return retVal;

                // The null-conditional call skips a missing application list. A new
                // CustomApplicationConfiguration is built for each serialized entry and filled
                // with its plain field values.
                serializableCustomProcessItem.CustomApplications?.ForEach(sca =>
                {
                    var customApp = new CustomApplicationConfiguration
                    {
                        Id = sca.Id,
                        ProcessType = sca.ProcessType,
                        Enable = sca.Enable,
                        ApplicationPath = sca.ApplicationPath,
                        Parameters = sca.Parameters,
                        CustomProcessEventType = sca.CustomProcessEventType,
                    };

                    #region" Compatibility with previous versions"
                    // Entries stored without an event type get one derived from their process
                    // type, and only post-process applications are filled in. For example,
                    // ProcessType PostProcessApplication with event type NA becomes
                    // AfterCopiedToTargetFolder, while a PreProcessApplication with NA keeps NA.
                    // An entry that already has an event type is never changed.
                    if (customApp.CustomProcessEventType == CustomProcessEventTypes.NA)
                        switch (sca.ProcessType)
                        {
                            case CustomProcessTypes.PostProcessApplication:
                                customApp.CustomProcessEventType = CustomProcessEventTypes.AfterCopiedToTargetFolder;
                                break;

                        }
                    #endregion "Compatibility with previous versions"

                    // Routes the application into the group matching its process type. NA,
                    // UpdateSequenceNumber and any other value, including the job process types,
                    // fall through without an Add, so such entries do not appear in the result at
                    // all.
                    switch (sca.ProcessType)
                    {
                        case CustomProcessTypes.NA:
                            break;
                        case CustomProcessTypes.PreProcessApplication:
                            retVal.PreProcess.CustomApplications.Add(customApp);
                            break;
                        case CustomProcessTypes.ApplicationProcess:
                            retVal.ApplicationProcess.CustomApplications.Add(customApp);
                            break;
                        case CustomProcessTypes.UpdateSequenceNumber:
                            break;
                        case CustomProcessTypes.PostProcessApplication:
                            retVal.PostProcess.CustomApplications.Add(customApp);
                            break;
                        default:
                            break;
                    }
                });

                // Jobs are converted like applications but into TrainJobItem objects. ProcessType
                // is not copied onto the item; it is used only to pick the group the item joins.
                serializableCustomProcessItem.CustomJobs?.ForEach(stj =>
                {
                    var tj = new TrainJobItem
                    {
                        Id = stj.Id,
                        Enable = stj.Enable,
                        ContinueWithTargetEntity = stj.ContinueWithTargetEntity,
                        Priority = stj.Priority,
                        Name = stj.Name
                    };

                    // Parameters are added in source order with no duplicate check. A null
                    // parameter list leaves the job with the Parameters collection it was created
                    // with, which must exist for Add to work when parameters are present.
                    stj.Parameters?.ForEach(stjp =>
                    {
                        // Each parameter is rebuilt through the TrainJobParam constructor from
                        // name, description, value and base parameter.
                        var tjp = new TrainJobParam(stjp.Name, stjp.Description, stjp.Value, stjp.BaseParameter);
                        tj.Parameters.Add(tjp);
                    });

                    // Only PreProcessJob and PostProcessJob are kept. A job marked with any other
                    // process type, such as PreProcessApplication, is built but never reaches the
                    // result.
                    switch (stj.ProcessType)
                    {
                        case CustomProcessTypes.PreProcessJob:
                            retVal.PreProcess.CustomJobs.Add(tj);
                            break;
                        case CustomProcessTypes.PostProcessJob:
                            retVal.PostProcess.CustomJobs.Add(tj);
                            break;
                        default:
                            break;
                    }
                });

                // The list is emptied first so the result holds exactly the serialized formats,
                // whatever the new Watermarks object started with. With no serialized formats, the
                // list stays empty.
                retVal.Watermarks.Formats.Clear();

                // Copy all the formats serialized to be used in interface.
                serializableCustomProcessItem.Watermarks?.Formats?.ForEach(spf =>
                {
                    // Each format is copied field by field into a new PaperFormat, and the list
                    // keeps the source order.
                    var format = new PaperFormat
                    {
                        Id = spf.Id,
                        FormatDescription = spf.FormatDescription,
                        AxisX = spf.AxisX,
                        AxisY = spf.AxisY,
                        MeasuringUnit = spf.MeasuringUnit
                    };

                    retVal.Watermarks.Formats.Add(format);
                });

                // We iterate on the central centralized vault publisher configuration.
                serializableCustomProcessItem.Watermarks?.WatermarkConfigurations.ForEach(swc =>
                {
                    // Stays null for any entry that is neither a text nor a picture configuration,
                    // and the check below then skips that entry.
                    BaseWatermarkConfiguration item = null;

                    // Check object type.
                    if (swc is SerializableWatermarkTextConfiguration stc)
                    {
                        // Text watermarks need vpcCore because font and color are stored as names
                        // and must be resolved against the items it lists.
                        item = stc.ToWatermarkTextConfig(vpcCore);
                    }
                    else if (swc is SerializableWatermarkPictureConfiguration swpc)
                    {
                        // Picture watermarks carry only plain values, so no lookup context is
                        // passed.
                        item = swpc.ToWatermarkPictureConfig();
                    }

                    // Unknown watermark kinds are dropped instead of being stored as null entries,
                    // so consumers of WatermarkConfigurations see only text or picture items.
                    if (item != null) retVal.Watermarks.WatermarkConfigurations.Add(item);
                });

                return retVal;

            }
            catch (Exception ex)
            {
                // Only the caught message is kept, placed behind the method prefix and a localized
                // resource text. The original exception is not attached as InnerException. A
                // failure in ToWatermarkTextConfig therefore arrives as that method's prefixed
                // line, wrapped again by this prefixed line.
                throw new Exception(String.Format("Extensions/ToCustomProcessesSettings: {0}.\r\n{1}", Resources.ErrorDuringConversionConditionSettings, ex.Message));
            }
        }

        /// <summary>
        /// To text watermark configuration.
        /// </summary>
        /// <param name="serializableWatermarkTextConfig">Centralized serializable vault publisher configuration object.</param>
        /// <param name="vpcCore">System settings objects for user interface.</param>
        /// <returns>Class that handles the watermark format settings.</returns>
        private static WatermarkTextConfiguration ToWatermarkTextConfig(this SerializableWatermarkTextConfiguration serializableWatermarkTextConfig, PublisherConfigurationCore vpcCore)
        {
            // Any exception thrown while the initializer runs aborts the whole conversion of this
            // watermark and is reported through the catch below.
            try
            {
                // Font and Color are chosen by comparing each candidate's ToString with the stored
                // name while ignoring case, so a stored "arial" matches an item shown as "Arial",
                // and the first match is taken. WatermarkTextSettings is not replaced: the nested
                // initializer only sets its Name, so the object the new configuration creates must
                // already exist. FontSize is rebuilt from the stored number through the FontSize
                // constructor.
                var retVal = new WatermarkTextConfiguration
                {
                    Id = serializableWatermarkTextConfig.Id,
                    Enable = serializableWatermarkTextConfig.Enable,
                    LocationType = serializableWatermarkTextConfig.LocationType,
                    EnableSpecificFormatSettings = serializableWatermarkTextConfig.EnableSpecificFormatSettings,
                    Format = serializableWatermarkTextConfig.Format,
                    Font = vpcCore.Utils.InstalledFontItems.Find(f => f.ToString().Equals(serializableWatermarkTextConfig.FontFamilyName, StringComparison.OrdinalIgnoreCase)),
                    FntSize = new FontSize(serializableWatermarkTextConfig.FontSize),
                    Bold = serializableWatermarkTextConfig.Bold,
                    Alpha = serializableWatermarkTextConfig.Alpha,
                    Italic = serializableWatermarkTextConfig.Italic,
                    Underline = serializableWatermarkTextConfig.Underline,
                    Color = vpcCore.Utils.SystemColorItems.Find(sc => sc.ToString().Equals(serializableWatermarkTextConfig.ColorName, StringComparison.OrdinalIgnoreCase)),
                    WatermarkTextSettings = { Name = ToNamingConfiguration(serializableWatermarkTextConfig.WatermarkTextSettings, vpcCore) },
                    SpecificLocationAxisX = serializableWatermarkTextConfig.SpecificLocationAxisX,
                    SpecificLocationAxisY = serializableWatermarkTextConfig.SpecificLocationAxisY,
                    SpecificLocationRotation = serializableWatermarkTextConfig.SpecificLocationRotation
                };

                // The caller adds this object to the watermark list only because it is not null.
                return retVal;
            }
            catch (Exception ex)
            {
                // Wraps the failure with the method prefix and resource text, keeping only the
                // caught message.
                throw new Exception(String.Format("Extensions/ToWatermarkTextConfig: {0}.\r\n{1}", Resources.ErrorDuringConversionTextWatermarkSettings, ex.Message));
            }

        }

        /// <summary>
        /// To watermark picture configuration.
        /// </summary>
        /// <param name="serializableWatermarkPictureConfig">Centralized serializable vault publisher configuration object.</param>
        /// <returns>Class to configure picture settings which is to add to the imported data.</returns>
        private static WatermarkPictureConfiguration ToWatermarkPictureConfig(this SerializableWatermarkPictureConfiguration serializableWatermarkPictureConfig)
        {
            // Every field is copied as stored. The file location and picture file name are carried
            // over as they are, without any lookup or check against the file system.
            try
            {
                // Uses a single initializer like the text converter, so a failure in any
                // assignment aborts the whole picture conversion.
                var retVal = new WatermarkPictureConfiguration
                {
                    Id = serializableWatermarkPictureConfig.Id,
                    Enable = serializableWatermarkPictureConfig.Enable,
                    LocationType = serializableWatermarkPictureConfig.LocationType,
                    EnableSpecificFormatSettings = serializableWatermarkPictureConfig.EnableSpecificFormatSettings,
                    Format = serializableWatermarkPictureConfig.Format,
                    AdjustPicture = serializableWatermarkPictureConfig.AdjustPicture,
                    FileLocation = serializableWatermarkPictureConfig.FileLocation,
                    PictureFileName = serializableWatermarkPictureConfig.PictureFileName,
                    SpecificLocationAxisX = serializableWatermarkPictureConfig.SpecificLocationAxisX,
                    SpecificLocationAxisY = serializableWatermarkPictureConfig.SpecificLocationAxisY,
                    SpecificLocationRotation = serializableWatermarkPictureConfig.SpecificLocationRotation
                };

                return retVal;
            }
            catch (Exception ex)
            {
                // Only the caught message survives in the new exception. The caller's own catch
                // wraps it once more.
                throw new Exception(String.Format("Extensions/ToWatermarkTextConfig: {0}.\r\n{1}", Resources.ErrorDuringConversionTextWatermarkSettings, ex.Message));
            }

        }

        /// <summary>
        /// Converted to base specific configuration.
        /// </summary>
        /// <param name="serializableBaseSpecificConfig">Specific configuration object module serialized.</param>
        /// <returns>Base specific configuration.</returns>
        internal static BaseSpecificConfiguration ToBaseSpecificConfig(this SerializableBaseSpecificConfiguration serializableBaseSpecificConfig)
        {
            // Object returned.
            BaseSpecificConfiguration baseSpecificConfig = null;
            // Failures from any helper are caught here, so callers see one exception type whatever
            // module failed.
            try
            {
                // A null input returns null rather than throwing, so callers must be ready for a
                // null result.
                if (serializableBaseSpecificConfig == null)
                    return baseSpecificConfig;

                // Dispatch is on the PublishingModule value stored in the serialized object, not
                // on its runtime type, and each helper then casts to the subtype it expects. For
                // example, a SerializableInventorPdfConfiguration whose PublishingModule is
                // InventorPdf goes to GetInventorPdfSpecificConfiguration and comes back as an
                // InventorPdfSpecificConfiguration.
                switch (serializableBaseSpecificConfig.PublishingModule)
                {
                    case PublishModuleTypes.AutoCadDwg:
                        baseSpecificConfig = GetAutoCadDwgSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.AutoCadPdf:
                        baseSpecificConfig = GetAutoCadPdfSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.AutoCadRaster:
                        baseSpecificConfig = GetAutoCadRasterSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.InventorDrawingToAutoCad:
                        baseSpecificConfig = GetInventorDrawingToAutoCadSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.InventorDxf:
                        baseSpecificConfig = GetInventorDxfSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.InventorPdf:
                        baseSpecificConfig = GetInventorPdfSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.InventorRaster:
                        baseSpecificConfig = GetInventorRasterSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.InventorSat:
                        baseSpecificConfig = GetInventorSatSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.InventorStep:
                        baseSpecificConfig = GetInventorStepSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.InventorGeo:
                        baseSpecificConfig = GetInventorGeoSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.InventorStl:
                        baseSpecificConfig = GetInventorStlSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.InventorJt:
                        baseSpecificConfig = GetInventorJtSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.InventorBom:
                        baseSpecificConfig = GetInventorBomSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.OfficePdf:
                        baseSpecificConfig = GetOfficePdfSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.Eplan:
                        baseSpecificConfig = GetEplanSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.CopyNativeFiles:
                        baseSpecificConfig = GetCopyNativeFilesSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.UpdateVisualization:
                        baseSpecificConfig = GetUpdateVisualizationSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.PublishingThumbnail:
                        baseSpecificConfig = GetThumbnailSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    case PublishModuleTypes.PublishingVisualization:
                        baseSpecificConfig = GetVisualizationSpecificConfiguration(serializableBaseSpecificConfig);
                        break;
                    // A module value without a case leaves the result null, the same outcome as a
                    // null input.
                    default:
                        break;
                }
                // The value returned is whatever the chosen helper produced, typed as the common
                // base.
                return baseSpecificConfig;

            }
            catch (Exception ex)
            {
                // Helper failures arrive here already carrying the module description, and this
                // adds the method prefix as one more line in front.
                throw new Exception(String.Format("Extensions/ToBaseSpecificConfig: {0}.\r\n{1}", Resources.ConvertSpecificConfigurationError, ex.Message));
            }
        }

        /// <summary>
        /// Gets auto cad DWG specific configuration.
        /// </summary>
        /// <param name="serializableBaseSpecificConfig">Specific configuration object module serialized.</param>
        /// <returns>AutoCAD DWG file configuration object module.</returns>
        private static BaseSpecificConfiguration GetAutoCadDwgSpecificConfiguration(SerializableBaseSpecificConfiguration serializableBaseSpecificConfig)
        {
            // The target object is created before the try and then filled from the cast source.
            var baseSpecificConfig = new AutoCadDwgSpecificConfiguration();
            try
            {
                // The as cast yields null when the object is not a
                // SerializableAutoCadDwgConfiguration, for instance when PublishingModule and the
                // actual subtype disagree. The next property read then throws, and the catch
                // reports the failure with the module description.
                var item = serializableBaseSpecificConfig as SerializableAutoCadDwgConfiguration;

                baseSpecificConfig.PublishingApplication = item.PublishingApplication;

                // The target DWG version is copied as stored, without being mapped to another
                // value.
                baseSpecificConfig.TargetAutoCadDwgVersion = item.TargetAutoCadDwgVersion;

                return baseSpecificConfig;
            }
            catch (Exception ex)
            {
                // The message is built from a resource format string filled in with the module's
                // description and the caught message.
                throw new Exception(String.Format(Resources.UnableConvertTheSpecificConfigurationForTheModule, Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(serializableBaseSpecificConfig.PublishingModule), ex.Message));
            }
        }

        /// <summary>
        /// Gets auto cad PDF specific configuration.
        /// </summary>
        /// <param name="serializableBaseSpecificConfig">Specific configuration object module serialized.</param>
        /// <returns>AutoCAD PDF file configuration object module.</returns>
        private static BaseSpecificConfiguration GetAutoCadPdfSpecificConfiguration(SerializableBaseSpecificConfiguration serializableBaseSpecificConfig)
        {
            var baseSpecificConfig = new AutoCadPdfSpecificConfiguration();
            try
            {
                // Cast as in the other helpers; a mismatched subtype ends in the catch below.
                var item = serializableBaseSpecificConfig as SerializableAutoCadPdfConfiguration;

                baseSpecificConfig.PublishingApplication = item.PublishingApplication;

                // Range mode and page bounds are copied unchanged, so their meaning is settled
                // wherever PublishRange is read.
                baseSpecificConfig.PublishRange = item.PublishRange;

                baseSpecificConfig.PublishFromPage = item.PublishFromPage;

                baseSpecificConfig.PublishToPage = item.PublishToPage;

                baseSpecificConfig.StyleSheetName = item.StyleSheetName;

                baseSpecificConfig.SheetAsSeparateFile = item.SheetAsSeparateFile;

                return baseSpecificConfig;
            }
            catch (Exception ex)
            {
                // Wraps the failure with the module description taken from PublishingModule, which
                // is still readable even when the cast failed.
                throw new Exception(String.Format(Resources.UnableConvertTheSpecificConfigurationForTheModule, GetDescription(serializableBaseSpecificConfig.PublishingModule), ex.Message));
            }
        }

        /// <summary>
        /// Gets auto cad raster specific configuration.
        /// </summary>
        /// <param name="serializableBaseSpecificConfig">Specific configuration object module serialized.</param>
        /// <returns>AutoCAD raster file configuration object module.</returns>
        private static BaseSpecificConfiguration GetAutoCadRasterSpecificConfiguration(SerializableBaseSpecificConfiguration serializableBaseSpecificConfig)
        {
            try
            {
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Resources.UnableConvertTheSpecificConfigurationForTheModule, GetDescription(serializableBaseSpecificConfig.PublishingModule), ex.Message));
            }
        }

        /// <summary>
        /// Gets inventor drawing to auto cad specific configuration.
        /// </summary>
        /// <param name="serializableBaseSpecificConfig">Specific configuration object module serialized.</param>
        /// <returns>Inventor drawing to AutoCAD DXF/DWG file configuration object module.</returns>
        private static BaseSpecificConfiguration GetInventorDrawingToAutoCadSpecificConfiguration(SerializableBaseSpecificConfiguration serializableBaseSpecificConfig)
        {
            // Besides flat fields, this configuration holds nested option objects that are filled
            // in rather than replaced.
            var baseSpecificConfig = new InventorDrawingToAutoCadSpecificConfiguration();
            try
            {
                // Cast as in the other helpers; a mismatched subtype ends in the catch below.
                var item = serializableBaseSpecificConfig as SerializableInventorDrawingToAutoCadConfiguration;


                // The serialized form stores the version flat, and it goes into the nested
                // AutoCadDwgDxfVersionConfig. That nested object must already exist on the new
                // configuration, or the assignment throws and the catch reports the module.
                baseSpecificConfig.AutoCadDwgDxfVersionConfig.TargetAutoCadDwgVersion = item.TargetAutoCadDwgVersion;

                // Options goes into the nested InventorDwgDxfOption object, which must likewise
                // exist already.
                baseSpecificConfig.InventorDwgDxfOption.Options = item.Options;

                baseSpecificConfig.DeferUpdates = item.DeferUpdates;

                // The publication method setting is copied alongside the nested options.
                baseSpecificConfig.DwgDxfPublicationConfigMethods = item.DwgDxfPublicationConfigMethods;

                baseSpecificConfig.UpdateInventorDocumentType = item.UpdateInventorDocumentType;

                baseSpecificConfig.InventorPublishingApplication = item.InventorPublishingApplication;

                baseSpecificConfig.SheetAsSeparateFile = item.SheetAsSeparateFile;

                return baseSpecificConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Resources.UnableConvertTheSpecificConfigurationForTheModule, GetDescription(serializableBaseSpecificConfig.PublishingModule), ex.Message));
            }
        }

        /// <summary>
        /// Gets inventor DXF specific configuration.
        /// </summary>
        /// <param name="serializableBaseSpecificConfig">Specific configuration object module serialized.</param>
        /// <returns>Inventor DXF/DWG file configuration object module.</returns>
        private static BaseSpecificConfiguration GetInventorDxfSpecificConfiguration(SerializableBaseSpecificConfiguration serializableBaseSpecificConfig)
        {
            // The DXF configuration copies update and application settings plus flat-pattern
            // creation and the options text.
            var baseSpecificConfig = new InventorDxfSpecificConfiguration();
            try
            {
                // Cast as in the other helpers; a mismatched subtype ends in the catch below.
                var item = serializableBaseSpecificConfig as SerializableInventorDxfConfiguration;

                baseSpecificConfig.DeferUpdates = item.DeferUpdates;

                baseSpecificConfig.CreateFlatPattenAutomatically = item.CreateFlatPattenAutomatically;

                baseSpecificConfig.UpdateInventorDocumentType = item.UpdateInventorDocumentType;

                baseSpecificConfig.InventorPublishingApplication = item.InventorPublishingApplication;

                // Trim removes surrounding whitespace, so " opts " becomes "opts". A null Options
                // throws here, and the failure is reported through the catch with the module
                // description.
                baseSpecificConfig.Options = item.Options.Trim();

                return baseSpecificConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Resources.UnableConvertTheSpecificConfigurationForTheModule, GetDescription(serializableBaseSpecificConfig.PublishingModule), ex.Message));
            }
        }

        /// <summary>
        /// Gets inventor PDF specific configuration.
        /// </summary>
        /// <param name="serializableBaseSpecificConfig">Specific configuration object module serialized.</param>
        /// <returns>Inventor PDF file configuration object module.</returns>
        private static BaseSpecificConfiguration GetInventorPdfSpecificConfiguration(SerializableBaseSpecificConfiguration serializableBaseSpecificConfig)
        {
            // The PDF configuration shares the update and application fields of the other Inventor
            // helpers and adds range, color and resolution settings.
            var baseSpecificConfig = new InventorPdfSpecificConfiguration();
            try
            {
                // Cast as in the other helpers; a mismatched subtype ends in the catch below.
                var item = serializableBaseSpecificConfig as SerializableInventorPdfConfiguration;

                baseSpecificConfig.DeferUpdates = item.DeferUpdates;

                baseSpecificConfig.UpdateInventorDocumentType = item.UpdateInventorDocumentType;

                baseSpecificConfig.InventorPublishingApplication = item.InventorPublishingApplication;

                // The range mode and page bounds are copied unchanged, as in the AutoCAD PDF
                // helper.
                baseSpecificConfig.PublishingRange = item.PublishingRange;

                baseSpecificConfig.PublishFromPage = item.PublishFromPage;

                baseSpecificConfig.PublishToPage = item.PublishToPage;

                // The black-and-white and thickness settings are copied as plain values.
                baseSpecificConfig.BlackAndWhiteConversion = item.BlackAndWhiteConversion;

                baseSpecificConfig.RemoveThickness = item.RemoveThickness;

                baseSpecificConfig.VectorResolution = item.VectorResolution;

                baseSpecificConfig.SheetAsSeparateFile = item.SheetAsSeparateFile;

                return baseSpecificConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Resources.UnableConvertTheSpecificConfigurationForTheModule, GetDescription(serializableBaseSpecificConfig.PublishingModule), ex.Message));
            }
        }

        /// <summary>
        /// Gets inventor raster specific configuration.
        /// </summary>
        /// <param name="serializableBaseSpecificConfig">Specific configuration object module serialized.</param>
        /// <returns>Inventor raster file configuration object module.</returns>
        private static BaseSpecificConfiguration GetInventorRasterSpecificConfiguration(SerializableBaseSpecificConfiguration serializableBaseSpecificConfig)
        {
            // The raster configuration has the most fields of the helpers here: method, color,
            // quality, format, size, range, views and levels of detail.
            var baseSpecificConfig = new InventorRasterSpecificConfiguration();
            try
            {
                // Cast as in the other helpers; a mismatched subtype ends in the catch below.
                var item = serializableBaseSpecificConfig as SerializableInventorRasterConfiguration;

                baseSpecificConfig.RasterPublicationMethod = item.RasterPublicationMethod;

                baseSpecificConfig.DeferUpdates = item.DeferUpdates;

                baseSpecificConfig.UpdateInventorDocumentType = item.UpdateInventorDocumentType;

                baseSpecificConfig.InventorPublishingApplication = item.InventorPublishingApplication;

                // Both the enabling flag and the conversion setting for black and white are
                // copied. They are separate fields on both sides and are not reconciled here.
                baseSpecificConfig.EnableBlackAndWhiteConversion = item.EnableBlackAndWhiteConversion;

                baseSpecificConfig.RemoveThickness = item.RemoveThickness;

                baseSpecificConfig.BlackAndWhiteConversion = item.BlackAndWhiteConversion;

                baseSpecificConfig.JepgQuality = item.JepgQuality;

                baseSpecificConfig.Offset = item.Offset;

                baseSpecificConfig.RasterFormat = item.RasterFormat;

                // The serialized form stores Width and Height flat, and they go into the nested
                // Resolution object, which must already exist on the new configuration.
                baseSpecificConfig.Resolution.Width = item.Width;

                baseSpecificConfig.Resolution.Height = item.Height;

                baseSpecificConfig.PublishingRange = item.PublishingRange;

                baseSpecificConfig.PublishFromPage = item.PublishFromPage;

                baseSpecificConfig.PublishToPage = item.PublishToPage;

                baseSpecificConfig.SheetAsSeparateFile = item.SheetAsSeparateFile;

                baseSpecificConfig.OnlyCurrentSheet = item.OnlyCurrentSheet;

                baseSpecificConfig.VectorResolution = item.VectorResolution;
                
                // The source document type, view names, view type and level-of-detail names are
                // copied as stored.
                baseSpecificConfig.SourceDocumentType = item.SourceDocumentType;

                baseSpecificConfig.NamesOfViews = item.NamesOfViews;

                baseSpecificConfig.InventorViewType = item.InventorViewType;

                baseSpecificConfig.NamesOfLods = item.NamesOfLods;

                // UseDefaultLod is copied next to NamesOfLods; this method does not resolve which
                // of the two applies.
                baseSpecificConfig.UseDefaultLod = item.UseDefaultLod;

                return baseSpecificConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Resources.UnableConvertTheSpecificConfigurationForTheModule, GetDescription(serializableBaseSpecificConfig.PublishingModule), ex.Message));
            }
        }

        /// <summary>
        /// Gets inventor SAT specific configuration.
        /// </summary>
        /// <param name="serializableBaseSpecificConfig">Specific configuration object module serialized.</param>
        /// <returns>Inventor SAT file configuration object module.</returns>
        private static BaseSpecificConfiguration GetInventorSatSpecificConfiguration(SerializableBaseSpecificConfiguration serializableBaseSpecificConfig)
        {
            // The SAT configuration copies the shared Inventor fields plus the sketch flag and one
            // enable flag per part or assembly kind.
            var baseSpecificConfig = new InventorSatSpecificConfiguration();
            try
            {
                // Cast as in the other helpers; a mismatched subtype ends in the catch below.
                var item = serializableBaseSpecificConfig as SerializableInventorSatConfiguration;

                baseSpecificConfig.DeferUpdates = item.DeferUpdates;

                baseSpecificConfig.UpdateInventorDocumentType = item.UpdateInventorDocumentType;

                baseSpecificConfig.InventorPublishingApplication = item.InventorPublishingApplication;

                baseSpecificConfig.IncludeSketches = item.IncludeSketches;

                // Each of the four part and assembly flags is copied independently; none is
                // derived from another.
                baseSpecificConfig.EnableStandardParts = item.EnableStandardParts;

                baseSpecificConfig.EnableSheetMetalParts = item.EnableSheetMetalParts;

                baseSpecificConfig.EnableStandardAssemblies = item.EnableStandardAssemblies;

                baseSpecificConfig.EnableWeldmentAssemblies = item.EnableWeldmentAssemblies;

                return baseSpecificConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Resources.UnableConvertTheSpecificConfigurationForTheModule, GetDescription(serializableBaseSpecificConfig.PublishingModule), ex.Message));
            }
        }

        /// <summary>
        /// Gets inventor STEP specific configuration.
        /// </summary>
        /// <param name="serializableBaseSpecificConfig">Specific configuration object module serialized.</param>
        /// <returns>inventor STEP file configuration object module.</returns>
        private static BaseSpecificConfiguration GetInventorStepSpecificConfiguration(SerializableBaseSpecificConfiguration serializableBaseSpecificConfig)
        {
            // The STEP configuration adds protocol, tolerance and descriptive header text to the
            // fields shared with the SAT helper.
            var baseSpecificConfig = new InventorStepSpecificConfiguration();
            try
            {
                // Cast as in the other helpers; a mismatched subtype ends in the catch below.
                var item = serializableBaseSpecificConfig as SerializableInventorStepConfiguration;

                baseSpecificConfig.DeferUpdates = item.DeferUpdates;

                baseSpecificConfig.UpdateInventorDocumentType = item.UpdateInventorDocumentType;

                baseSpecificConfig.InventorPublishingApplication = item.InventorPublishingApplication;

                baseSpecificConfig.IncludeSketches = item.IncludeSketches;

                baseSpecificConfig.ApplicationProtocol = item.ApplicationProtocol;

                // The tolerance is copied unchanged, with no range check here.
                baseSpecificConfig.Tolerance = item.Tolerance;

                baseSpecificConfig.EnableStandardParts = item.EnableStandardParts;

                baseSpecificConfig.EnableSheetMetalParts = item.EnableSheetMetalParts;

                baseSpecificConfig.EnableStandardAssemblies = item.EnableStandardAssemblies;

                baseSpecificConfig.EnableWeldmentAssemblies = item.EnableWeldmentAssemblies;

                // The author, organization, authorization and description texts are copied as
                // stored, null or empty values included.
                baseSpecificConfig.Author = item.Author;

                baseSpecificConfig.Organization = item.Organization;

                baseSpecificConfig.Authorization = item.Authorization;

                baseSpecificConfig.Description = item.Description;

                return baseSpecificConfig;
            }
            catch (Exception ex)
            {
                // Wraps the failure with the module description and the caught message, like every
                // helper above.
                throw new Exception(String.Format(Resources.UnableConvertTheSpecificConfigurationForTheModule, GetDescription(serializableBaseSpecificConfig.PublishingModule), ex.Message));
            }
        }
    }

    #endregion Extension

}

/*
 * Copies the in-memory publishing configuration models into parallel Serializable objects. It
 * handles three kinds of settings: condition rules, custom pre/application/post processes with
 * their watermarks, and per-module specific configurations. ToSerializableBaseSpecificConfig is
 * the internal entry point for module settings. It switches on PublishModule and passes the model
 * to a module-specific Get...Configuration method, which casts it to its concrete type and copies
 * fields one by one. Every converter catches any exception and rethrows a new Exception whose text
 * combines a location or module description, a resource message and the original message.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Models;
using EVBERA.VaultPublisherConfiguration.Properties;
using EVBERA.VaultPublisherConfiguration.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration
{
    public static partial class Extensions
    {
        #region "Serialize"

        /// <summary>
        /// Produces one serializable item per input item, in the same order. A null list returns an
        /// empty list rather than null, so the caller can always enumerate the result.
        /// </summary>
        private static List<SerializableConditionItemSettingConfiguration> ToSerializableConditionRulesSettings(this List<ConditionItemSettingConfiguration> c)
        {
            List<SerializableConditionItemSettingConfiguration> retval = new List<SerializableConditionItemSettingConfiguration>();
            try
            {
                if (c == null) return retval;
                c.ForEach(i =>
                {
                    SerializableConditionItemSettingConfiguration s = new SerializableConditionItemSettingConfiguration();
                    s.Checked = i.Checked;
                    s.Condition = i.Condition;
                    s.ConditionDescription = i.ConditionDescription;
                    s.Value = i.Value;
                    s.EntityClassId = i.EntityClassId;
                    // Property identity and data type are copied only when both PropItem and its
                    // VdfProperty are present. Otherwise PropertyId, PropertyName and DataType
                    // stay at the serializable class's own initial values, while Checked,
                    // Condition, Value and EntityClassId are still copied.
                    if (i.PropItem != null && i.PropItem.VdfProperty != null)
                    {
                        s.PropertyId = i.PropItem.VdfProperty.Id;
                        s.PropertyName = i.PropItem.VdfProperty.DisplayName;
                        s.DataType = i.PropItem.DataType;
                    }
                    retval.Add(s);
                });
                return retval;
            }
            catch (Exception ex)
            {
                // The rethrown exception is built from a string only, so the original exception is
                // not attached as InnerException and its stack trace does not reach the caller.
                // For example, a null element in the list fails at i.Checked and surfaces here as
                // a message-only exception.
                throw new Exception(string.Format("Extensions/ToSerializableConditionRulesSettings: {0}.\r\n{1}", Resources.ErrorDuringConversionConditionSettings, ex.Message));
            }
        }

        /// <summary>
        /// Flattens the three process stages into two lists on a single
        /// SerializableCustomProcessItem. Every application goes into CustomApplications and every
        /// job into CustomJobs, and ProcessType records which stage each entry came from. A null
        /// input returns an empty item, not null.
        /// </summary>
        private static SerializableCustomProcessItem ToSerializableCustomProcessesSettings(this CustomProcessSettingConfiguration c)
        {
            SerializableCustomProcessItem retval = new SerializableCustomProcessItem();
            try
            {
                if (c == null) return retval;

                if (c.PreProcess != null)
                {
                    // Pre-process applications are tagged PreProcessApplication. Unlike
                    // post-process applications, they do not copy CustomProcessEventType.
                    c.PreProcess.CustomApplications?.ForEach(ca =>
                    {
                        SerializableCustomApplicationConfiguration sca = new SerializableCustomApplicationConfiguration()
                        {
                            ProcessType = CustomProcessTypes.PreProcessApplication,
                            Id = ca.Id,
                            Enable = ca.Enable,
                            ApplicationPath = ca.ApplicationPath,
                            Parameters = ca.Parameters
                        };
                        retval.CustomApplications.Add(sca);
                    });
                    // Each pre-process job is tagged PreProcessJob and copied with Priority, Name
                    // and ContinueWithTargetEntity. A job whose Parameters list is null adds no
                    // parameters because of the null-conditional call.
                    c.PreProcess.CustomJobs?.ForEach(tj =>
                    {
                        SerializableTrainJobItem stj = new SerializableTrainJobItem()
                        {
                            Id = tj.Id,
                            Enable = tj.Enable,
                            ContinueWithTargetEntity = tj.ContinueWithTargetEntity,
                            ProcessType = CustomProcessTypes.PreProcessJob,
                            Priority = tj.Priority,
                            Name = tj.Name
                        };
                        // Parameters are appended to stj.Parameters in source order, keeping Name,
                        // Description, Value and the BaseParameter flag.
                        tj.Parameters?.ForEach(tjp =>
                        {
                            SerializableTrainJobParam tjpr = new SerializableTrainJobParam()
                            {
                                Name = tjp.Name,
                                Description = tjp.Description,
                                Value = tjp.Value,
                                BaseParameter = tjp.BaseParameter
                            };
                            stj.Parameters.Add(tjpr);
                        });

                        retval.CustomJobs.Add(stj);
                    });
                }

                // The application stage contributes applications only; no jobs are read from it.
                // The chained null-conditionals skip the block when ApplicationProcess or its list
                // is null. Because the three stages run in order, CustomApplications ends up
                // ordered pre, then application, then post. For example, two pre apps, one
                // application app and one post app land at indices 0–1, 2 and 3.
                c.ApplicationProcess?.CustomApplications?.ForEach(ca =>
                {
                    SerializableCustomApplicationConfiguration sca = new SerializableCustomApplicationConfiguration()
                    {
                        ProcessType = CustomProcessTypes.ApplicationProcess,
                        Id = ca.Id,
                        Enable = ca.Enable,
                        ApplicationPath = ca.ApplicationPath,
                        Parameters = ca.Parameters
                    };
                    retval.CustomApplications.Add(sca);
                });

                // Watermark formats and configurations are read inside this block. They are
                // therefore copied only when PostProcess is non-null, even though Watermarks is
                // read from c itself.
                if (c.PostProcess != null)
                {
                    // Post-process applications are the only ones that also carry
                    // CustomProcessEventType into the serializable object.
                    c.PostProcess.CustomApplications?.ForEach(ca =>
                    {
                        SerializableCustomApplicationConfiguration sca = new SerializableCustomApplicationConfiguration()
                        {
                            ProcessType = CustomProcessTypes.PostProcessApplication,
                            Id = ca.Id,
                            Enable = ca.Enable,
                            CustomProcessEventType = ca.CustomProcessEventType,
                            ApplicationPath = ca.ApplicationPath,
                            Parameters = ca.Parameters
                        };
                        retval.CustomApplications.Add(sca);
                    });
                    // Post-process jobs are copied the same way as pre-process jobs but tagged
                    // PostProcessJob. They are appended after the pre-process jobs in CustomJobs.
                    c.PostProcess.CustomJobs?.ForEach(tj =>
                    {
                        SerializableTrainJobItem stj = new SerializableTrainJobItem()
                        {
                            Id = tj.Id,
                            Enable = tj.Enable,
                            ContinueWithTargetEntity = tj.ContinueWithTargetEntity,
                            ProcessType = CustomProcessTypes.PostProcessJob,
                            Priority = tj.Priority,
                            Name = tj.Name
                        };
                        tj.Parameters?.ForEach(tjp =>
                        {
                            SerializableTrainJobParam tjpr = new SerializableTrainJobParam()
                            {
                                Name = tjp.Name,
                                Description = tjp.Description,
                                Value = tjp.Value,
                                BaseParameter = tjp.BaseParameter
                            };
                            stj.Parameters.Add(tjpr);
                        });

                        retval.CustomJobs.Add(stj);
                    });

                    // Paper formats are copied field for field into retval.Watermarks.Formats. A
                    // null Watermarks or Formats skips the loop.
                    c.Watermarks?.Formats?.ForEach(pf =>
                    {
                        SerializablePaperFormat tj = new SerializablePaperFormat()
                        {
                            Id = pf.Id,
                            FormatDescription = pf.FormatDescription,
                            AxisX = pf.AxisX,
                            AxisY = pf.AxisY,
                            MeasuringUnit = pf.MeasuringUnit
                        };
                        retval.Watermarks.Formats.Add(tj);
                    });

                    // Watermark entries are polymorphic, so each one is converted according to its
                    // runtime type before being added.
                    c.Watermarks?.WatermarkConfigurations?.ForEach(wc =>
                    {
                        SerializableBaseWatermarkConfiguration sbw = null;

                        // The text type is tested first and the picture type second. An entry of
                        // any other type leaves sbw null and is dropped by the check below instead
                        // of raising an error.
                        WatermarkTextConfiguration wtc = wc as WatermarkTextConfiguration;
                        if (wtc != null)
                        {
                            sbw = ToSerializeWatermarkTextConfig(wtc);
                        }
                        else
                        {
                            WatermarkPictureConfiguration wpc = wc as WatermarkPictureConfiguration;
                            if (wpc != null)
                            {
                                sbw = ToSerializeWatermarkPictureConfig(wpc);
                            }
                        }

                        if (sbw != null)
                        {
                            retval.Watermarks.WatermarkConfigurations.Add(sbw);
                        }
                    });
                }
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Extensions/ToSerializableCustomProcessesSettings: {0}.\r\n{1}", Resources.ErrorDuringConversionConditionSettings, ex.Message));
            }
        }

        /// <summary>
        /// Font and Color are stored as their ToString() text, and FntSize is reduced to its Size
        /// value. WatermarkTextSettings is stored via ToNamigXml of its Name. A null Font, FntSize
        /// or WatermarkTextSettings throws inside the initializer, and that error is rethrown with
        /// the text-watermark resource message.
        /// </summary>
        private static SerializableWatermarkTextConfiguration ToSerializeWatermarkTextConfig(this WatermarkTextConfiguration c)
        {
            try
            {
                return new SerializableWatermarkTextConfiguration()
                {
                    Id = c.Id,
                    Enable = c.Enable,
                    LocationType = c.LocationType,
                    EnableSpecificFormatSettings = c.EnableSpecificFormatSettings,
                    Format = c.Format,
                    FontFamilyName = c.Font.ToString(),
                    FontSize = c.FntSize.Size,
                    Alpha = c.Alpha,
                    Bold = c.Bold,
                    Italic = c.Italic,
                    Underline = c.Underline,
                    ColorName = c.Color.ToString(),
                    WatermarkTextSettings = ToNamigXml(c.WatermarkTextSettings.Name),
                    SpecificLocationAxisX = c.SpecificLocationAxisX,
                    SpecificLocationAxisY = c.SpecificLocationAxisY,
                    SpecificLocationRotation = c.SpecificLocationRotation
                };
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Extensions/ToSerializeWatermarkTextConfig: {0}.\r\n{1}", Resources.ErrorDuringConversionTextWatermarkSettings, ex.Message));
            }
        }

        /// <summary>
        /// Only the file references (FileLocation, PictureFileName), AdjustPicture and the
        /// placement values are copied; no image data is read here. Id, Enable, LocationType,
        /// EnableSpecificFormatSettings, Format and the SpecificLocation fields mirror the text
        /// converter.
        /// </summary>
        private static SerializableWatermarkPictureConfiguration ToSerializeWatermarkPictureConfig(this WatermarkPictureConfiguration c)
        {
            try
            {
                return new SerializableWatermarkPictureConfiguration()
                {
                    Id = c.Id,
                    Enable = c.Enable,
                    LocationType = c.LocationType,
                    EnableSpecificFormatSettings = c.EnableSpecificFormatSettings,
                    Format = c.Format,
                    AdjustPicture = c.AdjustPicture,
                    FileLocation = c.FileLocation,
                    PictureFileName = c.PictureFileName,
                    SpecificLocationAxisX = c.SpecificLocationAxisX,
                    SpecificLocationAxisY = c.SpecificLocationAxisY,
                    SpecificLocationRotation = c.SpecificLocationRotation
                };
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Extensions/ToSerializeWatermarkTextConfig: {0}.\r\n{1}", Resources.ErrorDuringConversionTextWatermarkSettings, ex.Message));
            }
        }

        /// <summary>
        /// A null input returns null. A PublishModule value not listed in the switch also leaves
        /// retval null, so callers must handle a null result.
        /// </summary>
        internal static SerializableBaseSpecificConfiguration ToSerializableBaseSpecificConfig(this BaseSpecificConfiguration c)
        {
            SerializableBaseSpecificConfiguration retval = null;
            try
            {
                if (c == null) return retval;
                // Dispatch relies on PublishModule matching the runtime type of c. Each converter
                // casts with as, so a mismatch yields a null sc, and the first property read
                // throws a NullReferenceException that ends up in the wrapped exception.
                switch (c.PublishModule)
                {
                    case PublishModuleTypes.AutoCadDwg:
                        retval = GetSerializableAutoCadDwgSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.AutoCadPdf:
                        retval = GetSerializableAutoCadPdfpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.AutoCadRaster:
                        retval = GetSerializableAutoCadRasterSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.InventorDrawingToAutoCad:
                        retval = GetSerializableInventorDrawingToAutoCadSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.InventorDxf:
                        retval = GetSerializableInventorDxfSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.InventorPdf:
                        retval = GetSerializableInventorPdfSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.InventorRaster:
                        retval = GetSerializableInventorRasterSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.InventorSat:
                        retval = GetSerializableInventorSatSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.InventorStep:
                        retval = GetSerializableInventorStepSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.InventorGeo:
                        retval = GetSerializableInventorGeoSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.InventorStl:
                        retval = GetSerializableInventorStlSpecificConfiguration(c);
                        break;
                    case PublishModuleTypes.InventorJt:
                        retval = GetSerializableInventorJtSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.InventorBom:
                        retval = GetSerializableInventorBomSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.OfficePdf:
                        retval = GetSerializableOfficePdfSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.Eplan:
                        retval = GetSerializableEplanSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.CopyNativeFiles:
                        retval = GetSerializableCopyNativeFilesSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.UpdateVisualization:
                        retval = GetSerializableUpdateVisualizationSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.PublishingThumbnail:
                        retval = GetSerializableThumbnailSpecificConfiguration(c);
                        break;

                    case PublishModuleTypes.PublishingVisualization:
                        retval = GetSerializableVisualizationSpecificConfiguration(c);
                        break;
                }

                // The result is typed as the base serializable class, but its runtime type is the
                // module-specific class created by the chosen converter.
                return retval;
            }
            catch (Exception ex)
            {
                // Module converters already throw their own formatted exception, so an error there
                // is wrapped a second time. The final message is
                // "Extensions/ToSerializableBaseSpecificConfig: " plus the resource text, followed
                // by the module-level message on a new line.
                throw new Exception(string.Format("Extensions/ToSerializableBaseSpecificConfig: {0}.\r\n{1}", Resources.ConvertSpecificConfigurationError, ex.Message));
            }
        }

        /// <summary>
        /// Copies only the publishing application and the target DWG version.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableAutoCadDwgSpecificConfiguration(BaseSpecificConfiguration c)
        {
            SerializableAutoCadDwgConfiguration retval = new SerializableAutoCadDwgConfiguration();
            try
            {
                AutoCadDwgSpecificConfiguration sc = c as AutoCadDwgSpecificConfiguration;
                retval.PublishingApplication = sc.PublishingApplication;
                retval.TargetAutoCadDwgVersion = sc.TargetAutoCadDwgVersion;

                return retval;
            }
            catch (Exception ex)
            {
                // The resource format string receives GetDescription(c.PublishModule) and the
                // original exception message as its two arguments. The error text therefore names
                // the module that failed, and the same pattern is repeated in each module
                // converter below.
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), ex.Message));
            }
        }

        /// <summary>
        /// Copies the range mode and the From/To page numbers exactly as stored, with no check
        /// between them. It also copies the style sheet name and whether each sheet goes to a
        /// separate file.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableAutoCadPdfpecificConfiguration(BaseSpecificConfiguration c)
        {
            SerializableAutoCadPdfConfiguration retval = new SerializableAutoCadPdfConfiguration();
            try
            {
                AutoCadPdfSpecificConfiguration sc = c as AutoCadPdfSpecificConfiguration;
                retval.PublishingApplication = sc.PublishingApplication;
                retval.PublishRange = sc.PublishRange;
                retval.PublishFromPage = sc.PublishFromPage;
                retval.PublishToPage = sc.PublishToPage;
                retval.StyleSheetName = sc.StyleSheetName;
                retval.SheetAsSeparateFile = sc.SheetAsSeparateFile;

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), ex.Message));
            }
        }

        private static SerializableBaseSpecificConfiguration GetSerializableAutoCadRasterSpecificConfiguration(BaseSpecificConfiguration c)
        {
            try
            {
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), ex.Message));
            }
        }

        /// <summary>
        /// Flattens two nested objects into the flat serializable class: the DWG version comes from
        /// AutoCadDwgDxfVersionConfig and the option string from InventorDwgDxfOption. If either
        /// nested object is null, the read throws and the error is rethrown with the module
        /// description.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableInventorDrawingToAutoCadSpecificConfiguration(BaseSpecificConfiguration c)
        {
            SerializableInventorDrawingToAutoCadConfiguration retval = new SerializableInventorDrawingToAutoCadConfiguration();
            try
            {
                InventorDrawingToAutoCadSpecificConfiguration sc = c as InventorDrawingToAutoCadSpecificConfiguration;
                retval.UpdateInventorDocumentType = sc.UpdateInventorDocumentType;
                retval.InventorPublishingApplication = sc.InventorPublishingApplication;
                retval.DwgDxfPublicationConfigMethods = sc.DwgDxfPublicationConfigMethods;
                retval.TargetAutoCadDwgVersion = sc.AutoCadDwgDxfVersionConfig.TargetAutoCadDwgVersion;
                retval.Options = sc.InventorDwgDxfOption.Options;
                retval.SheetAsSeparateFile = sc.SheetAsSeparateFile;
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), ex.Message));
            }
        }

        /// <summary>
        /// Copies the flat-pattern flag, the document update type and the publishing application,
        /// plus a trimmed Options string.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableInventorDxfSpecificConfiguration(BaseSpecificConfiguration c)
        {
            SerializableInventorDxfConfiguration retval = new SerializableInventorDxfConfiguration();
            try
            {
                InventorDxfSpecificConfiguration sc = c as InventorDxfSpecificConfiguration;
                retval.CreateFlatPattenAutomatically = sc.CreateFlatPattenAutomatically;
                retval.UpdateInventorDocumentType = sc.UpdateInventorDocumentType;
                retval.InventorPublishingApplication = sc.InventorPublishingApplication;
                // Leading and trailing whitespace is removed before storing; for example, "  abc "
                // becomes "abc". A null Options throws here and is reported through the
                // module-level error message.
                retval.Options = sc.Options.Trim();

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), ex.Message));
            }
        }

        /// <summary>
        /// Copies the Inventor PDF settings one to one: page range and bounds, black-and-white
        /// conversion, thickness removal, vector resolution and the separate-file flag.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableInventorPdfSpecificConfiguration(BaseSpecificConfiguration c)
        {
            SerializableInventorPdfConfiguration retval = new SerializableInventorPdfConfiguration();
            try
            {
                InventorPdfSpecificConfiguration sc = c as InventorPdfSpecificConfiguration;
                retval.UpdateInventorDocumentType = sc.UpdateInventorDocumentType;
                retval.InventorPublishingApplication = sc.InventorPublishingApplication;
                retval.PublishingRange = sc.PublishingRange;
                retval.PublishFromPage = sc.PublishFromPage;
                retval.PublishToPage = sc.PublishToPage;
                retval.BlackAndWhiteConversion = sc.BlackAndWhiteConversion;
                retval.RemoveThickness = sc.RemoveThickness;
                retval.VectorResolution = sc.VectorResolution;
                retval.SheetAsSeparateFile = sc.SheetAsSeparateFile;
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), ex.Message));
            }
        }

        /// <summary>
        /// Copies the largest set of module settings: raster method and format, quality and offset,
        /// page range, sheet handling, source document type, and view and level-of-detail
        /// selection.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableInventorRasterSpecificConfiguration(BaseSpecificConfiguration c)
        {
            SerializableInventorRasterConfiguration retval = new SerializableInventorRasterConfiguration();
            try
            {
                InventorRasterSpecificConfiguration sc = c as InventorRasterSpecificConfiguration;
                retval.RasterPublicationMethod = sc.RasterPublicationMethod;
                retval.UpdateInventorDocumentType = sc.UpdateInventorDocumentType;
                retval.InventorPublishingApplication = sc.InventorPublishingApplication;
                retval.EnableBlackAndWhiteConversion = sc.EnableBlackAndWhiteConversion;
                retval.RemoveThickness = sc.RemoveThickness;
                retval.JepgQuality = sc.JepgQuality;
                retval.Offset = sc.Offset;
                retval.RasterFormat = sc.RasterFormat;
                // Resolution is split into two scalar fields. For example, a resolution of 1920 by
                // 1080 is stored as Width 1920 and Height 1080.
                retval.Width = sc.Resolution.Width;
                retval.Height = sc.Resolution.Height;
                retval.PublishingRange = sc.PublishingRange;
                retval.PublishFromPage = sc.PublishFromPage;
                retval.PublishToPage = sc.PublishToPage;
                retval.SheetAsSeparateFile = sc.SheetAsSeparateFile;
                retval.OnlyCurrentSheet = sc.OnlyCurrentSheet;
                retval.VectorResolution = sc.VectorResolution;
                retval.SourceDocumentType = sc.SourceDocumentType;
                // NamesOfViews and NamesOfLods are assigned directly from the model, together with
                // the view type and the UseDefaultLod flag.
                retval.NamesOfViews = sc.NamesOfViews;
                retval.InventorViewType = sc.InventorViewType;
                retval.NamesOfLods = sc.NamesOfLods;
                retval.UseDefaultLod = sc.UseDefaultLod;

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), ex.Message));
            }
        }

        /// <summary>
        /// Copies the update type, publishing application, the sketch flag and the four enable
        /// flags for standard parts, sheet metal parts, standard assemblies and weldment
        /// assemblies.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableInventorSatSpecificConfiguration(BaseSpecificConfiguration c)
        {
            SerializableInventorSatConfiguration retval = new SerializableInventorSatConfiguration();
            try
            {
                InventorSatSpecificConfiguration sc = c as InventorSatSpecificConfiguration;

                retval.UpdateInventorDocumentType = sc.UpdateInventorDocumentType;
                retval.InventorPublishingApplication = sc.InventorPublishingApplication;
                retval.IncludeSketches = sc.IncludeSketches;
                retval.EnableStandardParts = sc.EnableStandardParts;
                retval.EnableSheetMetalParts = sc.EnableSheetMetalParts;
                retval.EnableStandardAssemblies = sc.EnableStandardAssemblies;
                retval.EnableWeldmentAssemblies = sc.EnableWeldmentAssemblies;

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), ex.Message));
            }
        }

        /// <summary>
        /// Copies the same flags as the SAT converter. It also copies ApplicationProtocol and
        /// Tolerance, plus the four text fields Author, Organization, Authorization and
        /// Description.
        /// </summary>
        private static SerializableBaseSpecificConfiguration GetSerializableInventorStepSpecificConfiguration(BaseSpecificConfiguration c)
        {
            SerializableInventorStepConfiguration retval = new SerializableInventorStepConfiguration();
            try
            {
                InventorStepSpecificConfiguration sc = c as InventorStepSpecificConfiguration;

                retval.UpdateInventorDocumentType = sc.UpdateInventorDocumentType;
                retval.InventorPublishingApplication = sc.InventorPublishingApplication;
                retval.IncludeSketches = sc.IncludeSketches;
                retval.ApplicationProtocol = sc.ApplicationProtocol;
                retval.Tolerance = sc.Tolerance;
                retval.EnableStandardParts = sc.EnableStandardParts;
                retval.EnableSheetMetalParts = sc.EnableSheetMetalParts;
                retval.EnableStandardAssemblies = sc.EnableStandardAssemblies;
                retval.EnableWeldmentAssemblies = sc.EnableWeldmentAssemblies;
                retval.Author = sc.Author;
                retval.Organization = sc.Organization;
                retval.Authorization = sc.Authorization;
                retval.Description = sc.Description;
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject, GetDescription(c.PublishModule), ex.Message));
            }
        }
        #endregion
    }
}

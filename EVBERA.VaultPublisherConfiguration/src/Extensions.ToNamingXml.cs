/*
 * Converts stored per-module publishing settings into runtime configuration objects, and turns a
 * list of naming items into a NamingXml tree. Each module converter casts the base settings object
 * to the subtype it expects and copies its fields one by one into a new object, casting numeric
 * flag fields to enums. It wraps any failure in an exception whose message names the module.
 * ToNamigXml walks the naming items in order, picks one builder per NamingType, and each builder
 * copies only the parts whose source objects are non-null, plus any replace pairs through
 * ToReplaceItemXml. No state is shared between calls; every call builds new objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Helpers;
using EVBERA.VaultPublisherConfiguration.Services;

namespace EVBERA.VaultPublisherConfiguration
{
    public static partial class Extensions
    {
        /// <summary>
        /// Copies every field of a SerializableInventorGeoConfiguration into a new
        /// InventorGeoSpecificConfiguration. The input must really be that subtype: otherwise the
        /// `as` cast yields null, the first field read throws, and the catch turns that into an
        /// exception naming c.PublishingModule.
        /// </summary>
        private static BaseSpecificConfiguration GetInventorGeoSpecificConfiguration(SerializableBaseSpecificConfiguration c)
        {
            var retval = new InventorGeoSpecificConfiguration();
            try
            {
                var tc = c as SerializableInventorGeoConfiguration;
                retval.DeferUpdates = tc.DeferUpdates;
                retval.UpdateInventorDocumentType = tc.UpdateInventorDocumentType;
                retval.InventorPublishingApplication = tc.InventorPublishingApplication;
                retval.GeoPublishingType = tc.GeoPublishingType;

                // Flag fields are stored as numbers and cast straight to the enum types. A C# enum
                // cast does not check range, so a stored number that matches no named member is
                // kept as that raw value rather than rejected.
                retval.InnerLineColor = (ColorEnum)tc.InnerLineColorFlag;
                retval.InnerLineType = (LineTypeEnum)tc.InnerLineTypeFlag;

                retval.OpenInViewer = tc.OpenInViewer;

                retval.OuterLineColor = (ColorEnum)tc.OuterLineColorFlag;
                retval.OuterLineType = (LineTypeEnum)tc.OuterLineTypeFlag;

                retval.Precision = tc.Precision;
                retval.SplineTolerance = tc.SplineTolerance;
                retval.Units = (UnitsEnum)tc.UnitsFlag;

                // The marker groups that follow keep the same pattern: activation switches and
                // sizes are copied as-is, while colors, line types and point symbols go through
                // the same unchecked enum casts.
                retval.BendsMarkerActivate = tc.BendsMarkerActivate;
                retval.BendsMarkerColor = (ColorEnum)tc.BendsMarkerColorFlag;
                retval.BendsMarkerLength = tc.BendsMarkerLength;
                retval.BendsMarkerPointSymbolStyle = (PointSymbolEnum)tc.BendsMarkerPointSymbolStyleFlag;
                retval.BendsMarkerLineType = (LineTypeEnum)tc.BendsMarkerLineTypeFlag;
                retval.BendsMarkerOffset = tc.BendsMarkerOffset;

                retval.BendExtentsMarkerActivate = tc.BendExtentsMarkerActivate;
                retval.BendExtentsMarkerActivateForMultipleBendRadius = tc.BendExtentsMarkerActivateForMultipleBendRadius;
                retval.BendExtentsMarkerColor = (ColorEnum)tc.BendExtentsMarkerColorFlag;
                retval.BendExtentsMarkerLength = tc.BendExtentsMarkerLength;
                retval.BendExtentsMarkerLineType = (LineTypeEnum)tc.BendExtentsMarkerLineTypeFlag;
                retval.BendExtentsMarkerOffset = tc.BendExtentsMarkerOffset;
                retval.BendExtentsMarkerSize = tc.BendExtentsMarkerSize;
                retval.BendExtentsMarkerPointSymbolStyle = (PointSymbolEnum)tc.BendExtentsMarkerPointSymbolStyleFlag;

                retval.TextMarkerActivate = tc.TextMarkerActivate;
                retval.TextMarkerColor = (ColorEnum)tc.TextMarkerColorFlag;
                retval.TextMarkerFontSize = tc.TextMarkerFontSize;
                retval.TextMarkerLocationSketchName = tc.TextMarkerLocationSketchName;

                retval.SketchMarkerActivate = tc.SketchMarkerActivate;
                retval.SketchMarkerColor = (ColorEnum)tc.SketchMarkerColorFlag;
                retval.SketchMarkerLineType = (LineTypeEnum)tc.SketchMarkerLineTypeFlag;
                retval.SketchMarkerPointColor = (ColorEnum)tc.SketchMarkerPointColorFlag;
                retval.SketchMarkerPointSymbol = (PointSymbolEnum)tc.SketchMarkerPointSymbolFlag;
                // The stored form holds the sketch names as one string, while the runtime object
                // holds an array. SeparateStringToList turns the string into a list, which is then
                // copied into an array.
                retval.SketchMarkerSketchNames = tc.SketchMarkerSketchNames.SeparateStringToList().ToArray();
                retval.SketchMarkerIncludeCenterPoints = tc.SketchMarkerIncludeCenterPoints;

                retval.PunchToolMarkerActivate = tc.PunchToolMarkerActivate;
                retval.PunchToolMarkerIncludeCenterPoints = tc.PunchToolMarkerIncludeCenterPoints;
                retval.PunchToolMarkerInclude2dRepresentation = tc.PunchToolMarkerInclude2dRepresentation;
                retval.PunchToolMarkerIncludePunchToolId = tc.PunchToolMarkerIncludePunchToolId;

                retval.PunchToolCenterSymbol = (PointSymbolEnum)tc.PunchToolCenterSymbolFlag;
                retval.PunchToolCenterColor = (ColorEnum)tc.PunchToolCenterColorFlag;
                retval.PunchToolLineType = (LineTypeEnum)tc.PunchToolLineTypeFlag;
                retval.PunchToolLineColor = (ColorEnum)tc.PunchToolLineColorFlag;
                retval.PunchToolIdTextSize = tc.PunchToolIdTextSize;
                retval.PunchToolIdTextColor = (ColorEnum)tc.PunchToolIdTextColorFlag;
                retval.PunchToolIdInheritPunchToolAngleToText = tc.PunchToolIdInheritPunchToolAngleToText;
                // Text alignment flags are split into separate horizontal and vertical enums, each
                // cast from its own stored number.
                retval.PunchToolIdHorizontalTextAlign = (HorizontalTextAlignEnum)tc.PunchToolIdHorizontalTextAlignFlag;
                retval.PunchToolIdVerticalTextAlign = (VerticalTextAlignEnum)tc.PunchToolIdVerticalTextAlignFlag;

                retval.BoostBendBuilderActivate = tc.BoostBendBuilderActivate;
                retval.BoostBendBuilderBendLineColor = (ColorEnum)tc.BoostBendBuilderBendLineColorFlag;
                retval.BoostBendBuilderBendLineTypeDown = (LineTypeEnum)tc.BoostBendBuilderBendLineTypeDownFlag;
                retval.BoostBendBuilderBendLineTypeUp = (LineTypeEnum)tc.BoostBendBuilderBendLineTypeUpFlag;
                retval.BoostBendBuilderBendMethod = (BendMethodEnum)tc.BoostBendBuilderBendMethodFlag;
                retval.BoostBendBuilderBendTechnic = (BendTechnicEnum)tc.BoostBendBuilderBendTechnicFlag;
                retval.BoostBendBuilderBendType = (BendTypeEnum)tc.BoostBendBuilderBendTypeFlag;
                retval.BoostBendBuilderAttributesLibFileName = tc.BoostBendBuilderAttributesLibFileName;
                retval.BoostBendBuilderIgnoreThicknessForAttributes = tc.BoostBendBuilderIgnoreThicknessForAttributes;
                retval.BoostBendBuilderIgnoreInnerRadiusForAttributes = tc.BoostBendBuilderIgnoreInnerRadiusForAttributes;

                retval.MaterialConverterActivate = tc.MaterialConverterActivate;
                retval.MaterialConverterTableFileName = tc.MaterialConverterTableFileName;

                // Once the last field is copied the object is complete; nothing here validates
                // combinations of settings, such as a marker that is activated with no color.
                retval.MoveToFirstQuadrantActivate = tc.MoveToFirstQuadrantActivate;
                return retval;
            }
            catch (Exception ex)
            {
                // Any failure during copying, including the null cast result, is rethrown as a
                // plain Exception. Its text is the resource format filled with the module's
                // description and the caught message; only that message text is carried over, not
                // the caught exception object.
                throw new Exception(string.Format(Properties.Resources.UnableConvertTheSpecificConfigurationForTheModule, c.PublishingModule.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Same cast-and-copy pattern for STL export settings. Every field is assigned directly
        /// without an explicit conversion, so the stored and runtime values are identical.
        /// </summary>
        private static BaseSpecificConfiguration GetInventorStlSpecificConfiguration(SerializableBaseSpecificConfiguration c)
        {
            var retval = new InventorStlSpecificConfiguration();
            try
            {
                var tc = c as SerializableInventorStlConfiguration;
                retval.UpdateInventorDocumentType = tc.UpdateInventorDocumentType;
                retval.InventorPublishingApplication = tc.InventorPublishingApplication;
                retval.AllowMoveMeshNode = tc.AllowMoveMeshNode;
                retval.ExportColor = tc.ExportColor;
                retval.ExportFileStructure = tc.ExportFileStructure;
                retval.ExportUnits = tc.ExportUnits;
                retval.Resolution = tc.Resolution;
                retval.SurfaceDeviation = tc.SurfaceDeviation;
                retval.AspectRatio = tc.AspectRatio;
                retval.MaxEdgeLength = tc.MaxEdgeLength;
                retval.NormalDeviation = tc.NormalDeviation;
                retval.OutputFileType = tc.OutputFileType;
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableConvertTheSpecificConfigurationForTheModule, c.PublishingModule.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Same cast-and-copy pattern for JT export settings. It copies the configuration-file
        /// switch and path together with the flags that choose which geometry and annotations are
        /// included.
        /// </summary>
        private static BaseSpecificConfiguration GetInventorJtSpecificConfiguration(SerializableBaseSpecificConfiguration c)
        {
            var retval = new InventorJtSpecificConfiguration();
            try
            {
                var tc = c as SerializableInventorJtConfiguration;
                retval.UpdateInventorDocumentType = tc.UpdateInventorDocumentType;
                retval.InventorPublishingApplication = tc.InventorPublishingApplication;
                retval.OutputFileType = tc.OutputFileType;
                retval.UseConfigurationFile = tc.UseConfigurationFile;
                retval.ConfigurationFile = tc.ConfigurationFile;
                retval.WorkPlanes = tc.WorkPlanes;
                retval.WorkAxes = tc.WorkAxes;
                retval.WorkPoints = tc.WorkPoints;
                retval.Sketches = tc.Sketches;
                retval.ProductManufacturingInformation = tc.ProductManufacturingInformation;
                retval.XTBrep = tc.XTBrep;
                retval.JTBrep = tc.JTBrep;
                retval.FileStructure = tc.FileStructure;
                retval.Version = tc.Version;
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableConvertTheSpecificConfigurationForTheModule, c.PublishingModule.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Same cast-and-copy pattern for BOM export settings. It copies the column set, the
        /// structured view level and the item delimiter unchanged.
        /// </summary>
        private static BaseSpecificConfiguration GetInventorBomSpecificConfiguration(SerializableBaseSpecificConfiguration c)
        {
            var retval = new InventorBomSpecificConfiguration();
            try
            {
                var tc = c as SerializableInventorBomConfiguration;
                retval.UpdateInventorDocumentType = tc.UpdateInventorDocumentType;
                retval.InventorPublishingApplication = tc.InventorPublishingApplication;
                retval.OutputFileType = tc.OutputFileType;
                retval.ViewToExport = tc.ViewToExport;
                retval.BomColumns = tc.BomColumns;
                retval.StructuredViewLevel = tc.StructuredViewLevel;
                retval.ExportVirtualComponents = tc.ExportVirtualComponents;
                retval.ItemDelimiter = tc.ItemDelimiter;
                retval.GetBomExtension = tc.GetBomExtension;
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableConvertTheSpecificConfigurationForTheModule, c.PublishingModule.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Same cast-and-copy pattern for Office PDF settings, which carry only the two
        /// sheet-handling switches.
        /// </summary>
        private static BaseSpecificConfiguration GetOfficePdfSpecificConfiguration(SerializableBaseSpecificConfiguration c)
        {
            var retval = new OfficePdfSpecificConfiguration();
            try
            {
                var tc = c as SerializableOfficePdfConfiguration;
                retval.OnlyActiveSheets = tc.OnlyActiveSheets;
                retval.SheetAsSeparateFile = tc.SheetAsSeparateFile;
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableConvertTheSpecificConfigurationForTheModule, c.PublishingModule.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Unlike the converters above, a null cast result is tolerated here. When c is not a
        /// SerializableEplanConfiguration, the method returns an EplanSpecificConfiguration with
        /// FileLinkToItem left at its default instead of throwing.
        /// </summary>
        private static BaseSpecificConfiguration GetEplanSpecificConfiguration(SerializableBaseSpecificConfiguration c)
        {
            var retval = new EplanSpecificConfiguration();
            try
            {
                var tc = c as SerializableEplanConfiguration;
                if (tc != null)
                    retval.FileLinkToItem = tc.FileLinkToItem;
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableConvertTheSpecificConfigurationForTheModule, c.PublishingModule.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Returns null instead of a configuration object, so callers get no specific settings for
        /// this module and must handle a null result. The try block holds nothing that can throw,
        /// so the catch is not reached.
        /// </summary>
        private static BaseSpecificConfiguration GetCopyNativeFilesSpecificConfiguration(SerializableBaseSpecificConfiguration c)
        {
            try
            {
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableConvertTheSpecificConfigurationForTheModule, c.PublishingModule.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Like the Eplan converter, it tolerates input of another subtype by returning an object
        /// that keeps its default values.
        /// </summary>
        private static BaseSpecificConfiguration GetUpdateVisualizationSpecificConfiguration(SerializableBaseSpecificConfiguration c)
        {
            var retVal = new UpdateVisualizationSpecificConfiguration();
            try
            {
                var tc = c as SerializableUpdateVisulationConfiguration;
                if (tc != null)
                {
                    retVal.AlwaysUpdateVisualization = tc.AlwaysUpdateVisualization;
                    // Jobs are copied only when the list is non-null and has at least one element.
                    // Each one becomes a PublisherJobItem whose JobType takes the stored job name,
                    // and items are appended in source order with duplicates kept. For example,
                    // stored jobs with priorities 3 and 1 give two items in that order, not sorted
                    // by priority.
                    if (tc.VisualizationsJobs != null && tc.VisualizationsJobs.Any())
                    {
                        tc.VisualizationsJobs.ForEach(ji =>
                        {
                            var pji = new PublisherJobItem();
                            pji.JobType = ji.JobName;
                            pji.Priority = ji.Priority;
                            retVal.VisualizationJobs.Add(pji);
                        });
                    }
                }
                return retVal;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableConvertTheSpecificConfigurationForTheModule, c.PublishingModule.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Same cast-and-copy pattern for thumbnail settings: raster format and size, JPEG quality
        /// and the icon fallback switch.
        /// </summary>
        private static BaseSpecificConfiguration GetThumbnailSpecificConfiguration(SerializableBaseSpecificConfiguration c)
        {
            var retval = new ThumbnailSpecificConfiguration();
            try
            {
                var tc = c as SerializablePublishingThumbnailConfiguration;
                retval.JepgQuality = tc.JepgQuality;
                retval.RasterFormat = tc.RasterFormat;
                retval.WriteIconWhenThumbnailNotAvailable = tc.WriteIconWhenThumbnailNotAvailable;
                retval.RasterSize = tc.RasterSize;
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableConvertTheSpecificConfigurationForTheModule, c.PublishingModule.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Same cast-and-copy pattern for visualization settings. It copies a publish switch and a
        /// system-only switch for each of the four document kinds: assemblies, drawings, parts and
        /// presentations.
        /// </summary>
        private static BaseSpecificConfiguration GetVisualizationSpecificConfiguration(SerializableBaseSpecificConfiguration c)
        {
            var retval = new VisualizationSpecificConfiguration();
            try
            {
                var tc = c as SerializablePublishingVisualizationConfiguration;
                retval.EnablePublishAssembliesDwf = tc.EnablePublishAssembliesDwf;
                retval.EnablePublishDrawingsDwf = tc.EnablePublishDrawingsDwf;
                retval.EnablePublishPartsDwf = tc.EnablePublishPartsDwf;
                retval.EnablePublishPresentationsDwf = tc.EnablePublishPresentationsDwf;
                retval.EnableOnlySystemDwfAssemblies = tc.EnableOnlySystemDwfAssemblies;
                retval.EnableOnlySystemDwfDrawings = tc.EnableOnlySystemDwfDrawings;
                retval.EnableOnlySystemDwfParts = tc.EnableOnlySystemDwfParts;
                retval.EnableOnlySystemDwfPresentations = tc.EnableOnlySystemDwfPresentations;
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableConvertTheSpecificConfigurationForTheModule, c.PublishingModule.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Extension on a list of naming items. The list and every element must be non-null,
        /// because ForEach and ni.NamingType are used without checks, so the null guards inside the
        /// builders are not reached from here.
        /// </summary>
        public static NamingXml ToNamigXml(this List<NamingItem> nis)
        {
            var retVal = new NamingXml();
            nis.ForEach(ni =>
            {
                // Starting from an empty NamingItemXml means that a NamingType with no matching
                // case still yields an entry that carries only its type.
                var nxml = new NamingItemXml();
                switch (ni.NamingType)
                {
                    case NamingTypes.ByCustomNaming:
                        nxml = GetCustomNameItemNamingXml(ni);
                        break;
                    case NamingTypes.ByNumberingScheme:
                        nxml = GetNumberingSchemeItemNamingXml(ni);
                        break;
                    case NamingTypes.ByVaultProperty:
                        nxml = GetPropertyItemNamingXml(ni);
                        break;
                    case NamingTypes.ByEntityPropInstance:
                        nxml = GetEntityItemNamingXml(ni);
                        break;
                    case NamingTypes.ByInventorRaster:
                        nxml = GetInventorRasterItemNamingXml(ni);
                        break;
                    case NamingTypes.ByInventorDrawingSheet:
                        nxml = GetInventorDrawingSheetItemNamingXml(ni);
                        break;
                    case NamingTypes.ByEplan:
                        nxml = GetEplanItemNamingXml(ni);
                        break;
                }
                // The type is set after the switch, so every entry records it whichever builder
                // ran. Entries are added to retVal.Name in input order; for example, a custom item
                // followed by a property item gives Name[0] custom and Name[1] property.
                nxml.NamingType = ni.NamingType;
                retVal.Name.Add(nxml);
            });
            return retVal;
        }

        /// <summary>
        /// Puts the custom text into Value when CustomProjectName exists. Replace pairs are copied
        /// even when it is null, so an entry may hold replacements with no value.
        /// </summary>
        private static NamingItemXml GetCustomNameItemNamingXml(NamingItem ni)
        {
            var retVal = new NamingItemXml();
            if (ni == null) return retVal;
            if (ni.CustomProjectName != null)
            {
                retVal.Value = ni.CustomProjectName.Value;
            }
            ni.ReplaceItems?.ForEach(ri =>
            {
                retVal.ReplaceItems.Add(ToReplaceItemXml(ri));
            });
            return retVal;
        }

        /// <summary>
        /// EntityClassId is taken whenever NumberingScheme is set. The scheme name, id and fields
        /// are taken only when that class id equals EntityClassIds.File and the inner
        /// NumberingScheme is present. Replace pairs are never copied for this naming type.
        /// </summary>
        private static NamingItemXml GetNumberingSchemeItemNamingXml(NamingItem ni)
        {
            var retVal = new NamingItemXml();
            if (ni != null)
            {
                if (ni.NumberingScheme != null) retVal.EntityClassId = ni.NumberingScheme.EntityClassId;
                // The null-conditional access makes the comparison false when NumberingScheme is
                // null, so the block is skipped instead of throwing.
                if (ni.NumberingScheme?.EntityClassId == EntityClassIds.File && ni.NumberingScheme.NumberingScheme != null)
                {
                    retVal.NumberingSchemeName = ni.NumberingScheme.NumberingScheme.Name;
                    retVal.NumberingSchemeId = ni.NumberingScheme.NumberingScheme.SchmID;
                    retVal.NumberingSchemeFields = ni.NumberingScheme.NumberingSchemeFields;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Everything, replace pairs included, is copied only when PropertyProjectName is non-null.
        /// The date format and the property details are filled independently, so either one may be
        /// missing from the result.
        /// </summary>
        private static NamingItemXml GetPropertyItemNamingXml(NamingItem ni)
        {
            var retVal = new NamingItemXml();
            if (ni == null) return retVal;
            if (ni.PropertyProjectName != null)
            {
                retVal.EntityClassId = ni.PropertyProjectName.EntityClassId;
                if (ni.PropertyProjectName.DateFormat != null)
                {
                    retVal.ConversionDateFormat = ni.PropertyProjectName.DateFormat.ConversionDateFormat;
                }
                // Both Property and its VdfProperty must exist. The display name, id and data type
                // are taken together, so all three are set or all three stay at their defaults.
                if (ni.PropertyProjectName.Property != null && ni.PropertyProjectName.Property.VdfProperty != null)
                {
                    retVal.PropertyName = ni.PropertyProjectName.Property.VdfProperty.DisplayName;
                    retVal.PropertyId = ni.PropertyProjectName.Property.VdfProperty.Id;
                    retVal.DataType = ni.PropertyProjectName.Property.DataType;
                }
                ni.ReplaceItems?.ForEach(ri =>
                {
                    retVal.ReplaceItems.Add(ToReplaceItemXml(ri));
                });
            }
            return retVal;
        }

        /// <summary>
        /// Everything, replace pairs included, is copied only when EntityName is non-null. The
        /// entity, date format, property and value parts are each filled independently of the
        /// others.
        /// </summary>
        private static NamingItemXml GetEntityItemNamingXml(NamingItem ni)
        {
            var retVal = new NamingItemXml();
            if (ni == null) return retVal;
            if (ni.EntityName != null)
            {
                // EntityClassId needs only EntityItem, whereas the entity name and master id also
                // need VdfEntity. The class id can therefore be present without the name and id.
                if (ni.EntityName.EntityItem != null) retVal.EntityClassId = ni.EntityName.EntityItem.EntityClassId;
                if (ni.EntityName.DateFormat != null)
                {
                    retVal.ConversionDateFormat = ni.EntityName.DateFormat.ConversionDateFormat;
                }
                if (ni.EntityName.EntityItem != null && ni.EntityName.EntityItem.VdfEntity != null)
                {
                    retVal.EntityName = ni.EntityName.EntityItem.VdfEntity.EntityName;
                    retVal.EntityId = ni.EntityName.EntityItem.VdfEntity.EntityMasterId;
                }
                if (ni.EntityName.Property != null && ni.EntityName.Property.VdfProperty != null)
                {
                    retVal.PropertyName = ni.EntityName.Property.VdfProperty.DisplayName;
                    retVal.PropertyId = ni.EntityName.Property.VdfProperty.Id;
                    retVal.DataType = ni.EntityName.Property.DataType;
                }
                if (ni.EntityName.PropertyValue != null)
                {
                    // The property value is stored as its ToString text, so the XML holds a string
                    // whatever the value's runtime type is.
                    retVal.Value = ni.EntityName.PropertyValue.ToString();
                }
                ni.ReplaceItems?.ForEach(ri =>
                {
                    retVal.ReplaceItems.Add(ToReplaceItemXml(ri));
                });
            }
            return retVal;
        }

        /// <summary>
        /// Copies the raster naming type when InventorRasterName exists. Replace pairs are copied
        /// regardless, as in the custom builder.
        /// </summary>
        private static NamingItemXml GetInventorRasterItemNamingXml(NamingItem ni)
        {
            var retVal = new NamingItemXml();
            if (ni == null) return retVal;
            if (ni.InventorRasterName != null)
            {
                retVal.InventorRasterNamingType = ni.InventorRasterName.InventorRasterNamingType;
            }
            ni.ReplaceItems?.ForEach(ri =>
            {
                retVal.ReplaceItems.Add(ToReplaceItemXml(ri));
            });
            return retVal;
        }

        /// <summary>
        /// The source member InventorSheetNamingType feeds the XML member
        /// InventorDrawingSheetNamingType. Replace pairs are copied even when
        /// InventorDrawingSheetName is null.
        /// </summary>
        private static NamingItemXml GetInventorDrawingSheetItemNamingXml(NamingItem ni)
        {
            var retVal = new NamingItemXml();
            if (ni == null) return retVal;
            if (ni.InventorDrawingSheetName != null)
            {
                retVal.InventorDrawingSheetNamingType = ni.InventorDrawingSheetName.InventorSheetNamingType;
            }
            ni.ReplaceItems?.ForEach(ri =>
            {
                retVal.ReplaceItems.Add(ToReplaceItemXml(ri));
            });
            return retVal;
        }

        /// <summary>
        /// Copies the Eplan naming type when EplanName exists. Replace pairs are copied regardless.
        /// </summary>
        private static NamingItemXml GetEplanItemNamingXml(NamingItem ni)
        {
            var retVal = new NamingItemXml();
            if (ni == null) return retVal;
            if (ni.EplanName != null)
            {
                retVal.EplanNamingType = ni.EplanName.EplanNamingType;
            }
            ni.ReplaceItems?.ForEach(ri =>
            {
                retVal.ReplaceItems.Add(ToReplaceItemXml(ri));
            });
            return retVal;
        }

        /// <summary>
        /// Copies the old and new values of one replace pair into a new ReplaceItemXml. The pair
        /// must be non-null because its members are read directly, so every list passed to ForEach
        /// in the builders must hold no null entries.
        /// </summary>
        private static ReplaceItemXml ToReplaceItemXml(this ReplaceItem ri)
        {
            return new ReplaceItemXml { OldValue = ri.OldValue, NewValue = ri.NewValue };
        }
    }
}

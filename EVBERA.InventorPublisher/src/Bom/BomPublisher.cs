/*
 * Exports the bill of materials of an Inventor assembly to each temporary target file named in a
 * publishing request. The constructor stores the request and the BOM configuration and checks
 * them. PublishBom sets up the assembly's structured BOM view, or its parts-only view, and passes
 * the chosen view to Export. For each target path, Export uses one of three routes: Inventor's own
 * Excel export, a CSV writer or an XML writer. Both writers walk rows recursively and get each
 * configured column value through GetProperty, which turns any lookup failure into an empty
 * string.
 */
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.PropertiesSelector;
using EVBERA.VaultPublisherConfiguration.Services;
using Inventor;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using Property = Inventor.Property;

namespace EVBERA.InventorPublisher.Bom
{
    /// <summary>
    /// Publishes the bill of materials of Inventor assemblies.
    /// </summary>
    public class BomPublisher : CommonInventorPublisher
    {
        internal BomPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorBomSpecificConfiguration specificConfiguration)
            : base(inventorPublisherCore)
        {
            PublishingRequest = publishingRequest;
            SpecificConfiguration = specificConfiguration;
            InitializeComponents();
        }

        #region Initialization

        /// <summary>
        /// Checks that the request and the configuration are set. An Inventor server instance is
        /// required only when the configuration names the Vault Inventor Server application. Any
        /// failure is rethrown as a plain Exception whose message is built from the type name, the
        /// method name and the inner message.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                if (PublishingRequest == null)
                    throw new ArgumentNullException(Properties.Resources.PublishingRequestIsNULL);
                if (SpecificConfiguration == null)
                    throw new ArgumentNullException(Properties.Resources.SpecificConfigurationIsNULL);
                if (SpecificConfiguration.InventorPublishingApplication == InventorPublishingApplications.VaultInventorServer && InvServer == null)
                    throw new ArgumentNullException(Properties.Resources.InventorServerIsNULL);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.InitializationError, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Copies the export settings from the configuration into the ExportOptions map, with enum
        /// values stored as ints. Add is called on the map that ExportOptions already holds.
        /// </summary>
        internal void SetExportOptions()
        {
            InvPublisherCore.VPCCore.VPLogger.Log(Properties.Resources.SetExportOptions, TraceLevel.Verbose);
            ExportOptions.Add("OutputFileType", (int)SpecificConfiguration.OutputFileType);
            ExportOptions.Add("ViewToExport", (int)SpecificConfiguration.ViewToExport);
            ExportOptions.Add("BomColumns", SpecificConfiguration.BomColumns);
            ExportOptions.Add("ExportVirtualComponents", SpecificConfiguration.ExportVirtualComponents);
            ExportOptions.Add("StructuredViewLevel", (int)SpecificConfiguration.StructuredViewLevel);
            ExportOptions.Add("ItemDelimiter", SpecificConfiguration.ItemDelimiter);
        }

        #endregion Initialization

        #region Methods

        /// <summary>
        /// Publishes the BOM for the specified document.
        /// </summary>
        /// <param name="document">The Inventor document</param>
        public void PublishBom(Document document)
        {
            try
            {
                // Empties the core's list of updated temp file names before this publication runs.
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear();
                IsDocumentInventorModel(document);
                UpdateDocumentBySpecificSettings(document, SpecificConfiguration);

                BOM bom = (document as AssemblyDocument).ComponentDefinition.BOM;
                // The BOM is set to first level only when the configuration asks for that level;
                // any other level leaves all levels visible.
                bom.StructuredViewFirstLevelOnly = (SpecificConfiguration.StructuredViewLevel == BomStructuredViewLevel.StructuredViewFirstLevelOnly);
                // A null delimiter falls back to ".", so item numbers look like "1.2.3".
                bom.StructuredViewDelimiter = (SpecificConfiguration.ItemDelimiter ?? ".");
                bom.StructuredViewEnabled = true;
                var structuredBomView = bom.BOMViews.OfType<BOMView>().FirstOrDefault(x => x.ViewType == BOMViewTypeEnum.kStructuredBOMViewType);

                if (SpecificConfiguration.ViewToExport == BomViewToExport.PARTS_ONLY)
                {
                    // The parts-only view is enabled and then replaces the structured view as the
                    // one that is exported.
                    bom.PartsOnlyViewEnabled = true;
                    structuredBomView = bom.BOMViews.OfType<BOMView>().FirstOrDefault(x => x.ViewType == BOMViewTypeEnum.kPartsOnlyBOMViewType);
                }

                // If the requested view type is not found, the method returns without writing
                // anything and without an error.
                if (structuredBomView == null)
                    return;

                Export(structuredBomView);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Error in BOM publication", GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        private void Export(BOMView bomView)
        {
            // Writes one BOM file per temporary target path in the request.
            foreach (var targetFileName in PublishingRequest.TempPublishingFullFileNames)
            {
                // Swaps the target's extension for the BOM extension, for example "C:\out\A.pdf"
                // becomes "C:\out\A.csv".
                string strFile = GetTempFileName(targetFileName, SpecificConfiguration.GetBomExtension);
                CleanTempFile(strFile);

                FolderLibrary.LocalFolderAvailable(strFile, true);

                // With no column list, Inventor exports the whole view in Excel format, whatever
                // the configured extension is.
                if (SpecificConfiguration.BomColumns == null)
                {
                    bomView.Export(strFile, FileFormatEnum.kMicrosoftExcelFormat);
                }
                else if (SpecificConfiguration.GetBomExtension == "csv")
                {
                    ExportToCsv(bomView, strFile);
                }
                else
                {
                    ExportToXml(bomView, strFile);
                }
            }
        }

        /// <summary>
        /// Writes a header of column display names and then one line per row. Values are joined
        /// with ";", and a value that contains ";", a quote or a line break is quoted.
        /// </summary>
        private void ExportToCsv(BOMView bomView, string fileName)
        {
            try
            {
                // The file is opened in append mode; Export calls CleanTempFile on the same path
                // before this method runs.
                using (StreamWriter writer = new StreamWriter(fileName, true))
                {
                    var header = string.Join(";", SpecificConfiguration.BomColumns.Select(c => c.PropertyDisplayName));
                    writer.WriteLine(header);

                    foreach (BOMRow row in bomView.BOMRows)
                    {
                        ExportBOMRowToCsv(row, writer, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Error in BOM CSV publication", GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        private void ExportBOMRowToCsv(BOMRow row, StreamWriter writer, int level)
        {
            // When virtual components are excluded, a virtual row and all of its children are left
            // out of the file.
            if (!SpecificConfiguration.ExportVirtualComponents && IsVirtualComponent(row))
                return;

            // Produces one CSV line with the columns in configuration order; for example, the
            // values a;b and 5 give "a;b";5.
            var values = string.Join(";", SpecificConfiguration.BomColumns.Select(c => EscapeCsvValue(GetProperty(row, c.PropertySetGuid, c.PropertyName, c.BomPropertyType))));

            writer.WriteLine(values);
            // Child rows are written right after their parent, depth first, only when all levels
            // are requested. Otherwise only the rows passed in from the top are written.
            if (SpecificConfiguration.StructuredViewLevel == BomStructuredViewLevel.StructuredViewAllLevels)
            {
                if (row.ChildRows == null)
                    return;

                foreach (BOMRow childRow in row.ChildRows)
                {
                    ExportBOMRowToCsv(childRow, writer, level + 1);
                }
            }
        }

        /// <summary>
        /// Writes a UTF-8, indented XML document with a "root" element that holds one "row" element
        /// per top-level BOM row.
        /// </summary>
        public void ExportToXml(BOMView bomView, string fileName)
        {
            var settings = new XmlWriterSettings
            {
                Indent = true,
                Encoding = Encoding.UTF8
            };

            try
            {
                using (XmlWriter writer = XmlWriter.Create(fileName, settings))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("root");

                    foreach (BOMRow row in bomView.BOMRows)
                    {
                        ExportBOMRowToXml(writer, row, 1);
                    }

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Error in BOM XML publication", GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        private void ExportBOMRowToXml(XmlWriter writer, BOMRow row, int level)
        {
            if (!SpecificConfiguration.ExportVirtualComponents && IsVirtualComponent(row))
                return;

            writer.WriteStartElement("row");
            // Each configured column becomes a child element named after the property name, with
            // spaces replaced by underscores.
            foreach (var column in SpecificConfiguration.BomColumns)
            {
                string value = GetProperty(row, column.PropertySetGuid, column.PropertyName, column.BomPropertyType);
                writer.WriteElementString(ReplaceSpaces(column.PropertyName), value);
            }

            // Unlike the CSV writer, this writer nests child rows inside their parent's row
            // element at every depth, whatever StructuredViewLevel is set to.
            if (row.ChildRows != null)
            {
                foreach (BOMRow childRow in row.ChildRows)
                {
                    ExportBOMRowToXml(writer, childRow, level + 1);
                }
            }

            // The row is closed only after its children, so the element nesting follows the BOM
            // hierarchy.
            writer.WriteEndElement();
        }

        private string ReplaceSpaces(string input)
        {
            // XML names cannot contain spaces; for example, "Part Number" becomes the element name
            // "Part_Number".
            return input.Replace(" ", "_");
        }

        /// <summary>
        /// A null value becomes empty. A value without ";", a quote or a line break is left as it
        /// is. Otherwise any quotes are doubled and the value is wrapped in quotes, so He said "x"
        /// becomes "He said ""x""".
        /// </summary>
        private static string EscapeCsvValue(string value)
        {
            if (value == null)
                return string.Empty;
            if (value.IndexOfAny(new[] { ';', '"', '\r', '\n' }) < 0)
                return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        private bool IsVirtualComponent(BOMRow row)
        {
            // Inventor collections start at index 1, so this is the row's first component
            // definition; only that one is checked.
            var definition = row.ComponentDefinitions[1];
            return definition is VirtualComponentDefinition;
        }

        private static string GetTempFileName(string targetFileName, string fileExtension)
        {
            string tmpFileName = Path.GetFileNameWithoutExtension(targetFileName);
            return Path.Combine(Path.GetDirectoryName(targetFileName), $"{tmpFileName}.{fileExtension}");
        }

        /// <summary>
        /// Chooses a lookup by column type. Unknown types, and any exception thrown during a
        /// lookup, produce an empty string, so a single bad column never stops the export.
        /// </summary>
        private string GetProperty(BOMRow row, string propertySet, string propertyName, BomPropertyType bomPropertyType)
        {
            if (row == null)
                return string.Empty;

            try
            {
                switch (bomPropertyType)
                {
                    case BomPropertyType.InventorProperty:
                        return GetIPropertyValue(row, propertySet, propertyName);
                    case BomPropertyType.BomProperty:
                        return GetBomPropertyValue(row, propertyName);
                    case BomPropertyType.VaultProperty:
                        return GetVaultPropertyValue(row, propertyName);
                    default:
                        return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Only the names "Qty Item", "Qty Unit", "Qty Total" and "Item" are recognised; any other
        /// name gives an empty string.
        /// </summary>
        private static string GetBomPropertyValue(BOMRow row, string propertyName)
        {
            if (row == null)
                return string.Empty;

            switch (propertyName)
            {
                case "Qty Item": return row.ItemQuantity.ToString();
                case "Qty Unit":
                    // The unit quantity comes from the first component definition's BOM quantity,
                    // not from the row itself.
                    var value = row.ComponentDefinitions[1].BOMQuantity.UnitQuantity;
                    return (value?.ToString() ?? "");
                case "Qty Total":
                    var total = row.TotalQuantity;
                    return (total?.ToString() ?? "");
                case "Item": return (row.ItemNumber?.ToString() ?? "");
            }
            return "";
        }

        private static string GetIPropertyValue(BOMRow row, string propertySet, string propertyName)
        {
            if (row == null)
                return string.Empty;

            // The document's property set is read, except for a virtual component, which uses
            // the definition's own property sets, since a virtual component has no separate file.
            // A missing set or property name throws, and the caller turns that into an empty
            // value.
            Property property;

            if(row.ComponentDefinitions[1] is VirtualComponentDefinition)
                property = ((VirtualComponentDefinition)row.ComponentDefinitions[1]).PropertySets[propertySet][propertyName];
            else
                property = row.ComponentDefinitions[1].Document.PropertySets[propertySet][propertyName];

            // The property value is read dynamically because its COM type depends on the property;
            // null becomes an empty string.
            dynamic value = property.Value;
            return value?.ToString() ?? "";
        }

        /// <summary>
        /// Looks up a Vault property by the referenced file's name only, without its folder.
        /// Virtual components always give an empty value.
        /// </summary>
        private string GetVaultPropertyValue(BOMRow row, string propertyName)
        {
            if (row == null)
                return string.Empty;

            string value = string.Empty;

            try
            {
                if (row.ReferencedFileDescriptor != null)
                {
                    string fileName = System.IO.Path.GetFileName(row.ReferencedFileDescriptor.FullFileName);
                    value = InvPublisherCore.VPCCore.FileServices.GetPropertyValueByFileName(fileName, propertyName);
                }

                // This check runs after the lookup and overrides its result, so a virtual row
                // returns empty even when a value was found.
                if (row.ComponentDefinitions.Count > 0 && row.ComponentDefinitions[1] is VirtualComponentDefinition)
                {
                    value = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the console and are not rethrown, so the caller gets
                // whatever value was set before the failure.
                Console.WriteLine("Error getting Vault properties: " + ex.Message);
            }
            return value;
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Name-value map of export settings that SetExportOptions fills.
        /// </summary>
        internal NameValueMap ExportOptions { get; set; }
        public InventorBomSpecificConfiguration SpecificConfiguration { get; set; }
        public PublishingRequest PublishingRequest { get; set; }

        #endregion Properties
    }
}

using System.Collections.Generic;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.PropertiesSelector;


namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    /// <summary>
    /// Export settings for the bill-of-materials publish module; the base class is told it is the
    /// InventorBom module.
    /// </summary>
    public class InventorBomSpecificConfiguration : BaseInventorSpecificConfiguration
    {
        /// <summary>
        /// Gets or sets a value indicating how to export structured file.
        /// </summary>
        /// <value>
        /// The view to export.
        /// </value>
        public BomViewToExport ViewToExport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the file type of export file.
        /// </summary>
        /// <value>
        /// The type of the output file.
        /// </value>
        public BomOutputFileType OutputFileType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the properties in bom file.
        /// </summary>
        /// <value>
        /// The bom columns.
        /// </value>
        public List<InventorPropertyInfo> BomColumns { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether virtual components are exported.
        /// </summary>
        /// <value>
        ///   <c>true</c> if  [export virtual components]; otherwise, <c>false</c>.
        /// </value>
        public bool ExportVirtualComponents { get; set; }

        /// <summary>
        /// Gets or sets the structured view level in which bom structure should be exported.
        /// </summary>
        /// <value>
        /// The structured view level.
        /// </value>
        public BomStructuredViewLevel StructuredViewLevel { get; set; }

        /// <summary>
        /// Gets or sets the item number delimiter used in the bom file.
        /// </summary>
        /// <value>
        /// The item delimiter.
        /// </value>
        public string ItemDelimiter { get; set; }

        /// <summary>
        /// Gets or sets the extension of the bom file.
        /// </summary>
        public string GetBomExtension { get; set; }

        /// <summary>
        /// The defaults below are what a new or freshly constructed configuration carries before
        /// any stored values are applied.
        /// </summary>
        public InventorBomSpecificConfiguration() : base(PublishModuleTypes.InventorBom)
        {
            OutputFileType = BomOutputFileType.CSV;
            ViewToExport = BomViewToExport.STRUCTURED;
            BomColumns = new List<InventorPropertyInfo>();
            ExportVirtualComponents = false;
            StructuredViewLevel = BomStructuredViewLevel.StructuredViewFirstLevelOnly;
            // Item numbers in the structured view are joined with this delimiter, so a
            // second-level item reads as "1.2".
            ItemDelimiter = ".";
            // This stays "csv" to match the CSV default above; if the output type changes, this
            // value does not follow it on its own.
            GetBomExtension = "csv";
        }
    }
}

using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    /// <summary>
    /// Export settings for the JT publish module; the base class is told it is the InventorJt
    /// module.
    /// </summary>
    public class InventorJtSpecificConfiguration : BaseInventorSpecificConfiguration
    {
        /// <summary>
        /// Gets or sets a value indicating whether a JT configuration file is used.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use configuration file]; otherwise, <c>false</c>.
        /// </value>
        public bool UseConfigurationFile { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the file path of the JT configuration file.
        /// </summary>
        /// <value>
        /// The configuration file.
        /// </value>
        public string ConfigurationFile { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether work plane included.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [export work planes]; otherwise, <c>false</c>.
        /// </value>
        public bool WorkPlanes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether work axe included.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [export work axes]; otherwise, <c>false</c>.
        /// </value>
        public bool WorkAxes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether product manufacturing information exported.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [export pmi]; otherwise, <c>false</c>.
        /// </value>
        public bool ProductManufacturingInformation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether work point included.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [export work points]; otherwise, <c>false</c>.
        /// </value>
        public bool WorkPoints { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether sketch included.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [include sketches]; otherwise, <c>false</c>.
        /// </value>
        public bool Sketches { get; set; }

        /// <summary>
        /// Gets or sets the output file type.
        /// </summary>
        /// <value>
        /// The type of the output file.
        /// </value>
        public JtOutputFileType OutputFileType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether XT Brep included.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [include xt brep]; otherwise, <c>false</c>.
        /// </value>
        public bool XTBrep { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether JT Brep included.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [include jt brep]; otherwise, <c>false</c>.
        /// </value>
        public bool JTBrep { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the JT output file structure.
        /// </summary>
        /// <value>
        /// The file structure.
        /// </value>
        public JtFileStructure FileStructure { get; set; }

        /// <summary>
        /// Gets or sets a value indicating specifies which version of JT is to be used.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        public JtVersion Version { get; set; }

        public InventorJtSpecificConfiguration() : base(PublishModuleTypes.InventorJt)
        {
            // With no configuration file in use, ConfigurationFile stays null, and the flags below
            // describe the export on their own.
            UseConfigurationFile = false;
            ConfigurationFile = null;
            WorkPlanes = true;
            WorkAxes = true;
            WorkPoints = true;
            Sketches = true;
            ProductManufacturingInformation = true;

            // By default both B-rep and facets are written, and of the two B-rep kinds only XT is
            // on.
            OutputFileType = JtOutputFileType.BREP_AND_FACETS;
            XTBrep = true;
            JTBrep = false;
            // By default the structure is one monolithic file, written in the JtVersion.V_108
            // format.
            FileStructure = JtFileStructure.MONOLITHIC;
            Version = JtVersion.V_108;
        }
    }

}

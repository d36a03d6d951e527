using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    /// <summary>
    /// Export settings for the STEP publish module; the base class is told it is the InventorStep
    /// module.
    /// </summary>
    public class InventorStepSpecificConfiguration : BaseInventorSpecificConfiguration
    {
        /// <summary>
        /// Gets or sets a value indicating whether standard parts should be included in the export package.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable standard parts]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableStandardParts { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether sheet metal parts should be included in export package.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable sheet metal parts]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableSheetMetalParts { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether standard assemblies should be included or not.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable standard assemblies]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableStandardAssemblies { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether weldment assemblies should be included or not.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable weldment assemblies]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableWeldmentAssemblies { get; set; }

        /// <summary>
        /// Gets or sets the application protocol.
        /// </summary>
        /// <value>
        /// The application protocol.
        /// </value>
        public StepApplicationProtocol ApplicationProtocol { get; set; }

        /// <summary>
        /// Gets or sets the tolerance.
        /// </summary>
        /// <value>
        /// The tolerance.
        /// </value>
        public decimal Tolerance { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether sketches should be included.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [include sketches]; otherwise, <c>false</c>.
        /// </value>
        public bool IncludeSketches { get; set; }

        /// <summary>
        /// Gets or sets the author.
        /// </summary>
        /// <value>
        /// The author.
        /// </value>
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets the organization.
        /// </summary>
        /// <value>
        /// The organization.
        /// </value>
        public string Organization { get; set; }

        /// <summary>
        /// Gets or sets the authorization.
        /// </summary>
        /// <value>
        /// The authorization.
        /// </value>
        public string Authorization { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// By default every part and assembly kind is included, together with sketches.
        /// </summary>
        public InventorStepSpecificConfiguration() : base(PublishModuleTypes.InventorStep)
        {
            EnableSheetMetalParts = true;
            EnableStandardAssemblies = true;
            EnableStandardParts = true;
            EnableWeldmentAssemblies = true;
            ApplicationProtocol = StepApplicationProtocol.AutomaticDesignDIS;
            // The tolerance starts at zero, and the header texts start empty rather than null.
            Tolerance = 0M;
            IncludeSketches = true;
            Author = string.Empty;
            Organization = string.Empty;
            Authorization = string.Empty;
            Description = string.Empty;
        }
    }

}

/*
 * Holds the Inventor STEP export settings as XML elements. These are the application protocol, a
 * tolerance, the same sketch and document-category switches as the SAT configuration, and header
 * text fields for author, organization, authorization and description. The constructor's defaults
 * stay in place for any element a stored file lacks.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class SerializableInventorStepConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableInventorStepConfiguration()
        {
            DeferUpdates = false;
            UpdateInventorDocumentType = UpdateInventorDocumentTypes.UpdateDocuments;
            InventorPublishingApplication = InventorPublishingApplications.VaultInventorServer;
            PublishingModule = PublishModuleTypes.InventorStep;
            ApplicationProtocol = StepApplicationProtocol.AutomaticDesignDIS;
            // Tolerance is a decimal that starts at 0, and XmlSerializer writes it in invariant
            // culture.
            Tolerance = 0M;
            IncludeSketches = true;
            EnableSheetMetalParts = true;
            EnableStandardAssemblies = true;
            EnableStandardParts = true;
            EnableWeldmentAssemblies = true;
            // The header strings start empty rather than null, so their elements appear in the XML
            // even when blank. A null assigned later would drop the element from the output.
            Author = String.Empty;
            Organization = String.Empty;
            Authorization = String.Empty;
            Description = String.Empty;
        }

        [XmlElement("DeferUpdates")]
        public bool DeferUpdates { get; set; }

        [XmlElement("UpdateInventorDocumentType")]
        public UpdateInventorDocumentTypes UpdateInventorDocumentType { get; set; }

        [XmlElement("ApplicationProtocol")]
        public StepApplicationProtocol ApplicationProtocol { get; set; }

        [XmlElement("Tolerance")]
        public decimal Tolerance { get; set; }

        [XmlElement("IncludeSketches")]
        public bool IncludeSketches { get; set; }

        /// <summary>
        /// As in the SAT configuration, the element names use the EnablePublishingOf prefix and
        /// differ from the property names.
        /// </summary>
        [XmlElement("EnablePublishingOfStandardParts")]
        public bool EnableStandardParts { get; set; }

        [XmlElement("EnablePublishingOfSheetMetalParts")]
        public bool EnableSheetMetalParts { get; set; }

        [XmlElement("EnablePublishingOfStandardAssemblies")]
        public bool EnableStandardAssemblies { get; set; }

        [XmlElement("EnablePublishingOfWeldmentAssemblies")]
        public bool EnableWeldmentAssemblies { get; set; }

        [XmlElement("Author")]
        public string Author { get; set; }

        [XmlElement("Organization")]
        public string Organization { get; set; }

        [XmlElement("Authorization")]
        public string Authorization { get; set; }

        [XmlElement("Description")]
        public string Description { get; set; }

        [XmlElement("PublishApplication")]
        public InventorPublishingApplications InventorPublishingApplication { get; set; }

    }
}

/*
 * Base for the STL publishers: it stores the request and the STL configuration, validates them at
 * construction and supplies the STL export option set. Unlike the SAT and STEP bases, its
 * constructor is internal, so only code in this assembly can create it or its subclasses.
 * Validation throws on a null request or configuration, and on a null InvServer when the server
 * application is configured. Every such error is rewrapped with the class name,
 * InitializeComponents and the original message. A derived Publishing must create ExportOptions
 * before calling SetExportOptions.
 */
using System;
using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using Inventor;

namespace EVBERA.InventorPublisher.Stl
{
    public class StlPublisher : CommonInventorPublisher
    {
        internal StlPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorStlSpecificConfiguration specificConfiguration) : base(inventorPublisherCore)
        {
            PublishingRequest = publishingRequest;
            SpecificConfiguration = specificConfiguration;

            // The checks read the properties just assigned, so this call must come after both
            // assignments.
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            try
            {
                if (ReferenceEquals(PublishingRequest, null))
                {
                    throw new ArgumentNullException(Resources.PublishingRequestIsNULL);
                }

                if (ReferenceEquals(SpecificConfiguration, null))
                {
                    throw new ArgumentNullException(Resources.SpecificConfigurationIsNULL);
                }

                // A desktop configuration skips this check, so the server object may be null in
                // that case.
                if (SpecificConfiguration.InventorPublishingApplication == InventorPublishingApplications.VaultInventorServer && (InvServer == null))
                {
                    throw new ArgumentNullException(Resources.InventorServerIsNULL);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.InitializationError, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Метод устанавливает параметры издательства.
        /// </summary>
        internal void SetExportOptions()
        {
            InvPublisherCore.VPCCore.VPLogger.Log(Resources.SetExportOptions);
            // Four options are enums and are stored as their integer values: output file type,
            // export units, file structure and resolution.
            ExportOptions.Add("OutputFileType", (int)SpecificConfiguration.OutputFileType);
            ExportOptions.Add("ExportUnits", (int)SpecificConfiguration.ExportUnits);
            ExportOptions.Add("ExportFileStructure", (int)SpecificConfiguration.ExportFileStructure);
            ExportOptions.Add("Resolution", (int)SpecificConfiguration.Resolution);
            // From here on, values are passed exactly as the configuration holds them, so their
            // units and ranges come from the configuration and are not checked here.
            ExportOptions.Add("SurfaceDeviation", SpecificConfiguration.SurfaceDeviation);
            ExportOptions.Add("NormalDeviation", SpecificConfiguration.NormalDeviation);
            ExportOptions.Add("MaxEdgeLength", SpecificConfiguration.MaxEdgeLength);
            ExportOptions.Add("AspectRatio", SpecificConfiguration.AspectRatio);
            ExportOptions.Add("AllowMoveMeshNode", SpecificConfiguration.AllowMoveMeshNode);
            // Ten options are added in total. A map reused without being recreated would already
            // hold these names when they are added again.
            ExportOptions.Add("ExportColor", SpecificConfiguration.ExportColor);
        }

        /// <summary>
        /// Export options passed to the translator.
        /// </summary>
        internal NameValueMap ExportOptions { get; set; }

        /// <summary>
        /// Publish request
        /// </summary>
        internal PublishingRequest PublishingRequest { get; private set; }

        /// <summary>
        /// Format specific configuration
        /// </summary>
        internal InventorStlSpecificConfiguration SpecificConfiguration { get; private set; }
    }
}

/*
 * Holds the publishing request and DXF configuration that DXF publishers share, and checks both
 * when the object is built. The constructor stores the two values and then validates them. It
 * throws when the request or configuration is null, or when the configuration selects the Vault
 * Inventor Server application but no InvServer instance exists. Each such failure is rethrown as a
 * plain Exception whose message is built from the type name, the method name and the inner
 * message. DxfInventorServerPublisher overrides Publishing and reads these properties;
 * ExportOptions is not set here.
 */
using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using Inventor;
using System;

namespace EVBERA.InventorPublisher.Dxf
{
    public class DxfPublisher : CommonInventorPublisher
    {
        public DxfPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorDxfSpecificConfiguration specificConfiguration)
         : base(inventorPublisherCore)
        {
            PublishingRequest = publishingRequest;
            SpecificConfiguration = specificConfiguration;
            // The properties must be assigned first because InitializeComponents checks the
            // properties, not the constructor arguments.
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            try
            {
                if (PublishingRequest == null)
                {
                    throw new ArgumentNullException(Resources.PublishingRequestIsNULL);
                }

                if (SpecificConfiguration == null)
                {
                    throw new ArgumentNullException(Resources.SpecificConfigurationIsNULL);
                }

                // InvServer is only required for the Vault Inventor Server application; any other
                // application choice passes even when InvServer is null.
                if (SpecificConfiguration.InventorPublishingApplication == InventorPublishingApplications.VaultInventorServer && InvServer == null)
                {
                    throw new ArgumentNullException(Resources.ObjectInventorServerIsNULL);
                }
            }
            catch (Exception ex)
            {
                // The original exception is not kept as inner exception, only its message; GetType
                // gives the runtime subclass name, such as DxfInventorServerPublisher.
                throw new Exception(string.Format(Resources.InitializationError,
                                         GetType().Name,
                                         System.Reflection.MethodBase.GetCurrentMethod().Name,
                                         ex.Message));
            }
        }

        /// <summary>
        /// Gets or sets the export options.
        /// </summary>
        /// <value>
        /// The export options.
        /// </value>
        internal NameValueMap ExportOptions { get; set; }

        /// <summary>
        /// Gets the publishing request.
        /// </summary>
        /// <value>
        /// The publishing request.
        /// </value>
        internal PublishingRequest PublishingRequest { get; private set; }

        /// <summary>
        /// Gets the specific configuration.
        /// </summary>
        /// <value>
        /// The specific configuration.
        /// </value>
        internal InventorDxfSpecificConfiguration SpecificConfiguration { get; private set; }
    }
}

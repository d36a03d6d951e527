/*
 * Base for the SAT publishers: it holds the publishing request, the SAT configuration and the
 * export option map that the derived Publishing methods fill and pass to the translator. The
 * constructor stores its arguments and then validates them, so a badly configured publisher fails
 * at construction instead of partway through an export. SetExportOptions adds one option, so a
 * derived class must assign ExportOptions to a new map before calling it.
 */
using System;
using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using Inventor;

namespace EVBERA.InventorPublisher.Sat
{
    public class SatPublisher : CommonInventorPublisher
    {
        public SatPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorSatSpecificConfiguration specificConfiguration) : base(inventorPublisherCore)
        {
            PublishingRequest = publishingRequest;
            SpecificConfiguration = specificConfiguration;

            // Validation reads the properties, not the parameters, so it has to run after the two
            // assignments above.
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

                // The server check applies only when the configuration selects Vault Inventor
                // Server. A desktop configuration passes even when InvServer is null.
                if (SpecificConfiguration.InventorPublishingApplication == InventorPublishingApplications.VaultInventorServer && (InvServer == null))
                {
                    throw new ArgumentNullException(Resources.InventorServerIsNULL);
                }
            }
            catch (Exception ex)
            {
                // GetType().Name reports the derived class, for example
                // SatInventorServerPublisher, while the method name is always
                // InitializeComponents.
                throw new Exception(string.Format(Resources.InitializationError, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Метод устанавливает параметры издательства.
        /// </summary>
        internal void SetExportOptions()
        {
            InvPublisherCore.VPCCore.VPLogger.Log(Resources.SetExportOptions);
            // IncludeSketches is the only SAT option set, and its value is taken as configured
            // without conversion.
            ExportOptions.Add("IncludeSketches", SpecificConfiguration.IncludeSketches);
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
        internal InventorSatSpecificConfiguration SpecificConfiguration { get; private set; }
    }
}

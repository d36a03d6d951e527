/*
 * Base for the STEP publishers: it stores the request and the STEP configuration and validates
 * both at construction. Construction throws when either one is null, or when the configuration
 * selects Vault Inventor Server but InvServer is null. Each failure is rewrapped as a plain
 * Exception that carries the class name, the method name and the original message.
 * SetExportOptions adds three translator options to ExportOptions, and the derived Publishing must
 * create that map first.
 */
using System;
using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using Inventor;

namespace EVBERA.InventorPublisher.Step
{
    public class StepPublisher : CommonInventorPublisher
    {
        public StepPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorStepSpecificConfiguration specificConfiguration) : base(inventorPublisherCore)
        {
            PublishingRequest = publishingRequest;
            SpecificConfiguration = specificConfiguration;

            // This call must follow the assignments because the checks read the stored properties.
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

                // With a desktop configuration this check is skipped, so a null InvServer is
                // accepted.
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
            // The protocol enum is stored as its integer value, so the option receives a number,
            // not the enum type.
            ExportOptions.Add("ApplicationProtocolType", (int)SpecificConfiguration.ApplicationProtocol);
            ExportOptions.Add("IncludeSketches", SpecificConfiguration.IncludeSketches);
            // The tolerance is passed through unchanged, so its units are whatever the
            // configuration holds.
            ExportOptions.Add("ExportFitTolerance", SpecificConfiguration.Tolerance);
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
        internal InventorStepSpecificConfiguration SpecificConfiguration { get; private set; }
    }
}

/*
 * Holds the request and JT configuration, validates them at construction, and copies a fixed set
 * of JT settings into export options. The constructor is internal, so instances can only be
 * created inside this assembly. It stores both values and throws a wrapped Exception when the
 * request or configuration is null. It also throws when the Vault Inventor Server application is
 * selected without an InvServer. SetExportOptions adds twelve named entries to ExportOptions,
 * which the caller must create first. The three enum settings are stored as int and the other
 * settings as they are.
 */
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using Inventor;
using System;
using System.Diagnostics;

namespace EVBERA.InventorPublisher.Jt
{
    /// <summary>
    /// This class represents the Jt publisher .
    /// </summary>
    public class JtPublisher : CommonInventorPublisher
    {
        /// <summary>
        /// Validation runs after both properties are assigned, because InitializeComponents reads
        /// the properties, not the arguments.
        /// </summary>
        internal JtPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorJtSpecificConfiguration specificConfiguration)
         : base(inventorPublisherCore)
        {
            PublishingRequest = publishingRequest;
            SpecificConfiguration = specificConfiguration;
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            try
            {
                if (PublishingRequest == null)
                {
                    throw new ArgumentNullException(Properties.Resources.PublishingRequestIsNULL);
                }

                if (SpecificConfiguration == null)
                {
                    throw new ArgumentNullException(Properties.Resources.SpecificConfigurationIsNULL);
                }

                if (SpecificConfiguration.InventorPublishingApplication == InventorPublishingApplications.VaultInventorServer && InvServer == null)
                {
                    // Only the Vault Inventor Server application needs InvServer; other
                    // application choices pass this check without it.
                    throw new ArgumentNullException(Properties.Resources.InventorServerIsNULL);
                }
            }
            catch (Exception ex)
            {
                // The inner exception is dropped; the message carries the runtime type name, the
                // method name and the inner message.
                throw new Exception(string.Format(Properties.Resources.InitializationError, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        internal void SetExportOptions()
        {
            InvPublisherCore.VPCCore.VPLogger.Log(Properties.Resources.SetExportOptions, TraceLevel.Verbose);
            // The keys are literal strings, so renaming a configuration property does not change
            // the option names handed on.
            ExportOptions.Add("UseConfigurationFile", SpecificConfiguration.UseConfigurationFile);
            ExportOptions.Add("ConfigurationFile", SpecificConfiguration.ConfigurationFile);
            ExportOptions.Add("WorkPlanes", SpecificConfiguration.WorkPlanes);
            ExportOptions.Add("WorkAxes", SpecificConfiguration.WorkAxes);
            ExportOptions.Add("WorkPoints", SpecificConfiguration.WorkPoints);
            ExportOptions.Add("Sketches", SpecificConfiguration.Sketches);
            ExportOptions.Add("ProductManufacturingInformation", SpecificConfiguration.ProductManufacturingInformation);
            // The cast stores the enum's underlying number; for example, a member with value 2 is
            // stored as the integer 2, not as an enum object.
            ExportOptions.Add("OutputFileType",(int) SpecificConfiguration.OutputFileType);
            ExportOptions.Add("XTBrep", SpecificConfiguration.XTBrep);
            ExportOptions.Add("JTBrep", SpecificConfiguration.JTBrep);
            ExportOptions.Add("FileStructure", (int)SpecificConfiguration.FileStructure);
            // Version is also cast to int, so it is stored as its underlying number rather than as
            // its name.
            ExportOptions.Add("Version", (int)SpecificConfiguration.Version);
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
        internal InventorJtSpecificConfiguration SpecificConfiguration { get; private set; }
    }
}

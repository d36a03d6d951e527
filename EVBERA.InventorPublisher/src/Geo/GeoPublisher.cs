/*
 * Holds the request and geo configuration for geo publishers, validates them at construction in
 * the same way as the other publishers, and turns the configuration into export options.
 * SetExportOptions adds nothing unless GeoPublishingType is Configuration. In that case it
 * reflects over the public properties of the configuration's runtime type and adds each one that
 * has no BrowsableAttribute to ExportOptions, using the property name as key. The caller must
 * create ExportOptions first, as GeoInventorPublisher does just before calling it.
 */
using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration;
using Inventor;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.InventorPublisher.Geo
{
    /// <summary>
    /// This class represents the Geo publisher
    /// </summary>
    public class GeoPublisher : CommonInventorPublisher
    {
        public GeoPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorGeoSpecificConfiguration specificConfiguration)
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
                    throw new ArgumentNullException(Resources.PublishingRequestIsNULL);
                }

                if (SpecificConfiguration == null)
                {
                    throw new ArgumentNullException(Resources.SpecificConfigurationIsNULL);
                }

                if (SpecificConfiguration.InventorPublishingApplication == InventorPublishingApplications.VaultInventorServer && InvServer == null)
                {
                    throw new ArgumentNullException(Resources.ObjectInventorServerIsNULL_);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.InitializationError,
                                                  GetType().Name,
                                                  MethodBase.GetCurrentMethod().Name,
                                                  ex.Message));
            }
        }

        internal void SetExportOptions()
        {
            try
            {
                InvPublisherCore.VPCCore.VPLogger.Log(Resources.GeoPublisher_SetExportOptions_SetExportOptions, TraceLevel.Verbose);
                // For every other publishing type the map stays empty, so the translator gets no
                // options from the configuration.
                if (SpecificConfiguration.GeoPublishingType != GeoPublishSettingsTypes.Configuration)
                {
                    return;
                }

                // GetType() reads the runtime type, so properties added by a derived configuration
                // class are exported too.
                foreach (PropertyInfo pi in SpecificConfiguration.GetType().GetProperties())
                {
                    // Any BrowsableAttribute excludes the property whatever its value, so both
                    // [Browsable(false)] and [Browsable(true)] keep a property out of the options.
                    if (pi.GetCustomAttributes(typeof(BrowsableAttribute), true).Length == 0)
                    {
                        string optionName = pi.Name;
                        // Values are passed as read; enums are not converted to int here, unlike
                        // in JtPublisher.
                        object optionValue = pi.GetValue(SpecificConfiguration, null);
                        ExportOptions.Add(optionName, optionValue);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from reflection or from NameValueMap.Add are rethrown with only their
                // message, without the inner exception.
                throw new Exception(string.Format(Resources.ErrorDuringSetGeoExportOptions, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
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
        internal InventorGeoSpecificConfiguration SpecificConfiguration { get; private set; }
    }
}

/*
 * Chooses the concrete publisher for a request in two steps. The module type read from the core
 * selects the DWG or PDF branch, and the PublishingApplication of the request's specific
 * configuration selects the class within that branch. AutoCadRaster and every other type not
 * listed, NA included, are rejected with an ArgumentException. Inside a branch, a configuration of
 * the wrong type or an application of NA gives null rather than an exception. Errors raised while
 * building a publisher are rethrown as a plain Exception whose message names the method, the
 * source entity and the configuration's display name.
 */
using System;

namespace EVBERA.AutoCadPublisher
{
    using System;

    using EVBERA.AutoCadPublisher.Dwg;
    using EVBERA.AutoCadPublisher.Interfaces;
    using EVBERA.AutoCadPublisher.Pdf;
    using EVBERA.AutoCadPublisher.Pdf.TrueViewCoreConsole;
    using EVBERA.AutoCadPublisher.Properties;
    using EVBERA.VaultPublisherConfiguration;
    using EVBERA.VaultPublisherConfiguration.CentralConfig;
    using EVBERA.VaultPublisherConfiguration.Enums;

    internal class PublisherFactory
    {
        internal IAutoCadPublisher GetPublisher(AutoCadPublisherCore acPublisherCore, PublishingRequest publishingRequest)
        {
            IAutoCadPublisher autoCadPublisher = null;

            try
            {
                // The module type comes from the entity given to the core's constructor, not from
                // publishingRequest.
                switch (acPublisherCore.PublishModuleType)
                {
                    case PublishModuleTypes.AutoCadDwg:
                        autoCadPublisher = this.GetAutoCadDwgPublisher(acPublisherCore, publishingRequest);
                        break;
                    case PublishModuleTypes.AutoCadPdf:
                        autoCadPublisher = this.GetAutoCadPdfPublisher(acPublisherCore, publishingRequest);
                        break;
                    case PublishModuleTypes.AutoCadRaster:
                    default:
                        throw new ArgumentException(string.Format(Resources.PublisherFactory_GetPublisher_ThePublicationModuleIsNotSupportedByAutoCadPublisher, acPublisherCore.PublishModuleType.GetDescription()));
                }

                return autoCadPublisher;
            }
            catch (Exception)
            {
                // Rethrows unchanged, so the ArgumentException for an unsupported type reaches
                // AutoCadPublisherCore.Publishing as it was thrown.
                throw;
            }
        }

        private IAutoCadPublisher GetAutoCadDwgPublisher(AutoCadPublisherCore acPublisherCore, PublishingRequest publishingRequest)
        {
            IAutoCadPublisher autoCadPublisher = null;
            try
            {
                // 'as' gives null for a configuration of another type, so the test below fails and
                // the method returns null. A null PublishingSettingConfig throws instead and is
                // wrapped by the catch.
                var specificConfig = publishingRequest.PublishingSettingConfig.BaseSpecificConfig as AutoCadDwgSpecificConfiguration;

                if (specificConfig is AutoCadDwgSpecificConfiguration autocadDwgSpecificConfig)
                {
                    switch (specificConfig.PublishingApplication)
                    {
                        case AutoCadPublishingApplications.NA:
                            break;
                        case AutoCadPublishingApplications.AutoCad:
                            autoCadPublisher = new Dwg.DwgAutoCadPublisher(acPublisherCore, publishingRequest, specificConfig);
                            break;
                        case AutoCadPublishingApplications.TrueViewCoreConsole:
                        // TrueViewCoreConsole and AcCoreConsole both get the same DWG class here,
                        // whereas the PDF branch below gives each its own class.
                        case AutoCadPublishingApplications.AcCoreConsole:
                            autoCadPublisher = new Dwg.DwgAcCoreConsolePublisher(acPublisherCore, publishingRequest, specificConfig);
                            break;
                    }
                }

                return autoCadPublisher;
            }
            catch (Exception ex)
            {
                string message = string.Format(Resources.PublisherFactory_GetAutoCadDwgPublisher_CanNotGetAutoCadDwgPublisher, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // The message gets the source entity and the configuration's display name only
                // when a request exists. The inner message is always appended after a line break.
                if (publishingRequest != null)
                {
                    message += string.Format(Resources.PublisherFactory_GetAutoCadDwgPublisher_forEntityInConfiguration, publishingRequest.SourceEntityItem, publishingRequest.PublishingSettingConfig.DisplayName);
                }

                message += $".\r\n{ex.Message}";

                throw new Exception(message);
            }

        }

        private IAutoCadPublisher GetAutoCadPdfPublisher(AutoCadPublisherCore acPublisherCore, PublishingRequest publishingRequest)
        {
            IAutoCadPublisher autoCadPublisher = null;
            try
            {
                // As in the DWG branch, a configuration of another type becomes null and leads to
                // a null return rather than an exception.
                var specificConfig = publishingRequest.PublishingSettingConfig.BaseSpecificConfig as AutoCadPdfSpecificConfiguration;

                if (specificConfig is AutoCadPdfSpecificConfiguration pdfPublishingEntity)
                {
                    switch (specificConfig.PublishingApplication)
                    {
                        case AutoCadPublishingApplications.NA:
                            break;
                        case AutoCadPublishingApplications.AutoCad:
                            autoCadPublisher = new Pdf.PdfAutoCadPublisher(acPublisherCore, publishingRequest, specificConfig);
                            break;
                        case AutoCadPublishingApplications.AcCoreConsole:
                            autoCadPublisher = new Pdf.PdfAcCoreConsolePublisher(acPublisherCore, publishingRequest, specificConfig);
                            break;
                        case AutoCadPublishingApplications.TrueViewCoreConsole:
                            // Trueview core console has a problem with message box, found in other version of AutoCAD plus there is limit of max 5 minutes per PRG wich is eocrrect behavior of Trueview.
                            // Trueview is made purly for PDF or debuging.
                            autoCadPublisher = new Pdf.TrueViewCoreConsole.PdfAutoCadPublisher2(acPublisherCore, publishingRequest, specificConfig);
                            break;
                    }
                }

                return autoCadPublisher;
            }
            catch (Exception ex)
            {
                string message = string.Format(Resources.PublisherFactory_GetAutoCadDwgPublisher_CanNotGetAutoCadDwgPublisher, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);

                if (publishingRequest != null)
                {
                    message += string.Format(Resources.PublisherFactory_GetAutoCadDwgPublisher_forEntityInConfiguration, publishingRequest.SourceEntityItem, publishingRequest.PublishingSettingConfig.DisplayName);
                }

                message += $".\r\n{ex.Message}";

                throw new Exception(message);
            }

        }
    }
}

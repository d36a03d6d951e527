/*
 * Picks and builds the publisher object for one publishing request. GetPublisher switches on the
 * core's module type and hands off to one private builder per export format. Each builder casts
 * the request's specific configuration to its format's configuration type, then switches on the
 * configured publishing application to create either the desktop Inventor variant or the Vault
 * Inventor Server variant, passing on the core, the request and the cast configuration. A
 * successful build is logged at verbose level, while a failed cast or an unmatched application
 * yields null with no log entry. Exceptions inside a builder come back out as a new Exception
 * whose message names the class, the method, the source entity and the configuration.
 */
#region references
using EVBERA.InventorPublisher.Bom;
using System;
using System.Diagnostics;
using System.Reflection;
using EVBERA.InventorPublisher.Dxf;
using EVBERA.InventorPublisher.Geo;
using EVBERA.InventorPublisher.InventorDrawingToAutoCad;
using EVBERA.InventorPublisher.Interfaces;
using EVBERA.InventorPublisher.Jt;
using EVBERA.InventorPublisher.Pdf;
using EVBERA.InventorPublisher.Properties;
using EVBERA.InventorPublisher.Raster;
using EVBERA.InventorPublisher.Sat;
using EVBERA.InventorPublisher.Step;
using EVBERA.InventorPublisher.Stl;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
#endregion

namespace EVBERA.InventorPublisher
{
    /// <summary>
    /// Has no fields, so every result depends only on the arguments passed to each call, and one
    /// instance can serve repeated requests.
    /// </summary>
    internal class PublisherFactory
    {
        #region public methods

        /// <summary>
        /// Returns the publisher for the core's PublishModuleType, or null when the chosen builder
        /// finds no matching configuration or application. The request is not read here, only
        /// forwarded to the builder. Any module type outside the listed cases ends in an
        /// ArgumentException.
        /// </summary>
        internal IInventorPublisher GetPublisher(InventorPublisherCore invenorPublisherCore,
                                                 PublishingRequest publishingRequest)
        {
            IInventorPublisher inventorPublisher = null;
            try
            {
                // The log entry is written before the dispatch, so a verbose trace shows the
                // attempt even when the switch then throws.
                invenorPublisherCore.VPCCore.VPLogger.Log(Resources.ObtainigInventorPublisher,
                                                          TraceLevel.Verbose);

                // The module type comes from the core, not from the request, so the two must
                // agree. For example, a core set to InventorPdf with a request whose
                // BaseSpecificConfig is a DXF configuration makes the PDF builder's cast yield
                // null, and this method returns null without throwing.
                switch (invenorPublisherCore.PublishModuleType)
                {
                    case PublishModuleTypes.InventorDrawingToAutoCad:
                        inventorPublisher = GetInventorDrawingToAutoCadPublisher(invenorPublisherCore,
                                                                                 publishingRequest);
                        break;

                    case PublishModuleTypes.InventorDxf:
                        inventorPublisher = GetInventorDxfPublisher(invenorPublisherCore, publishingRequest);
                        break;

                    case PublishModuleTypes.InventorPdf:
                        inventorPublisher = GetInventorPdfPublisher(invenorPublisherCore, publishingRequest);
                        break;

                    case PublishModuleTypes.InventorRaster:
                        inventorPublisher = GetInventorRasterPublisher(invenorPublisherCore, publishingRequest);
                        break;

                    case PublishModuleTypes.InventorSat:
                        inventorPublisher = GetInventorSatPublisher(invenorPublisherCore, publishingRequest);
                        break;

                    case PublishModuleTypes.InventorStep:
                        inventorPublisher = GetInventorStepPublisher(invenorPublisherCore, publishingRequest);
                        break;

                    case PublishModuleTypes.InventorStl:
                        inventorPublisher = GetInventorStlPublisher(invenorPublisherCore, publishingRequest);
                        break;

                    case PublishModuleTypes.InventorJt:
                        inventorPublisher = GetInventorJtPublisher(invenorPublisherCore, publishingRequest);
                        break;

                    case PublishModuleTypes.InventorBom:
                        inventorPublisher = GetInventorBomPublisher(invenorPublisherCore, publishingRequest);
                        break;

                    case PublishModuleTypes.InventorGeo:
                        inventorPublisher = GetInventorGeoPublisher(invenorPublisherCore, publishingRequest);
                        break;

                    case PublishModuleTypes.Inventor3dPdf:
                        break;

                    // The message includes the module's description from
                    // Extensions.GetDescription. The catch below rethrows with a bare throw, so
                    // this ArgumentException reaches the caller with its type and stack trace
                    // intact.
                    default:
                        throw new ArgumentException(string.Format(Resources.ThePublicationModuleIsNotSupportedByInventorPublisher,
                                                                  Extensions.GetDescription(invenorPublisherCore.PublishModuleType)));
                }

                // A null value here means the builder's cast failed or its application switch
                // matched no case. Callers must handle that themselves, because no exception is
                // raised for it.
                return inventorPublisher;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion public methods

        #region private methods

        /// <summary>
        /// Builds the DWG publisher. InventorPublishingApplication alone decides the class:
        /// Inventor gives DwgInventorPublisher and VaultInventorServer gives
        /// DwgInventorServerPublisher. Both constructors receive the same core, request and cast
        /// configuration.
        /// </summary>
        private IInventorPublisher GetInventorDrawingToAutoCadPublisher(InventorPublisherCore invenorPublisherCore,
                                                                        PublishingRequest publishingRequest)
        {
            IInventorPublisher inventorPublisher = null;
            try
            {
                // The as cast yields null instead of throwing when BaseSpecificConfig is null or
                // of another type, so a mismatched configuration quietly returns null. A null
                // request or a null PublishingSettingConfig throws a NullReferenceException here
                // instead, and that exception is wrapped by the catch.
                InventorDrawingToAutoCadSpecificConfiguration inventorDrawingToAutoCadSpecificConfiguration
                    = publishingRequest.PublishingSettingConfig.BaseSpecificConfig
                          as InventorDrawingToAutoCadSpecificConfiguration;
                if (inventorDrawingToAutoCadSpecificConfiguration != null)
                {
                    // The switch has no default, so any application value other than the two
                    // handled ones leaves inventorPublisher null. The success log below is then
                    // skipped.
                    switch (inventorDrawingToAutoCadSpecificConfiguration.InventorPublishingApplication)
                    {
                        case InventorPublishingApplications.Inventor:
                            inventorPublisher
                                = new InventorDrawingToAutoCad.DwgInventorPublisher(invenorPublisherCore,
                                                                                    publishingRequest,
                                                                                    inventorDrawingToAutoCadSpecificConfiguration);
                            break;

                        case InventorPublishingApplications.VaultInventorServer:
                            inventorPublisher
                                = new InventorDrawingToAutoCad.DwgInventorServerPublisher(invenorPublisherCore,
                                                                                          publishingRequest,
                                                                                          inventorDrawingToAutoCadSpecificConfiguration);
                            break;
                    }

                    // Logging only after a non-null result keeps the verbose trace free of entries
                    // for builds that produced nothing. The message carries both the module
                    // description and the application description.
                    if (inventorPublisher != null)
                    {
                        invenorPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.ObtainigInventorPublisherWasSuccessful,
                                                                                Extensions.GetDescription(invenorPublisherCore.PublishModuleType),
                                                                                Extensions.GetDescription(inventorDrawingToAutoCadSpecificConfiguration.InventorPublishingApplication)),
                                                                  TraceLevel.Verbose);
                    }
                }

                return inventorPublisher;
            }
            catch (Exception ex)
            {
                // The error text is put together in three parts. The first is the resource format
                // filled with this class's name and the current method's name. The second is the
                // entity and configuration, added when a request exists. The third is the original
                // message. For example, with an inner message "X", the text ends with the
                // configuration part, then ".", a line break and "X".
                string exInfo =
                    string.Format(Resources.CanNotGetPublisherForInventorDrawingToAutoCad, GetType().Name,
                                  MethodBase.GetCurrentMethod().Name);
                // When the request is null, this part is skipped, and the message still holds the
                // class name, the method name and the inner text.
                if (publishingRequest != null)
                {
                    exInfo = exInfo + string.Format(Resources.forEntityInConfiguration, publishingRequest.SourceEntityItem,
                                                    publishingRequest.PublishingSettingConfig.DisplayName);
                }
                // The "\r\n" puts the inner exception's message on its own line, after the context
                // text and a period.
                exInfo = exInfo + string.Format(".\r\n{0}", ex.Message);

                // Only the message text carries over. The new Exception gets no inner exception,
                // so callers see neither the original exception type nor its stack trace.
                throw new Exception(exInfo);
            }
        }

        /// <summary>
        /// Same steps as the DWG builder, for DXF: InventorDxfSpecificConfiguration pairs with
        /// DxfInventorPublisher for desktop Inventor and with DxfInventorServerPublisher for Vault
        /// Inventor Server.
        /// </summary>
        private IInventorPublisher GetInventorDxfPublisher(InventorPublisherCore invenorPublisherCore,
                                                           PublishingRequest publishingRequest)
        {
            IInventorPublisher inventorPublisher = null;
            try
            {
                // A null result from this cast skips both the switch and the log, and the method
                // returns null.
                InventorDxfSpecificConfiguration inventorDxfSpecificConfiguration
                    = publishingRequest.PublishingSettingConfig.BaseSpecificConfig
                          as InventorDxfSpecificConfiguration;
                if (inventorDxfSpecificConfiguration != null)
                {
                    // Only Inventor and VaultInventorServer are matched. Any other value leaves
                    // the result null.
                    switch (inventorDxfSpecificConfiguration.InventorPublishingApplication)
                    {
                        case InventorPublishingApplications.Inventor:
                            inventorPublisher
                                = new DxfInventorPublisher(invenorPublisherCore, publishingRequest,
                                                           inventorDxfSpecificConfiguration);
                            break;

                        case InventorPublishingApplications.VaultInventorServer:
                            inventorPublisher
                                = new DxfInventorServerPublisher(invenorPublisherCore, publishingRequest,
                                                                 inventorDxfSpecificConfiguration);
                            break;
                    }

                    if (inventorPublisher != null)
                    {
                        // The description of the chosen application appears in the log, so the
                        // trace shows which of the two DXF variants was created.
                        invenorPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.ObtainigInventorPublisherWasSuccessful,
                                                                                Extensions.GetDescription(invenorPublisherCore.PublishModuleType),
                                                                                Extensions.GetDescription(inventorDxfSpecificConfiguration.InventorPublishingApplication)),
                                                                  TraceLevel.Verbose);
                    }
                }

                return inventorPublisher;
            }
            catch (Exception ex)
            {
                // Only the leading resource differs from the other builders. Its format gets two
                // arguments: the class name and this method's name as reported by reflection
                // inside the catch.
                string exInfo = string.Format(Resources.CanNotGetPublisherForInventorDxf, GetType().Name,
                                              MethodBase.GetCurrentMethod().Name);
                if (publishingRequest != null)
                {
                    exInfo = exInfo + string.Format(Resources.forEntityInConfiguration, publishingRequest.SourceEntityItem,
                                                    publishingRequest.PublishingSettingConfig.DisplayName);
                }
                exInfo = exInfo + string.Format(".\r\n{0}", ex.Message);

                // A new Exception replaces the original. A caller catching a specific exception
                // type from the publisher constructors will see only System.Exception here.
                throw new Exception(exInfo);
            }
        }

        /// <summary>
        /// Builds the PDF publisher. InventorPdfSpecificConfiguration pairs with
        /// PdfInventorPublisher for Inventor and with PdfInventorServerPublisher for Vault Inventor
        /// Server.
        /// </summary>
        private IInventorPublisher GetInventorPdfPublisher(InventorPublisherCore invenorPublisherCore,
                                                           PublishingRequest publishingRequest)
        {
            IInventorPublisher inventorPublisher = null;
            try
            {
                // A configuration of any other type, for example a raster configuration sent with
                // a PDF module type, makes this cast null, and the method returns null.
                InventorPdfSpecificConfiguration inventorPdfSpecificConfiguration
                    = publishingRequest.PublishingSettingConfig.BaseSpecificConfig
                          as InventorPdfSpecificConfiguration;
                if (inventorPdfSpecificConfiguration != null)
                {
                    // The application value alone picks the variant. Nothing else in the request
                    // affects which class is built.
                    switch (inventorPdfSpecificConfiguration.InventorPublishingApplication)
                    {
                        case InventorPublishingApplications.Inventor:
                            inventorPublisher
                                = new PdfInventorPublisher(invenorPublisherCore, publishingRequest,
                                                           inventorPdfSpecificConfiguration);
                            break;

                        case InventorPublishingApplications.VaultInventorServer:
                            inventorPublisher
                                = new PdfInventorServerPublisher(invenorPublisherCore, publishingRequest,
                                                                 inventorPdfSpecificConfiguration);
                            break;
                    }

                    if (inventorPublisher != null)
                    {
                        // Reached only when one of the two constructors succeeded. A constructor
                        // that throws goes straight to the catch and produces no success entry.
                        invenorPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.ObtainigInventorPublisherWasSuccessful,
                                                                                Extensions.GetDescription(invenorPublisherCore.PublishModuleType),
                                                                                Extensions.GetDescription(inventorPdfSpecificConfiguration.InventorPublishingApplication)),
                                                                  TraceLevel.Verbose);
                    }
                }

                return inventorPublisher;
            }
            catch (Exception ex)
            {
                // The resource is formatted with the class name and the method name. The entity
                // and the configuration name are added below when the request is present.
                string exInfo = string.Format(Resources.CanNotGetPublisherForInventorPdf, GetType().Name,
                                              MethodBase.GetCurrentMethod().Name);
                if (publishingRequest != null)
                {
                    exInfo = exInfo + string.Format(Resources.forEntityInConfiguration, publishingRequest.SourceEntityItem,
                                                    publishingRequest.PublishingSettingConfig.DisplayName);
                }
                exInfo = exInfo + string.Format(".\r\n{0}", ex.Message);

                // The thrown message holds the context lines plus the inner message. Nothing else
                // from the original exception is kept.
                throw new Exception(exInfo);
            }
        }

        /// <summary>
        /// Builds the raster publisher. InventorRasterSpecificConfiguration pairs with
        /// RasterInventorPublisher for Inventor and with RasterInventorServerPublisher for Vault
        /// Inventor Server.
        /// </summary>
        private IInventorPublisher GetInventorRasterPublisher(InventorPublisherCore invenorPublisherCore,
                                                              PublishingRequest publishingRequest)
        {
            IInventorPublisher inventorPublisher = null;
            try
            {
                // As in the other builders, a type mismatch is not an error here. It only makes
                // the result null.
                InventorRasterSpecificConfiguration inventorRasterSpecificConfiguration
                    = publishingRequest.PublishingSettingConfig.BaseSpecificConfig
                          as InventorRasterSpecificConfiguration;
                if (inventorRasterSpecificConfiguration != null)
                {
                    // An application value outside the two cases leaves inventorPublisher null,
                    // and no log entry is written.
                    switch (inventorRasterSpecificConfiguration.InventorPublishingApplication)
                    {
                        case InventorPublishingApplications.Inventor:
                            inventorPublisher
                                = new RasterInventorPublisher(invenorPublisherCore, publishingRequest,
                                                              inventorRasterSpecificConfiguration);
                            break;

                        case InventorPublishingApplications.VaultInventorServer:
                            inventorPublisher
                                = new RasterInventorServerPublisher(invenorPublisherCore, publishingRequest,
                                                                    inventorRasterSpecificConfiguration);
                            break;
                    }

                    if (inventorPublisher != null)
                    {
                        // The same success message format is shared by every builder. Only the two
                        // descriptions differ between formats.
                        invenorPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.ObtainigInventorPublisherWasSuccessful,
                                                                                Extensions.GetDescription(invenorPublisherCore.PublishModuleType),
                                                                                Extensions.GetDescription(inventorRasterSpecificConfiguration.InventorPublishingApplication)),
                                                                  TraceLevel.Verbose);
                    }
                }

                return inventorPublisher;
            }
            catch (Exception ex)
            {
                // Uses the raster resource text. The remaining steps match the other catch blocks:
                // add the entity and configuration, then the inner message.
                string exInfo = string.Format(Resources.CanNotGetPublisherForInventorRaster, GetType().Name,
                                              MethodBase.GetCurrentMethod().Name);
                if (publishingRequest != null)
                {
                    exInfo = exInfo + string.Format(Resources.forEntityInConfiguration, publishingRequest.SourceEntityItem,
                                                    publishingRequest.PublishingSettingConfig.DisplayName);
                }
                exInfo = exInfo + string.Format(".\r\n{0}", ex.Message);

                // Rethrown to GetPublisher, whose catch passes it on unchanged to the caller.
                throw new Exception(exInfo);
            }
        }

        /// <summary>
        /// Builds the SAT publisher. InventorSatSpecificConfiguration pairs with
        /// SatInventorPublisher for Inventor and with SatInventorServerPublisher for Vault Inventor
        /// Server.
        /// </summary>
        private IInventorPublisher GetInventorSatPublisher(InventorPublisherCore invenorPublisherCore,
                                                           PublishingRequest publishingRequest)
        {
            IInventorPublisher inventorPublisher = null;
            try
            {
                // The cast depends on BaseSpecificConfig being a SAT configuration. Any other type
                // returns null from this method.
                InventorSatSpecificConfiguration inventorSatSpecificConfiguration
                    = publishingRequest.PublishingSettingConfig.BaseSpecificConfig
                          as InventorSatSpecificConfiguration;
                if (inventorSatSpecificConfiguration != null)
                {
                    // No default case exists, so an unlisted application returns null rather than
                    // throwing.
                    switch (inventorSatSpecificConfiguration.InventorPublishingApplication)
                    {
                        case InventorPublishingApplications.Inventor:
                            inventorPublisher
                                = new SatInventorPublisher(invenorPublisherCore, publishingRequest,
                                                           inventorSatSpecificConfiguration);
                            break;

                        case InventorPublishingApplications.VaultInventorServer:
                            inventorPublisher
                                = new SatInventorServerPublisher(invenorPublisherCore, publishingRequest,
                                                                 inventorSatSpecificConfiguration);
                            break;
                    }

                    if (inventorPublisher != null)
                    {
                        invenorPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.ObtainigInventorPublisherWasSuccessful,
                                                                                Extensions.GetDescription(invenorPublisherCore.PublishModuleType),
                                                                                Extensions.GetDescription(inventorSatSpecificConfiguration.InventorPublishingApplication)),
                                                                  TraceLevel.Verbose);
                    }
                }

                return inventorPublisher;
            }
            catch (Exception ex)
            {
                // Formatted with this class's runtime type name and the current method's name, so
                // the message shows where the failure was wrapped.
                string exInfo = string.Format(Resources.CanNotGetPublisherForInventorSat, GetType().Name,
                                              MethodBase.GetCurrentMethod().Name);
                if (publishingRequest != null)
                {
                    exInfo = exInfo + string.Format(Resources.forEntityInConfiguration, publishingRequest.SourceEntityItem,
                                                    publishingRequest.PublishingSettingConfig.DisplayName);
                }
                exInfo = exInfo + string.Format(".\r\n{0}", ex.Message);

                throw new Exception(exInfo);
            }
        }

        /// <summary>
        /// Builds the STEP publisher. InventorStepSpecificConfiguration pairs with
        /// StepInventorPublisher for Inventor and with StepInventorServerPublisher for Vault
        /// Inventor Server.
        /// </summary>
        private IInventorPublisher GetInventorStepPublisher(InventorPublisherCore invenorPublisherCore,
                                                            PublishingRequest publishingRequest)
        {
            IInventorPublisher inventorPublisher = null;
            try
            {
                // A null cast result goes straight to the return, skipping both the switch and the
                // log.
                InventorStepSpecificConfiguration inventorStepSpecificConfiguration
                    = publishingRequest.PublishingSettingConfig.BaseSpecificConfig
                          as InventorStepSpecificConfiguration;
                if (inventorStepSpecificConfiguration != null)
                {
                    // Either branch passes the same three arguments. Only the concrete class
                    // differs.
                    switch (inventorStepSpecificConfiguration.InventorPublishingApplication)
                    {
                        case InventorPublishingApplications.Inventor:
                            inventorPublisher
                                = new StepInventorPublisher(invenorPublisherCore, publishingRequest,
                                                            inventorStepSpecificConfiguration);
                            break;

                        case InventorPublishingApplications.VaultInventorServer:
                            inventorPublisher
                                = new StepInventorServerPublisher(invenorPublisherCore, publishingRequest,
                                                                  inventorStepSpecificConfiguration);
                            break;
                    }

                    if (inventorPublisher != null)
                    {
                        invenorPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.ObtainigInventorPublisherWasSuccessful,
                                                                                Extensions.GetDescription(invenorPublisherCore.PublishModuleType),
                                                                                Extensions.GetDescription(inventorStepSpecificConfiguration.InventorPublishingApplication)),
                                                                  TraceLevel.Verbose);
                    }
                }

                return inventorPublisher;
            }
            catch (Exception ex)
            {
                // The STEP catch reads the CanNotGetPublisherInventorStep resource. The entity
                // part and the inner message follow as in the other builders.
                string exInfo = string.Format(Resources.CanNotGetPublisherInventorStep, GetType().Name,
                                              MethodBase.GetCurrentMethod().Name);
                if (publishingRequest != null)
                {
                    exInfo = exInfo + string.Format(Resources.forEntityInConfiguration, publishingRequest.SourceEntityItem,
                                                    publishingRequest.PublishingSettingConfig.DisplayName);
                }
                exInfo = exInfo + string.Format(".\r\n{0}", ex.Message);

                throw new Exception(exInfo);
            }
        }

        /// <summary>
        /// Builds the STL publisher. InventorStlSpecificConfiguration pairs with
        /// StlInventorPublisher for Inventor and with StlInventorServerPublisher for Vault Inventor
        /// Server.
        /// </summary>
        private IInventorPublisher GetInventorStlPublisher(InventorPublisherCore invenorPublisherCore,
                                                           PublishingRequest publishingRequest)
        {
            IInventorPublisher inventorPublisher = null;
            try
            {
                // If the configuration is not an STL configuration, the method returns null and
                // writes no log entry.
                InventorStlSpecificConfiguration inventorStlSpecificConfiguration
                    = publishingRequest.PublishingSettingConfig.BaseSpecificConfig
                          as InventorStlSpecificConfiguration;
                if (inventorStlSpecificConfiguration != null)
                {
                    // An application value outside the two handled cases leaves the result null.
                    switch (inventorStlSpecificConfiguration.InventorPublishingApplication)
                    {
                        case InventorPublishingApplications.Inventor:
                            inventorPublisher
                                = new StlInventorPublisher(invenorPublisherCore, publishingRequest,
                                                           inventorStlSpecificConfiguration);
                            break;

                        case InventorPublishingApplications.VaultInventorServer:
                            inventorPublisher
                                = new StlInventorServerPublisher(invenorPublisherCore, publishingRequest,
                                                                 inventorStlSpecificConfiguration);
                            break;
                    }

                    if (inventorPublisher != null)
                    {
                        invenorPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.ObtainigInventorPublisherWasSuccessful,
                                                                                Extensions.GetDescription(invenorPublisherCore.PublishModuleType),
                                                                                Extensions.GetDescription(inventorStlSpecificConfiguration.InventorPublishingApplication)),
                                                                  TraceLevel.Verbose);
                    }
                }

                return inventorPublisher;
            }
            catch (Exception ex)
            {
                // Reads the CanNotGetPublisherInventorStl resource and then appends context in the
                // same order as the other builders.
                string exInfo = string.Format(Resources.CanNotGetPublisherInventorStl, GetType().Name,
                                              MethodBase.GetCurrentMethod().Name);
                if (publishingRequest != null)
                {
                    exInfo = exInfo + string.Format(Resources.forEntityInConfiguration, publishingRequest.SourceEntityItem,
                                                    publishingRequest.PublishingSettingConfig.DisplayName);
                }
                exInfo = exInfo + string.Format(".\r\n{0}", ex.Message);

                throw new Exception(exInfo);
            }
        }

        /// <summary>
        /// Builds the JT publisher. InventorJtSpecificConfiguration pairs with JtInventorPublisher
        /// for Inventor and with JtInventorServerPublisher for Vault Inventor Server.
        /// </summary>
        private IInventorPublisher GetInventorJtPublisher(InventorPublisherCore invenorPublisherCore,
                                                          PublishingRequest publishingRequest)
        {
            IInventorPublisher inventorPublisher = null;
            try
            {
                // Needs BaseSpecificConfig to be a JT configuration. Otherwise the result is null.
                InventorJtSpecificConfiguration inventorJtSpecificConfiguration
                    = publishingRequest.PublishingSettingConfig.BaseSpecificConfig
                          as InventorJtSpecificConfiguration;
                if (inventorJtSpecificConfiguration != null)
                {
                    // The choice rests only on InventorPublishingApplication. An unmatched value
                    // returns null.
                    switch (inventorJtSpecificConfiguration.InventorPublishingApplication)
                    {
                        case InventorPublishingApplications.Inventor:
                            inventorPublisher
                                = new JtInventorPublisher(invenorPublisherCore, publishingRequest,
                                                          inventorJtSpecificConfiguration);
                            break;

                        case InventorPublishingApplications.VaultInventorServer:
                            inventorPublisher
                                = new JtInventorServerPublisher(invenorPublisherCore, publishingRequest,
                                                                inventorJtSpecificConfiguration);
                            break;
                    }

                    if (inventorPublisher != null)
                    {
                        invenorPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.ObtainigInventorPublisherWasSuccessful,
                                                                                Extensions.GetDescription(invenorPublisherCore.PublishModuleType),
                                                                                Extensions.GetDescription(inventorJtSpecificConfiguration.InventorPublishingApplication)),
                                                                  TraceLevel.Verbose);
                    }
                }

                return inventorPublisher;
            }
            catch (Exception ex)
            {
                // Reads the CanNotGetPublisherInventorJt resource, then appends the entity, the
                // configuration and the inner message.
                string exInfo = string.Format(Resources.CanNotGetPublisherInventorJt, GetType().Name,
                                              MethodBase.GetCurrentMethod().Name);
                if (publishingRequest != null)
                {
                    exInfo = exInfo + string.Format(Resources.forEntityInConfiguration, publishingRequest.SourceEntityItem,
                                                    publishingRequest.PublishingSettingConfig.DisplayName);
                }
                exInfo = exInfo + string.Format(".\r\n{0}", ex.Message);

                throw new Exception(exInfo);
            }
        }

        /// <summary>
        /// Builds the BOM publisher. InventorBomSpecificConfiguration pairs with
        /// BomInventorPublisher for Inventor and with BomInventorServerPublisher for Vault Inventor
        /// Server.
        /// </summary>
        private IInventorPublisher GetInventorBomPublisher(InventorPublisherCore invenorPublisherCore,
                                                           PublishingRequest publishingRequest)
        {
            IInventorPublisher inventorPublisher = null;
            try
            {
                // A configuration of another type yields null here, and the method returns null
                // without logging.
                InventorBomSpecificConfiguration inventorBomSpecificConfiguration
                    = publishingRequest.PublishingSettingConfig.BaseSpecificConfig
                          as InventorBomSpecificConfiguration;
                if (inventorBomSpecificConfiguration != null)
                {
                    // Like the other builders, this switch covers the two applications and has no
                    // default.
                    switch (inventorBomSpecificConfiguration.InventorPublishingApplication)
                    {
                        case InventorPublishingApplications.Inventor:
                            inventorPublisher
                                = new BomInventorPublisher(invenorPublisherCore, publishingRequest,
                                                           inventorBomSpecificConfiguration);
                            break;

                        case InventorPublishingApplications.VaultInventorServer:
                            inventorPublisher
                                = new BomInventorServerPublisher(invenorPublisherCore, publishingRequest,
                                                                 inventorBomSpecificConfiguration);
                            break;
                    }

                    if (inventorPublisher != null)
                    {
                        invenorPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.ObtainigInventorPublisherWasSuccessful,
                                                                                Extensions.GetDescription(invenorPublisherCore.PublishModuleType),
                                                                                Extensions.GetDescription(inventorBomSpecificConfiguration.InventorPublishingApplication)),
                                                                  TraceLevel.Verbose);
                    }
                }

                return inventorPublisher;
            }
            catch (Exception ex)
            {
                string exInfo = string.Format("CanNotGetPublisherInventorBOM", GetType().Name,
                                              MethodBase.GetCurrentMethod().Name);
                if (publishingRequest != null)
                {
                    // Adds the source entity and the configuration's display name when a request
                    // was passed.
                    exInfo = exInfo + string.Format(Resources.forEntityInConfiguration, publishingRequest.SourceEntityItem,
                                                    publishingRequest.PublishingSettingConfig.DisplayName);
                }
                exInfo = exInfo + string.Format(".\r\n{0}", ex.Message);

                throw new Exception(exInfo);
            }
        }

        /// <summary>
        /// Builds the Geo publisher. Unlike every other builder, it handles only the Inventor
        /// application. VaultInventorServer or any other value leaves the result null, so the
        /// method logs nothing and returns null.
        /// </summary>
        private IInventorPublisher GetInventorGeoPublisher(InventorPublisherCore invenorPublisherCore,
                                                           PublishingRequest publishingRequest)
        {
            IInventorPublisher inventorPublisher = null;
            try
            {
                // Needs a Geo configuration. Any other type makes the cast null and the method
                // returns null.
                InventorGeoSpecificConfiguration inventorGeoSpecificConfiguration
                    = publishingRequest.PublishingSettingConfig.BaseSpecificConfig
                          as InventorGeoSpecificConfiguration;
                if (inventorGeoSpecificConfiguration != null)
                {
                    // A single case here means Vault Inventor Server requests for this format
                    // always come back null.
                    switch (inventorGeoSpecificConfiguration.InventorPublishingApplication)
                    {
                        case InventorPublishingApplications.Inventor:
                            inventorPublisher
                                = new GeoInventorPublisher(invenorPublisherCore, publishingRequest,
                                                           inventorGeoSpecificConfiguration);
                            break;
                    }

                    if (inventorPublisher != null)
                    {
                        // Logged only after GeoInventorPublisher was created, so the application
                        // description in this entry is always Inventor.
                        invenorPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.ObtainigInventorPublisherWasSuccessful,
                                                                                Extensions.GetDescription(invenorPublisherCore.PublishModuleType),
                                                                                Extensions.GetDescription(inventorGeoSpecificConfiguration.InventorPublishingApplication)),
                                                                  TraceLevel.Verbose);
                    }
                }

                return inventorPublisher;
            }
            catch (Exception ex)
            {
                // Reads the Geo resource and then follows the same three-part message layout as
                // the other builders.
                string exInfo = string.Format(Resources.CanNotGetPublisherForInventorGeo, GetType().Name,
                                              MethodBase.GetCurrentMethod().Name);
                if (publishingRequest != null)
                {
                    exInfo = exInfo + string.Format(Resources.forEntityInConfiguration, publishingRequest.SourceEntityItem,
                                                    publishingRequest.PublishingSettingConfig.DisplayName);
                }
                exInfo = exInfo + string.Format(".\r\n{0}", ex.Message);

                throw new Exception(exInfo);
            }
        }

        #endregion private methods
    }
}

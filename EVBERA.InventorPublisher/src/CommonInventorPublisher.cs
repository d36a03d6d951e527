/*
 * Connects to Inventor and supplies the shared steps a concrete publisher builds on: checking a
 * document's kind, setting open options, updating documents and drawing sheets, running configured
 * external rules and exporting through a translator add-in to each temp file, then deleting temp
 * files. Publishing is an empty virtual hook for derived publishers to override. State comes from
 * the InventorPublisherCore passed to the constructor, which supplies configuration, loggers and
 * the shared list of updated temp file names. The Inventor application is connected lazily on the
 * first read of InvApp and cached for the rest of this object's life.
 */
using Inventor;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using EVBERA.InventorPublisher.Interfaces;
using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Services;

namespace EVBERA.InventorPublisher
{
    public class CommonInventorPublisher : IInventorPublisher
    {
        /// <summary>
        /// Backing field for InvApp; it stays null until the first read, so a publisher that never
        /// touches InvApp never starts Inventor.
        /// </summary>
        private Inventor.Application lvInvApp;

        #region Constructor
        internal CommonInventorPublisher(InventorPublisherCore inventorPublisherCore)
        {
            this.InvPublisherCore = inventorPublisherCore;
            this.ResultMessage = string.Empty;
            // The list lives on the shared core, so clearing it here means every new publisher
            // starts with IsTempPublishingFullFileNameUpdated false until names are added again.
            this.InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear();
        }
        #endregion Constructor

        #region Inventor Connection

        /// <summary>
        /// Get Inventor application connection.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        internal Inventor.Application GetInventorApplication()
        {
            Inventor.Application inventorApp = null;

            try
            {
                // With false, the server skips attaching to a running Inventor and starts a new
                // instance through COM activation, waiting up to its 60-second default for it to
                // become ready.
                inventorApp = new InventorApplicationServer(false).GetInventor;

                // Throwing here lands in the catch below, so the not-ready message reaches callers
                // nested inside the ConnectionToInventorFailed text.
                if (inventorApp == null || inventorApp.Ready == false)
                {
                    throw new Exception(Resources.ConnectionToInventorFailedApplicationNotFoundOrIsNotReady);
                }
                // Set after connecting, this overrides the server's own SilentMode of false so
                // Inventor shows no dialogs while publishing.
                inventorApp.SilentOperation = true;
                return inventorApp;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ConnectionToInventorFailed,
                    this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        #endregion Inventor Connection

        #region Publishing
        /// <summary>
        /// Publishing Entity
        /// </summary>
        public virtual void Publishing()
        {
        }
        /// <summary>
        /// Delete temp files list.
        /// </summary>
        /// <param name="fileNames"></param>
        internal void CleanTempFiles(List<string> fileNames)
        {
            // A null list is a no-op; otherwise files are deleted in order, and the first delete
            // that fails throws and leaves the remaining files in place.
            if (fileNames == null)
            {
                return;
            }

            foreach (var file in fileNames)
            {
                this.CleanTempFile(file);
            }
        }

        /// <summary>
        /// Delete a file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <exception cref="System.Exception"></exception>
        internal void CleanTempFile(string fileName)
        {
            // A null name or a file that no longer exists is skipped quietly; only a failing
            // File.Delete is reported, rethrown with the file name.
            if (fileName == null)
            {
                return;
            }

            try
            {
                if (this.FileExistCheck(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CouldNotDeleteTheFile, fileName, ex.Message));
            }
        }

        internal bool FileExistCheck(string fileName)
        {
            return File.Exists(fileName);
        }

        /// <summary>
        /// Get Custom application processes path.
        /// </summary>
        /// <param name="pr"></param>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        internal List<string> GetInventorApplicationProcesses(PublishingRequest pr)
        {
            // Collects the paths of enabled custom applications in configuration order; disabled
            // ones are logged at Verbose level and left out, and a missing link in the settings
            // chain surfaces as the wrapped exception below.
            var applicationProcesses = new List<string>();
            try
            {
                pr.PublishingSettingConfig.CustomProcessesSettings.ApplicationProcess.CustomApplications.ForEach(ca =>
                {
                    if (ca.Enable)
                    {
                        applicationProcesses.Add(ca.ApplicationPath);
                    }
                    else
                    {
                        this.InvPublisherCore.VPCoreLogger.Log(string.Format(Resources.CustomApplicationIsDisable, ca.ApplicationPath), TraceLevel.Verbose);
                    }
                });
                return applicationProcesses;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorGettingCustomApplicationProcesses,
                    this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Check if the document is Inventor Model.
        /// </summary>
        /// <param name="document"></param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.NotSupportedException"></exception>
        internal void IsDocumentInventorModel(Document document)
        {
            var isInventorModel = false;
            if (document == null)
            {
                throw new ArgumentNullException(string.Format(Resources.DocumentForTestIsNULL, "Inventor model"));
            }
            // Only assemblies and parts count as models; a drawing or any other document type
            // throws NotSupportedException.
            if (document is AssemblyDocument || document is PartDocument)
            {
                isInventorModel = true;
            }
            if (!isInventorModel)
            {
                throw new NotSupportedException(string.Format(Resources.TheDocumentIsNotInventorModel, document.DisplayName));
            }
        }

        /// <summary>
        /// Check if the document is Inventor Drawing.
        /// </summary>
        /// <param name="document"></param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.NotSupportedException"></exception>
        internal void IsDocumentInventorDrawing(Document document)
        {
            if (document == null)
            {
                throw new ArgumentNullException(string.Format(Resources.DocumentForTestIsNULL, Resources.InventorDrawing));
            }
            if (!(document is DrawingDocument))
            {
                throw new NotSupportedException(string.Format(Resources.TheDocumentIsNotInventorDrawing, document.DisplayName));
            }
        }

        /// <summary>
        /// Check if the document is a sheet metal part.
        /// </summary>
        /// <param name="document"></param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.NotSupportedException"></exception>
        /// <exception cref="System.Exception"></exception>
        internal void IsDocumentSheetMetalPart(Document document)
        {
            if (document == null)
            {
                throw new ArgumentNullException(string.Format(Resources.DocumentForTestIsNULL, Resources.InventorSheetMetalPart));
            }
            // The cast result is dereferenced only after the type check below, so a non-part
            // throws NotSupportedException before ComponentDefinition is read.
            var partDocument = document as PartDocument;
            if (!(document is PartDocument))
            {
                throw new NotSupportedException(string.Format(Resources.TheDocumentIsNotInventorPart, document.DisplayName));
            }
            // A part that is not sheet metal throws a plain Exception, not NotSupportedException,
            // so callers can tell the two failures apart by type.
            if (!(partDocument.ComponentDefinition is SheetMetalComponentDefinition))
            {
                throw new Exception(string.Format(Resources.TheDocumentIsNotInventorSheetMetalPart, document.DisplayName));
            }
        }

        /// <summary>
        /// Execute publishing by translator addin (Dwg,Dwf,Pdf,Stp).
        /// </summary>
        /// <param name="addIn"></param>
        /// <param name="publishingRequest"></param>
        /// <param name="document"></param>
        /// <param name="context"></param>
        /// <param name="exportOptions"></param>
        /// <param name="dataMedium"></param>
        /// <param name="ruleArgs"></param>
        internal void ExecutePublishingByTranslator(TranslatorAddIn addIn, PublishingRequest publishingRequest, Document document, TranslationContext context, NameValueMap exportOptions, DataMedium dataMedium, NameValueMap ruleArgs)
        {
            // The same DataMedium is reused and its FileName is reset each pass, so each
            // SaveCopyAs writes to the current path; with two temp names, the rules run twice and
            // two exports are made.
            publishingRequest.TempPublishingFullFileNames.ForEach(tffn =>
            {
                FolderLibrary.LocalFolderAvailable(tffn, true);
                dataMedium.FileName = tffn;
                // Rules run before each export, so whatever they change in the document is present
                // in the file written next.
                this.RunILogicRules(publishingRequest, document, ruleArgs);
                this.InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.PublishingFileBy, document.DisplayName, addIn.DisplayName, tffn), TraceLevel.Verbose);
                addIn.SaveCopyAs(document, context, exportOptions, dataMedium);
            });
        }

        /// <summary>
        /// Run ILogic Rule.
        /// </summary>
        /// <param name="publishingRequest"></param>
        /// <param name="document"></param>
        /// <param name="ruleArgs"></param>
        internal void RunILogicRules(PublishingRequest publishingRequest, Document document, NameValueMap ruleArgs)
        {
            // Each configured path is run as an external iLogic rule only if the file exists and
            // rule arguments were given; evaluating InvApp here connects to Inventor on first use
            // and can throw.
            foreach (var cap in this.GetInventorApplicationProcesses(publishingRequest))
            {
                if (File.Exists(cap) && this.InvApp != null && ruleArgs != null)
                {
                    this.InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.RuniLogicScript, cap), TraceLevel.Verbose);
                    // A fresh iLogicExtensions is built per rule, looking up the iLogic add-in
                    // each time.
                    var ilogicExtensions = new iLogicExtensions(this.InvApp);
                    ilogicExtensions.RunExternalRuleWithArguments(document, cap, ruleArgs);
                }
            }
        }

        /// <summary>
        /// Update drawing sheets.
        /// </summary>
        /// <param name="updateInventorDocumentType"></param>
        /// <param name="publishingRange"></param>
        /// <param name="drawing"></param>
        internal void UpdateDrawingSheets(UpdateInventorDocumentTypes updateInventorDocumentType, InventorDrawingPublishRanges publishingRange, DrawingDocument drawing)
        {
            // Nothing happens unless updating is configured and the drawing has at least one
            // sheet, which also guarantees that Sheets[1] below exists.
            if (updateInventorDocumentType == UpdateInventorDocumentTypes.UpdateDocuments && drawing.Sheets.Count > 0)
            {
                switch (publishingRange)
                {
                    case InventorDrawingPublishRanges.AllSheets:
                    // A sheet range is handled like all sheets: every sheet is activated, then
                    // updated.
                    case InventorDrawingPublishRanges.SheetRange:
                        foreach (Sheet sheet in drawing.Sheets)
                        {
                            this.InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.UpdatingDrawingSheet, sheet.Name), TraceLevel.Verbose);
                            sheet.Activate();
                            sheet.Update();
                        }
                        // Inventor collections start at 1, so this leaves the first sheet active
                        // once the loop is done.
                        drawing.Sheets[1].Activate();
                        break;

                    // Only the active sheet is updated; a range value with no case here updates
                    // nothing.
                    case InventorDrawingPublishRanges.CurrentSheet:
                        drawing.ActiveSheet.Update();
                        break;
                }
            }
        }

        /// <summary>
        /// Update Document by Specific Settings.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="specificConfiguration"></param>
        internal void UpdateDocumentBySpecificSettings(Document document, BaseInventorSpecificConfiguration specificConfiguration)
        {
            // A null document or null settings skips the update; otherwise the document is updated
            // only for the UpdateDocuments setting.
            if (document == null || specificConfiguration == null)
            {
                return;
            }

            if (specificConfiguration.UpdateInventorDocumentType == UpdateInventorDocumentTypes.UpdateDocuments)
            {
                this.InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.UpdatingInventorsDocument, document.DisplayName), TraceLevel.Verbose);
                document.Update2(true);
            }
        }

        /// <summary>
        /// Set Model OpenOptions  .
        /// </summary>
        /// <param name="openOptions"></param>
        /// <param name="specificConfiguration"></param>
        internal void SetModelOpenOptions(ref NameValueMap openOptions, BaseInventorSpecificConfiguration specificConfiguration)
        {
            this.InvPublisherCore.VPCCore.VPLogger.Log(Resources.SetModelOpenOptions, TraceLevel.Verbose);
            if (openOptions == null)
            {
                return;
            }
            // Lets a model open without stopping on referenced files that cannot be found; the
            // settings argument does not change this.
            openOptions.Add("SkipAllUnresolvedFiles", true);
        }

        /// <summary>
        /// Set Drawing OpenOptions.
        /// </summary>
        /// <param name="openOptions"></param>
        /// <param name="specificConfiguration"></param>
        internal void SetDrawingOpenOptions(ref NameValueMap openOptions, BaseInventorSpecificConfiguration specificConfiguration)
        {
            this.InvPublisherCore.VPCCore.VPLogger.Log(Resources.SetDrawingOpenOptions, TraceLevel.Verbose);
            if (openOptions == null)
            {
                return;
            }
            openOptions.Add("SkipAllUnresolvedFiles", true);
            // DeferUpdates is true only for the DeferUpdate setting; null settings or
            // UpdateDocuments give false, so drawing views update when the drawing opens.
            openOptions.Add("DeferUpdates", GetDeferUpdateValueBySpecificConfiguration(specificConfiguration));
        }

        private bool GetDeferUpdateValueBySpecificConfiguration(BaseInventorSpecificConfiguration specificConfiguration)
        {
            return specificConfiguration != null && specificConfiguration.UpdateInventorDocumentType == UpdateInventorDocumentTypes.DeferUpdate;
        }

        #endregion Publishing

        #region Properties

        /// <summary>
        /// Publisher Core class
        /// </summary>
        internal InventorPublisherCore InvPublisherCore { get; private set; }

        internal Inventor.InventorServer InvServer
        {
            get
            {
                // Null when the core is missing or its server object is not an InventorServer.
                return this.InvPublisherCore?.InventorServerObject as Inventor.InventorServer;
            }
        }

        /// <summary>
        /// Inventor application connection.
        /// </summary>
        internal Inventor.Application InvApp
        {
            get
            {
                // Not locked, so two threads reading this at the same time could each connect.
                if (this.lvInvApp == null)
                {
                    this.lvInvApp = GetInventorApplication();
                }
                return this.lvInvApp;
            }
        }

        /// <summary>
        /// Temp project parameters for temp publishing folders settings.
        /// </summary>
        internal Inventor.DesignProject TmpProjectFile { get; set; }

        /// <summary>
        /// Project file for custom folder's settings.
        /// </summary>
        internal Inventor.DesignProject PublishingProjectFile { get; set; }

        /// <summary>
        /// Result message after publishing entity.
        /// </summary>
        internal string ResultMessage { get; set; }
        #endregion Properties
    }
}

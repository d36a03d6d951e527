/*
 * Entry point that takes a publishing request, asks a PublisherFactory for the matching publisher
 * and runs it. It holds the configuration core, logger, publishing entity and Inventor server
 * object that every publisher reads through its InvPublisherCore. It also owns the list of updated
 * temp file names that publishers share; a new publisher clears it when it is built. Every
 * failure, including a null request, reaches the caller as a plain Exception carrying the
 * formatted message.
 */
using System;
using System.Collections.Generic;
using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.InventorPublisher
{
    /// <summary>
    /// Initialize Inventor objects and singleton instance.
    /// </summary>
    public class InventorPublisherCore
    {
        #region Contructor and Initialize
        public InventorPublisherCore(PublisherConfigurationCore vpcCore, PublishingEntity publishingEntity, Logger vpCoreLogger, object inventorServerObject)
        {
            this.VPCCore = vpcCore;
            this.PubEntity = publishingEntity;
            this.VPCoreLogger = vpCoreLogger;
            this.InventorServerObject = inventorServerObject;
            // Runs last so the factory and list exist before any publisher is requested.
            this.InitializeComponents();
        }
        /// <summary>
        ///  Initialize class members.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                this.InventorPublisherFactory = new PublisherFactory();
                this.UpdatedTempPublishingFullFileNames = new List<string>();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.InventorPublisherCoreInitializationError,
                    this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        #endregion Contructor and Initialize

        #region Public Methods        
        /// <summary>
        /// Execute Publishing.
        /// </summary>
        /// <param name="publishingRequest"></param>
        public void Publishing(PublishingRequest publishingRequest)
        {
            try
            {
                if (publishingRequest == null)
                {
                    // This is thrown inside the try, so callers receive it wrapped as a plain
                    // Exception, not as ArgumentNullException.
                    throw new ArgumentNullException(Resources.PublishingRequestIsNULL);
                }
                // The factory is handed this core, so the chosen publisher reads its
                // configuration, logger and shared list from here.
                this.InventorPublisherFactory.GetPublisher(this, publishingRequest).Publishing();
            }
            catch (Exception ex)
            {
                var errorMessage = string.Format(Resources.PublishingEntity, 
                    this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                // With an entity item present, the inner message is appended a second time after
                // the word error and a line break.
                if (publishingRequest?.PublishingEntityItem != null)
                {
                    errorMessage += string.Format(" error.\r\n{0}", ex.Message);
                }

				throw new Exception(errorMessage);
            }    
        }
        #endregion Public Methods

        #region Private & Internal & Properties

        /// <summary>
        /// Publisher Core class
        /// </summary>
        internal PublisherConfigurationCore VPCCore { get; private set; }
        /// <summary>
        /// Logger class.
        /// </summary>
        internal Logger VPCoreLogger { get; private set; }

        /// <summary>
        /// Current publishing Entity.
        /// </summary>
        internal PublishingEntity PubEntity { get; private set; }
        /// <summary>
        /// Inventor Server instance.
        /// </summary>
        internal object InventorServerObject { get; private set; }
        /// <summary>
        /// Reports NA when no entity was given rather than throwing.
        /// </summary>
        internal PublishModuleTypes PublishModuleType { get => this.PubEntity == null ? PublishModuleTypes.NA : this.PubEntity.PublishModuleType; }

        PublisherFactory InventorPublisherFactory { get; set; }

        /// <summary>
        /// False when the list is null or empty, because a null count compared with zero is false.
        /// </summary>
        public bool IsTempPublishingFullFileNameUpdated =>  this.UpdatedTempPublishingFullFileNames?.Count > 0 ? true : false;
        #endregion Private & Internal & Properties
        public List<string> UpdatedTempPublishingFullFileNames { get; set; }
    }
}

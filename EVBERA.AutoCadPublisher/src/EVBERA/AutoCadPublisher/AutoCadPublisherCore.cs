/*
 * Runs one publishing request at a time by handing it to a publisher chosen by PublisherFactory,
 * and holds the configuration core, the publishing entity and the logger given to the constructor
 * for those publishers to read. The factory picks the branch from the entity's module type, so the
 * entity passed here decides the branch for every later request. Publishing rethrows any failure
 * as a plain Exception built from a resource format string. ClosePublishingApplication kills every
 * running process named acad.
 */
namespace EVBERA.AutoCadPublisher
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    using EVBERA.AutoCadPublisher.Properties;
    using EVBERA.VaultPublisherConfiguration;
    using EVBERA.VaultPublisherConfiguration.CentralConfig;
    using EVBERA.VaultPublisherConfiguration.Enums;

    /// <summary>
    /// AutoCadPublsisherCore
    /// </summary>
    public class AutoCadPublisherCore
    {
        private PublisherFactory AutoCadPublisherFactory { get; set; }

        /// <summary>
        /// Main constructor of AutoCadPublisherCore
        /// </summary>
        public AutoCadPublisherCore(PublisherConfigurationCore vpcCore, PublishingEntity publishingEntity, Logger vpCoreLogger)
        {
            this.VPCCore = vpcCore;
            this.PubEntity = publishingEntity;
            this.VPCoreLogger = vpCoreLogger;

            // The factory must exist before Publishing runs. A failure here is rethrown with the
            // class name, method name and inner message formatted into a resource string.
            this.InitializeComponents();
        }

        private void InitializeComponents()
        {
            try
            {
                this.AutoCadPublisherFactory = new PublisherFactory();

                // for testing
                this.UpdatedTempPublishingFullFileNames = new List<string>();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.AutoCadPublisherCore_InitializeComponents_AutoCadPublisherCoreInitializationError, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Publishing method has to be called for publishing entity (PublishingRequest)
        /// </summary>
        public void Publishing(PublishingRequest publishingRequest)
        {
            try
            {
                if (publishingRequest == null)
                {
                    // This is thrown inside the try, so the caller receives it wrapped by the
                    // catch below as a plain Exception, not as an ArgumentNullException.
                    throw new ArgumentNullException(Resources.AutoCadPublisherCore_Publishing_PublishingRequestIsNull);
                }

                // The factory switches on this core's PublishModuleType, so the branch follows the
                // entity passed to the constructor, not anything in the request.
                var autoCadPublisher = this.AutoCadPublisherFactory.GetPublisher(this, publishingRequest);

                autoCadPublisher.Publishing();
            }
            catch (Exception ex)
            {
                string message = string.Format(Resources.AutoCadPublisherCore_Publishing_PublishingEntity, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);

                // When the request has an entity item, the inner message is appended once more
                // after " error." and a line break.
                if (publishingRequest != null && publishingRequest.PublishingEntityItem != null)
                {
                    message += $" error.\r\n{ex.Message}";
                }

                throw new Exception(message);
            }
        }

        public void ClosePublishingApplication()
        {
            try
            {
                // Close all not automaticaly finished AutoCAD
                Process[] localByName = Process.GetProcessesByName("acad");

                if (localByName != null)
                {
                    // Each process is killed and then waited for until it exits. An exception, for
                    // example from a process that has already exited, ends the loop and is dropped
                    // by the empty catch.
                    foreach (Process process in localByName)
                    {
                        process.Kill();
                        process.WaitForExit();
                    }
                }
            }
            catch (Exception)
            {

            }
        }


        #region Internal Properties
        /// <summary>
        /// Holds the PublisherConfigurationCore reference
        /// </summary>
        internal PublisherConfigurationCore VPCCore { get; private set; }

        internal Logger VPCoreLogger { get; private set; }

        internal PublishingEntity PubEntity { get; private set; }


        internal PublishModuleTypes PublishModuleType
        {
            get
            {
                // Falls back to NA when no entity was given; the factory's default branch rejects
                // NA as unsupported.
                return this.PubEntity?.PublishModuleType ?? PublishModuleTypes.NA;
            }
        }
        #endregion



        // for testing purpose
        public bool IsTempPublishingFullFileNameUpdated { get { return this.UpdatedTempPublishingFullFileNames?.Count > 0; } }
        /// <summary>
        /// This class only creates the list empty, and IsTempPublishingFullFileNameUpdated reports
        /// true once any entry has been added.
        /// </summary>
        public List<string> UpdatedTempPublishingFullFileNames { get; set; }


    }
}

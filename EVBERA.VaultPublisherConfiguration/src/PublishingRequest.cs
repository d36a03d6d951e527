/*
 * Carries the state of one publishing operation: the source and publishing entities, the module
 * configuration, the source file name, temporary output names, target files to create, and whether
 * the publishing conditions allow the entity. The constructor starts the lists empty and the flag
 * false, so a fresh request publishes nothing until callers fill it in.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using System;
using System.Collections.Generic;
using System.Reflection;
using Properties = EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration
{
    public class PublishingRequest
    {
        /// <summary>
        /// SourceEntityItem is not assigned here, so it starts null, like the two properties set to
        /// null explicitly.
        /// </summary>
        public PublishingRequest()
        {
            PublishingSettingConfig = null;
            PublishingEntityItem = null;

            SourceFullFileName = string.Empty;
            TempPublishingFullFileNames = new List<string>();

            TargetPublishingFiles = new List<PublishFile>();


            IsEntityPublishableByPublishingConditions = false;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. The clone shares the same list instances and
        /// entity objects, so adding to TargetPublishingFiles on the clone also changes the
        /// original.
        /// </summary>
        public PublishingRequest Clone()
        {
            return (PublishingRequest)MemberwiseClone();
        }

        /// <summary>
        /// Builds a new list holding the same PublishFile references as TargetPublishingFiles.
        /// Callers can add to or remove from the result without touching the request, but changes
        /// to the items themselves are shared.
        /// </summary>
        private List<PublishFile> GetPublishedFiles()
        {
            try
            {
                List<PublishFile> retval = new List<PublishFile>();

                // The null-conditional call turns a null TargetPublishingFiles into an empty
                // result instead of an exception.
                TargetPublishingFiles?.ForEach(pf => { retval.Add(pf); });

                return retval;
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception whose message is formatted with the
                // type name, method name and original message. The original exception is not
                // attached as InnerException.
                throw new Exception(string.Format(Properties.Resources.ErrorWhileGettingListOfPublishedFile,
                    GetType().Name, MethodBase.GetCurrentMethod()?.Name, e.Message));
            }
        }

        public EntityItem SourceEntityItem { get; set; }

        public PublishingModuleConfiguration PublishingSettingConfig { get; set; }

        public EntityItem PublishingEntityItem { get; set; }

        /// <summary>
        /// returns the list of published files names
        /// </summary>
        public List<PublishFile> PublishedFiles => GetPublishedFiles();

        public string SourceFullFileName { get; set; }

        /// <summary>
        /// This list is independent of TargetPublishingFiles, and nothing in this class keeps the
        /// two in step.
        /// </summary>
        public List<string> TempPublishingFullFileNames { get; set; }

        /// <summary>
        /// list of files to create and then publish
        /// </summary>
        public List<PublishFile> TargetPublishingFiles { get; set; }

        /// <summary>
        /// set to true if the file should be published
        /// </summary>
        public bool IsEntityPublishableByPublishingConditions { get; set; }
    }
}

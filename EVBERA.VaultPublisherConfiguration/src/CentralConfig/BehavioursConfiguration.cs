/*
 * Holds publishing behaviour switches whose defaults are set in the constructor: most flags start
 * false, illegal-character replacement starts on with "_" as the replacement, and LoggingPath
 * starts null. Clone makes a memberwise copy. Every member is a bool or a string, and strings are
 * immutable, so a change to a copy never reaches the original.
 */
using System;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class BehavioursConfiguration : ICloneable
    {
        /// <summary>
        /// Sets each default explicitly. LoggingPath is not set here, so it stays null until a
        /// caller assigns it.
        /// </summary>
        public BehavioursConfiguration()
        {
            DoNotPublishIfPublishedFileAlreadyExists = false;
            DecomposeCommonPublishJob = false;
            DecomposeJobForVaultItem = false;
            KillAutoCadsPublicationApplications = false;
            KillInventorsPublicationApplications = false;
            KillMsOfficesPublicationApplications = false;
            ReplaceIllegalCharacters = true;
            ReplacementString = "_";
            LatestEntityVersionInRevisionForPubliation = false;
        }

        public bool DoNotPublishIfPublishedFileAlreadyExists { get; set; }

        public bool DecomposeCommonPublishJob { get; set; }

        public bool DecomposeJobForVaultItem { get; set; }

        public string LoggingPath { get; set; }

        public bool KillAutoCadsPublicationApplications { get; set; }

        public bool KillInventorsPublicationApplications { get; set; }

        public bool KillMsOfficesPublicationApplications { get; set; }

        public bool ReplaceIllegalCharacters { get; set; }

        public string ReplacementString { get; set; }

        public bool LatestEntityVersionInRevisionForPubliation { get; set; }

        /// <summary>
        /// The shallow copy is enough here because there are no mutable reference members to share.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}//end of namespace

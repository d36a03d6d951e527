/*
 * Holds the list of publisher job items, which starts empty. Clone is shallow, so the original and
 * the copy share one Jobs list.
 */
using System;
using System.Collections.Generic;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class PublishersJobsConfiguration : ICloneable
    {
        public PublishersJobsConfiguration()
        {
            Jobs = new List<PublisherJobItem>();
        }

        public List<PublisherJobItem> Jobs { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}//end of namespace

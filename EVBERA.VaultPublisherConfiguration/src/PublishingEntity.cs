using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.JobProcessor.Extensibility;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration
{
    /// <summary>
    /// One source entity to publish with one publishing module: the requests built from the
    /// module's configurations and, in the Job Processor, the job that publishes them.
    /// </summary>
    public class PublishingEntity
    {
        public PublishingEntity()
        {
            PublishingRequests = new List<PublishingRequest>();
        }

        public PublisherConfig Config { get; set; }

        public EntityItem SourceEntity { get; set; }

        public PublishModuleTypes PublishModuleType { get; set; }

        public PublishingJobTypes JobType { get; set; }

        public List<PublishingRequest> PublishingRequests { get; set; }

        /// <summary>
        /// The published files of all requests, in request order.
        /// </summary>
        public List<PublishFile> PublishedFiles => PublishingRequests.SelectMany(pr => pr.PublishedFiles).ToList();

        /// <summary>
        /// The job being processed, in the Job Processor.
        /// </summary>
        public IJob Job { get; set; }
    }
}

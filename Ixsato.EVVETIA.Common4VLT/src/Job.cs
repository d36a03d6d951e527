using System.Collections.Generic;

namespace Ixsato.EVVETIA.Common4VLT
{
    /// <summary>
    /// A job to put in the Vault job queue (JobMaster.CreateJob).
    /// </summary>
    public class Job
    {
        public Job(string jobType, JobParams parameters, string description, int priority)
        {
            JobType = jobType;
            Parameters = parameters ?? new JobParams();
            Description = description;
            Priority = priority;
        }

        public string JobType { get; set; }

        public JobParams Parameters { get; set; }

        public string Description { get; set; }

        public int Priority { get; set; }
    }

    /// <summary>
    /// The parameters of a job, by name.
    /// </summary>
    public class JobParams : Dictionary<string, string>
    {
        public JobParams()
        {
        }

        public JobParams(string name, string value)
        {
            Add(name, value);
        }
    }
}

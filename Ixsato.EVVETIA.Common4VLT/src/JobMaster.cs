/*
 * Maps the add-ins' job types to the names the Vault job queue knows, and puts jobs on that queue.
 * Every queue name is the fixed prefix joined to one entry of a static table, so the enum and the
 * table must stay in step. CreateJob turns a job's parameter pairs into web-service JobParam
 * values before calling AddJob.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.WebServices;

namespace Ixsato.EVVETIA.Common4VLT
{
    /// <summary>
    /// Job types of the add-ins and their names in the Vault job queue.
    /// </summary>
    public class JobMaster
    {
        /// <summary>
        /// Every member needs an entry in JobTypeNames; a member without one, or a value cast from
        /// an undefined number, makes GetJobTypeStringByJobTypeEnum throw KeyNotFoundException.
        /// </summary>
        public enum JobTypes
        {
            VaultPublisherJobType,
            JOBTYPE_ACADPDFPUBLISH,
            JOBTYPE_ACADDWGPUBLISH,
            JOBTYPE_ACADRASTERPUBLISH,
            JOBTYPE_OFFICEPDFPUBLISH,
            JOBTYPE_IPDFPUBLISH,
            JOBTYPE_INVSTEPPUBLISH,
            JOBTYPE_INVSATPUBLISH,
            JOBTYPE_INVDXFPUBLISH,
            JOBTYPE_INVGEOPUBLISH,
            JOBTYPE_INV3DPDFPUBLISH,
            JOBTYPE_COPYNATIVEFILE,
            JOBTYPE_UPDATEVISUALIZATION,
            JOBTYPE_INVRASTERPUBLISH,
            JOBTYPE_INVTOAUTOCADDWGPUBLISH,
            JOBTYPE_EPLANPUBLISH,
            JOBTYPE_NDPUBLISH,
            JOBTYPE_THUMBPUBLISH,
            JOBTYPE_STLPUBLISH,
            JOBTYPE_JTPUBLISH,
            ExportPostProcess
        }

        private const string JobTypePrefix = "Ixsato.VaultPublisher.";

        /// <summary>
        /// Table names do not follow the member names: JOBTYPE_NDPUBLISH maps to "Visualization",
        /// giving the queue name "Ixsato.VaultPublisher.Visualization", and JOBTYPE_THUMBPUBLISH
        /// maps to "Thumbnail".
        /// </summary>
        private static readonly Dictionary<JobTypes, string> JobTypeNames = new Dictionary<JobTypes, string>
        {
            { JobTypes.VaultPublisherJobType, "Publish" },
            { JobTypes.JOBTYPE_ACADPDFPUBLISH, "AutoCad.Pdf" },
            { JobTypes.JOBTYPE_ACADDWGPUBLISH, "AutoCad.Dwg" },
            { JobTypes.JOBTYPE_ACADRASTERPUBLISH, "AutoCad.Raster" },
            { JobTypes.JOBTYPE_OFFICEPDFPUBLISH, "Office.Pdf" },
            { JobTypes.JOBTYPE_IPDFPUBLISH, "Inventor.Pdf" },
            { JobTypes.JOBTYPE_INVSTEPPUBLISH, "Inventor.Step" },
            { JobTypes.JOBTYPE_INVSATPUBLISH, "Inventor.Sat" },
            { JobTypes.JOBTYPE_INVDXFPUBLISH, "Inventor.Dxf" },
            { JobTypes.JOBTYPE_INVGEOPUBLISH, "Inventor.Geo" },
            { JobTypes.JOBTYPE_INV3DPDFPUBLISH, "Inventor.3dPdf" },
            { JobTypes.JOBTYPE_COPYNATIVEFILE, "CopyNativeFile" },
            { JobTypes.JOBTYPE_UPDATEVISUALIZATION, "UpdateVisualization" },
            { JobTypes.JOBTYPE_INVRASTERPUBLISH, "Inventor.Raster" },
            { JobTypes.JOBTYPE_INVTOAUTOCADDWGPUBLISH, "Inventor.AutoCadDwg" },
            { JobTypes.JOBTYPE_EPLANPUBLISH, "Eplan" },
            { JobTypes.JOBTYPE_NDPUBLISH, "Visualization" },
            { JobTypes.JOBTYPE_THUMBPUBLISH, "Thumbnail" },
            { JobTypes.JOBTYPE_STLPUBLISH, "Inventor.Stl" },
            { JobTypes.JOBTYPE_JTPUBLISH, "Inventor.Jt" },
            { JobTypes.ExportPostProcess, "ExportPostProcess" },
        };

        /// <summary>
        /// The queue name of a job type, such as "Ixsato.VaultPublisher.Inventor.Pdf".
        /// </summary>
        public static string GetJobTypeStringByJobTypeEnum(JobTypes jobType)
        {
            // The dictionary indexer throws for a missing key rather than returning null.
            return JobTypePrefix + JobTypeNames[jobType];
        }

        /// <summary>
        /// Puts the job in the Vault job queue.
        /// </summary>
        public static Autodesk.Connectivity.WebServices.Job CreateJob(JobService jobService, Job job)
        {
            // Each Key/Value pair of job.Parameters becomes one JobParam, in enumeration order; a
            // null Parameters makes Select throw ArgumentNullException.
            JobParam[] parameters = job.Parameters.Select(p => new JobParam { Name = p.Key, Val = p.Value }).ToArray();
            // The type, description and priority pass through unchanged, and AddJob's result is
            // returned as it is.
            return jobService.AddJob(job.JobType, job.Description, parameters, job.Priority);
        }
    }
}

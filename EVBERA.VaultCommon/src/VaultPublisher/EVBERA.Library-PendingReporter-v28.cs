/*
 * Records the result of one publishing job in a SQL database and enqueues a post-process job once
 * a whole bulk is finished. The database connection string comes from the job's own parameters.
 * ReportJob logs the job, and ParseJobParameters fills the shared instance state: connection, ids,
 * link types and published files. IsLastPublishingInBulk then builds link rows through
 * GetEcLinkDataByFfnAndFileId and runs one generated batch for each. CreatePostProcessJob reads
 * the bulk id and server names that the batches leave behind, so these steps must run in this
 * order on the same instance. GetAdditionalJobParams produces the parameters that this parsing
 * expects.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;

using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties;

using Autodesk.Connectivity.JobProcessor.Extensibility;
using Autodesk.Connectivity.WebServices;

using Ixsato.EVVETIA.Common4VLT;
using Job = Ixsato.EVVETIA.Common4VLT.Job;
using Ixsato.EVVETIA.Common4VLT.Utilities;



namespace EVBERA.VaultCommon.VaultPublisher
{
    /// <summary>
    /// Keeps per-report state in private properties that each ReportJob call refills, so one
    /// instance handles one report at a time.
    /// </summary>
    public class PendingReporter
    {
        /// <summary>
        /// Optional publisher parameters. ParseJobParameters defaults a missing PublishedEntityIds
        /// to "-1" and a missing PublishedFullFileNames to "N/A".
        /// </summary>
        public enum JobParmNamesVP
        {
            PublishedFullFileNames,
            PublishedEntityIds
        }


        /// <summary>
        /// Required parameters, matched case-insensitively by member name. ParseJobParameters
        /// throws if any one is absent, and GetAdditionalJobParams writes all of them.
        /// </summary>
        public enum JobParmNamesEC
        {
            DI_Cn,
            DI_EcEntity_id,
            DI_EcLink_id,
            DI_UseUnicode,
            VaultClientLinkTypes,
            PendingPublication
        }


        /// <summary>
        /// Codes written into EcLINK.link_type. GetEcLinkDataByFfnAndFileId fills data only for 4,
        /// 5, 6 and 12, and falls back to 40 or uses 30.
        /// </summary>
        public enum LinkTypes_EcMirror
        {
            Other = 0,

            FullClientComposePublishedFile = 4,
            FullClientAcrContentsPublishedFile = 5,
            FullClientHttpRequestPublishedFile = 6,
            ThinClientMasterPublishedFile = 12,
            [Obsolete("discontinued by adesk in 2022", true)]
            ThinClientRevPublishedFile = 13,

            FfnNative = 20,
            FfnVisualization = 21,
            FfnThumbnail = 22,

            /// <summary>
            /// Used for every reported file whose iteration id is not above -1.
            /// </summary>
            FfnPublished = 30,

            /// <summary>
            /// Fallback used when no configured link type yields a non-blank object name; the
            /// object name is then the published full file name.
            /// </summary>
            VaultFullName = 40,
        }


        public PendingReporter(Connection vltCn)
        {
            VltCn = vltCn;
        }


        private Connection VltCn { get; set; }


        Logger Logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly());


        /// <summary>
        /// Report single publishing info and decide whether it is time to create a post-job that will configure all publishings at once.
        /// This should be called by each Publisher job when job's "PendingPublication" == true.
        /// </summary>
        /// <param name="publishJob">the publishing job being reported.</param>
        /// <param name="jobOutcome">outcome of the publishing.</param>
        /// <param name="logMessage">string that goes to EcLOG.</param>
        /// <returns>the enqueued post-process job, or null</returns>
        public Job ReportJob(IJob publishJob, JobOutcome jobOutcome = JobOutcome.Success, string logMessage = null)
        {
            // stepName tracks the current step, so the rethrown message names where the failure
            // happened.
            string stepName = "init";
            Job rslt = null;
            try
            {
                stepName = "CheckPublishJob";
                if (publishJob == null)
                    throw new Exception("JobIsNull");

                stepName = "DumpJob";
                // Logging runs before parsing, so the parameters are logged even when parsing then
                // fails.
                LogJob(publishJob);

                stepName = "ParseJobParams";
                // VpJob must be set before ParseJobParameters, which reads its Params.
                VpJob = publishJob;
                // Every required parameter is validated here even when PendingPublication turns
                // out false, so a job that lacks one fails the report.
                ParseJobParameters();

                // Stored for GetSqlCommandTextByJobParams and AddSqlParameters, which read them
                // while building each batch.
                VpMessage = logMessage;
                VpJobOutcome = jobOutcome;
                // When pending publication is off, nothing is written to the database and null is
                // returned.
                if (PendingPublicationEnabled)
                {
                    stepName = "EvaluatePublishJobIsTheLastOneInDiBulk";
                    if (IsLastPublishingInBulk())
                    {
                        stepName = "CreatePostProcessJob";
                        // Reached only when the batches returned a bulk id of 0 or more; otherwise
                        // rslt stays null.
                        rslt = CreatePostProcessJob();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MethodInfo.GetCurrentMethod(), ex, stepName);
                // The rethrown exception carries the text "ReportJob/<step>: <message>" but not
                // the original exception as its inner exception.
                throw new Exception(string.Format("{0}/{1}: {2}", MethodInfo.GetCurrentMethod().Name, stepName, ex.Message));
            }
            return rslt;
        }


        private void LogJob(IJob job)
        {
            StringBuilder rslt = new StringBuilder(string.Format("PendingPublication report for JobId: {0}; Vault: {1}\n", job.Id, job.VaultName));
            rslt.AppendLine("JobType: " + job.JobType + "; Descr: " + job.Description);
            rslt.AppendLine("JobParams");
            foreach (KeyValuePair<string, string> param in job.Params)
            {
                // DI_Cn holds the encoded database connection string, so its value is written to
                // the log as ***.
                string paramValue = param.Key.Equals(JobParmNamesEC.DI_Cn.ToString(), StringComparison.InvariantCultureIgnoreCase) ? "***" : param.Value;
                rslt.AppendLine("\t- '" + param.Key + "'='" + paramValue + "'");
            }
            Logger.Log(rslt.ToString(), TraceLevel.Info);
        }


        /// <summary>
        /// ReportJob always sets this before any SQL is built, so the Failure default is not what
        /// reaches the batch.
        /// </summary>
        private JobOutcome VpJobOutcome { get; set; } = JobOutcome.Failure;

        /// <summary>
        /// Becomes null when ReportJob is called without a message; AddSqlParameters then sends
        /// DBNull.
        /// </summary>
        private string VpMessage { get; set; } = string.Empty;

        private bool PendingPublicationEnabled { get; set; }

        /// <summary>
        /// Filled from the '|'-separated VaultClientLinkTypes parameter, in that order; this order
        /// is the order of the link rows built for each file.
        /// </summary>
        private List<int> EcVaultClientLinkTypes { get; set; } = new List<int>();

        /// <summary>
        /// Keys are compared case-insensitively in the current culture, so "A.pdf" and "a.pdf"
        /// count as the same file.
        /// </summary>
        private Dictionary<string, long> PublishedFfn_FileIterId { get; set; } = new Dictionary<string, long>(StringComparer.CurrentCultureIgnoreCase);

        /// <summary>
        /// Writes every link of every published file, one generated batch per EcLinkData, and
        /// reports whether the bulk is done. Each file yields at least one link row, and parsing
        /// guarantees at least one file, so at least one batch always runs. Every batch overwrites
        /// DI_EcEntity_bulkId, so only the batch that runs last decides the result.
        /// </summary>
        private bool IsLastPublishingInBulk()
        {
            /// scan for last entering publisher-job info
            string stepName = "init";
            string parsingSql = string.Empty;
            try
            {
                foreach (KeyValuePair<string, long> kvp in PublishedFfn_FileIterId)
                {
                    stepName = "GetEcLinkDataByFfnAndFileId";
                    foreach (EcLinkData ecLinkData in GetEcLinkDataByFfnAndFileId(kvp.Key, kvp.Value))
                    {
                        stepName = "GetSqlCommandTextByJobParams";
                        parsingSql = GetSqlCommandTextByJobParams(ecLinkData);

                        // A new command is built for each link because the command text embeds
                        // that link's type.
                        using (SqlCommand command = new SqlCommand(parsingSql, DiCn))
                        {
                            AddSqlParameters(command, ecLinkData);

                            // The connection is opened before each command and closed right after,
                            // so it is not held open between batches.
                            if (DiCn.State != System.Data.ConnectionState.Open)
                            {
                                stepName = "OpenDiCn";
                                DiCn.Open();
                            }

                            stepName = "ExecuteDiCnQuery";
                            // The batch ends with SELECT @BulkID, which is -1 while the bulk still
                            // has links with link_type -2.
                            DI_EcEntity_bulkId = Conversions.ToInt(command.ExecuteScalar());

                            stepName = "CloseDiCn";
                            DiCn.Close();
                        }
                    }
                }

                stepName = "GetSqlInstanceAndDbName";
                // Server and database names are kept for the post-process job description, and are
                // set only after all batches succeed.
                DiCn_Server = DiCn.DataSource;
                DiCn_Database = DiCn.Database;
            }
            catch (SqlException sqlEx)
            {
                // SQL errors report the line number inside the generated batch together with the
                // whole command text, so the failing statement can be found.
                throw new Exception(string.Format("{0}.{1}: sql line#{2} - {3}; CommandText: {4}",
                                                  MethodInfo.GetCurrentMethod().DeclaringType.FullName, stepName,
                                                  sqlEx.LineNumber, sqlEx.Message, parsingSql));
            }
            catch (Exception ex)
            {
                throw new Exception(AdminMaster.GetExceptionMessage(ex, stepName, MethodInfo.GetCurrentMethod()));
            }
            finally
            {
                // Closes the connection on every path; errors from Close are swallowed so they
                // cannot replace the exception being thrown.
                try { DiCn.Close(); } catch { }
            }

            // Any bulk id of 0 or more counts as last: a returned 3 gives true, -1 gives false.
            return (DI_EcEntity_bulkId > -1);
        }


        IJob VpJob { get; set; }

        /// <summary>
        /// Created by ParseJobParameters from the decoded DI_Cn parameter.
        /// </summary>
        SqlConnection DiCn { get; set; }

        string DiCn_Server { get; set; }

        string DiCn_Database { get; set; }

        bool SqlUseUnicode { get; set; }


        /// <summary>
        /// Set by IsLastPublishingInBulk, then read by CreatePostProcessJob for the description and
        /// the DI_bulk_id parameter.
        /// </summary>
        long DI_EcEntity_bulkId { get; set; }

        long DI_EcEntity_id { get; set; }

        long DI_EcLink_id { get; set; }


        /// <summary>
        /// Builds the link rows to write for one published file. For a file in the vault, each
        /// configured link type takes its values from LinkMaster, and a row is kept only if its
        /// object name is non-blank. With types "5|20", type 5 stays only if VeLinkAcrContents is
        /// non-blank, and 20 has no branch, so it is always dropped. If nothing is kept, a single
        /// VaultFullName row is used, so the list is never empty.
        /// </summary>
        private List<EcLinkData> GetEcLinkDataByFfnAndFileId(string fullFileName, long fileIterId)
        {
            List<EcLinkData> rslt = new List<EcLinkData>();
            string stepName = "init";
            try
            {
                if (fileIterId > -1) //published entity is in the vault
                {
                    stepName = "PublishedFileIsInVault";
                    // Throws with the id and the file name when the vault does not return that
                    // iteration.
                    if (!VltCn.FileManager.GetFilesByIterationIds(new long[] { fileIterId }).TryGetValue(fileIterId, out FileIteration publishedFileIter))
                        throw new Exception(string.Format("File iteration id={0} provided by VaultPublisher is not returning FileIteration object by FileManager ('{1}')",
                                                          fileIterId, fullFileName));

                    LinkMaster lnkMasters = new LinkMaster(VltCn, publishedFileIter);

                    stepName = "ForEachEcVaultClientLinkType";
                    foreach (int linkType in EcVaultClientLinkTypes)
                    {
                        // Every row carries the entity id from the job parameters, not a per-file
                        // value.
                        EcLinkData linkData = new EcLinkData() { EntId = DI_EcEntity_id, LinkType = linkType };

                        stepName = "ParseLnkTypeAndGetLinkMasterData";
                        if (linkType == (int)LinkTypes_EcMirror.FullClientAcrContentsPublishedFile)
                            linkData.ObjectName = lnkMasters.VeLinkAcrContents;
                        else if (linkType == (int)LinkTypes_EcMirror.FullClientComposePublishedFile)
                        {
                            // Only the compose link type fills Vault and ObjectType; the other
                            // types leave them null, and they reach SQL as NULL.
                            linkData.Vault = lnkMasters.VeLinkVault;
                            linkData.ObjectType = lnkMasters.VeLinkObjectType;
                            linkData.ObjectName = lnkMasters.VeLinkObjectID;
                        }
                        else if (linkType == (int)LinkTypes_EcMirror.FullClientHttpRequestPublishedFile)
                            linkData.ObjectName = lnkMasters.VeLinkAsHttp;
                        else if (linkType == (int)LinkTypes_EcMirror.ThinClientMasterPublishedFile)
                            linkData.ObjectName = lnkMasters.TcLinkMaster;

                        if (!string.IsNullOrWhiteSpace(linkData.ObjectName))
                            rslt.Add(linkData);
                    }

                    stepName = "AddLinkDataToRetval";
                    if (rslt.Count == 0)
                        rslt.Add(new EcLinkData() { EntId = DI_EcEntity_id, LinkType = (int)LinkTypes_EcMirror.VaultFullName, ObjectName = fullFileName });
                }
                else //published entity is out of the vault
                {
                    stepName = "PublishedFileIsOutOfVault";
                    // A file outside the vault always gives exactly one FfnPublished row, whatever
                    // link types are configured.
                    EcLinkData linkData = new EcLinkData() { EntId = DI_EcEntity_id, LinkType = (int)LinkTypes_EcMirror.FfnPublished, ObjectName = fullFileName };
                    rslt.Add(linkData);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(AdminMaster.GetExceptionMessage(ex, stepName, MethodInfo.GetCurrentMethod())); 
            }

            return rslt;
        }


        /// <summary>
        /// Fills the shared state from VpJob.Params. Keys are looked up case-insensitively by enum
        /// member name, and the first match wins. Lists held on the instance are cleared first, so
        /// values from an earlier report do not carry over.
        /// </summary>
        private void ParseJobParameters()
        {
            string stepName = "init";
            try
            {
                // Reset first, so a parse that fails early leaves pending publication off.
                PendingPublicationEnabled = false;

                stepName = "GetJobParmNamesEC";
                Dictionary<JobParmNamesEC, string> prm_jobEc = new Dictionary<JobParmNamesEC, string>();
                foreach (JobParmNamesEC prmName in Enum.GetValues(typeof(JobParmNamesEC)))
                {
                    string val = null;
                    foreach (KeyValuePair<string, string> param in VpJob.Params)
                    {
                        if (param.Key.Equals(prmName.ToString(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            val = param.Value;
                            break;
                        }
                    }
                    if (val == null)
                        throw new Exception(string.Format("Job parameter '{0}' is missing", prmName));
                    prm_jobEc.Add(prmName, val);
                }

                stepName = "GetJobParmNamesVP";
                Dictionary<JobParmNamesVP, string> prm_jobVprfl = new Dictionary<JobParmNamesVP, string>();
                foreach (JobParmNamesVP prmName in Enum.GetValues(typeof(JobParmNamesVP)))
                {
                    string val = null;
                    foreach (KeyValuePair<string, string> param in VpJob.Params)
                    {
                        if (param.Key.Equals(prmName.ToString(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            val = param.Value;
                            break;
                        }
                    }
                    // With both publisher parameters absent, the names become ["N/A"] and the ids
                    // ["-1"], giving one out-of-vault file named N/A.
                    if (val == null)
                        val = (prmName == JobParmNamesVP.PublishedEntityIds) ? "-1" : "N/A";
                    prm_jobVprfl.Add(prmName, val);
                }

                PendingPublicationEnabled = Conversions.ToBool(prm_jobEc[JobParmNamesEC.PendingPublication]);

                stepName = "GetDataInterfaceSqlConnectionString";
                // Reverses the StringEncode applied in GetAdditionalJobParams; a blank decoded
                // string is rejected before a connection is created.
                string DiCnString = Conversions.StringDecode(prm_jobEc[JobParmNamesEC.DI_Cn]);
                if (string.IsNullOrWhiteSpace(DiCnString))
                    throw new Exception(string.Format("Job parameter '{0}' is missing, corrupted or empty", JobParmNamesEC.DI_Cn));
                DiCn = new SqlConnection(DiCnString);

                stepName = "SqlUseUnicode";
                if (string.IsNullOrWhiteSpace(prm_jobEc[JobParmNamesEC.DI_UseUnicode]))
                    SqlUseUnicode = true; /// assume default setting is N (default for MS Sql)
                else
                    SqlUseUnicode = Conversions.ToBool(prm_jobEc[JobParmNamesEC.DI_UseUnicode]);

                stepName = "Parse DI_EcLink_id";
                DI_EcLink_id = Conversions.ToLong(prm_jobEc[JobParmNamesEC.DI_EcLink_id]);

                stepName = "Parse DI_EcEntity_id";
                DI_EcEntity_id = Conversions.ToLong(prm_jobEc[JobParmNamesEC.DI_EcEntity_id]);

                stepName = "ParseVaultClientLinkTypes";
                EcVaultClientLinkTypes.Clear();
                // Empty segments are skipped, so "4||12" gives 4 and 12, but any segment that is
                // not an integer throws.
                foreach (string linkTypeStr in prm_jobEc[JobParmNamesEC.VaultClientLinkTypes].Split(new char[] { '|' },
                                                                                                    StringSplitOptions.RemoveEmptyEntries))
                {
                    if (int.TryParse(linkTypeStr, out int linkTypeInt))
                        EcVaultClientLinkTypes.Add(linkTypeInt);
                    else
                        throw new Exception(string.Format("Invalid parameter '{0}' value: '{1}'", JobParmNamesEC.VaultClientLinkTypes, linkTypeStr));
                }

                stepName = "GetFileFullNames";
                string[] fullFileNames = prm_jobVprfl[JobParmNamesVP.PublishedFullFileNames].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                string[] fileIdStrings = prm_jobVprfl[JobParmNamesVP.PublishedEntityIds].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                // Names and ids pair up by position, so their counts must match: "a.pdf|b.pdf"
                // with "101" is rejected here.
                if ((fullFileNames.Length < 1) || (fullFileNames.Length != fileIdStrings.Length))
                    throw new Exception(string.Format("Unprocessable job parameter values: '{0}' X '{1}'",
                                        JobParmNamesVP.PublishedFullFileNames, JobParmNamesVP.PublishedEntityIds));

                PublishedFfn_FileIterId.Clear();
                for (int i = 0; i < fullFileNames.Length; i++)
                {
                    string ffn = fullFileNames[i];
                    long fId = Conversions.ToLong(fileIdStrings[i]);
                    // A repeated name is accepted only with the same id and is kept once:
                    // "a.pdf|a.pdf" with "101|101" gives one entry, while "101|102" throws.
                    if (PublishedFfn_FileIterId.ContainsKey(ffn))
                    {
                        if (PublishedFfn_FileIterId[ffn] != fId)
                            throw new Exception(string.Format("non-unique parameter '{0}' value: '{1}'", JobParmNamesVP.PublishedFullFileNames, fullFileNames[i]));
                    }
                    else
                        PublishedFfn_FileIterId.Add(ffn, fId);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(AdminMaster.GetExceptionMessage(ex, stepName, MethodInfo.GetCurrentMethod()));
            }
        }


        /// <summary>
        /// Builds and enqueues an ExportPostProcess job whose only parameter is DI_bulk_id. It must
        /// run after IsLastPublishingInBulk, because it reads the server, database and bulk id that
        /// method sets. For example, bulk 3 on server S and database D gives the description
        /// "&lt;job type&gt;: S.D EcENTITY.bulk_id=3".
        /// </summary>
        private Job CreatePostProcessJob()
        {
            string stepName = "init";
            Job rslt = null;
            try
            {
                stepName = "CombineJobDescription";
                string descr = string.Format("{0}: {1}.{2} EcENTITY.bulk_id={3}", JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.ExportPostProcess),
                                                                                  DiCn_Server, DiCn_Database, DI_EcEntity_bulkId);

                stepName = "CreateJobParameter";
                JobParams parameters = new JobParams("DI_bulk_id", DI_EcEntity_bulkId.ToString());

                stepName = "CreateJobInstance";
                // The new job gets the publishing job's priority minus one.
                rslt = new Job(JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.ExportPostProcess), parameters, descr, VpJob.Priority - 1);

                stepName = "EnqueueJob";
                // Enqueued through the job service of the connection given to the constructor; the
                // Job built here is the one returned.
                JobMaster.CreateJob(VltCn.WebServiceManager.JobService, rslt);
            }
            catch (Exception ex)
            {
                throw new Exception(AdminMaster.GetExceptionMessage(ex, stepName, MethodInfo.GetCurrentMethod()));
            }
            finally
            {
                try { DiCn.Close(); } catch { }
            }

            return rslt;
        }


        /// <summary>
        /// The parameter name is the enum member name, which is what ParseJobParameters matches
        /// against.
        /// </summary>
        public static JobParam CreateJobParam(JobParmNamesEC name, string prmValue)
        {
            return new JobParam() { Name = name.ToString(), Val = prmValue };
        }


        /// <summary>
        /// Produces the required parameters that ParseJobParameters reads. PendingPublication is
        /// always "True" and the connection string is encoded with StringEncode. Link types are
        /// joined with '|', so [4, 12] becomes "4|12". PublishedFullFileNames and
        /// PublishedEntityIds are not added here.
        /// </summary>
        public static List<JobParam> GetAdditionalJobParams(string diCnString, bool useUnicode, IEnumerable<int> ecPublishedLinkTypes, long ecLink_id, long ecEntity_id)
        {
            List<JobParam> rslt = new List<JobParam>()
            { 
                CreateJobParam(JobParmNamesEC.PendingPublication, true.ToString()),
                CreateJobParam(JobParmNamesEC.DI_Cn, Conversions.StringEncode(diCnString)),
                CreateJobParam(JobParmNamesEC.DI_UseUnicode, useUnicode.ToString()),
                CreateJobParam(JobParmNamesEC.DI_EcLink_id, ecLink_id.ToString()),
                CreateJobParam(JobParmNamesEC.VaultClientLinkTypes, string.Join("|", ecPublishedLinkTypes)),
                CreateJobParam(JobParmNamesEC.DI_EcEntity_id, ecEntity_id.ToString())
            };
            return rslt;
        }


        private void AddSqlParameters(SqlCommand command, EcLinkData ecLinkData)
        {
            // Text values are passed as typed parameters and nulls are sent as DBNull. The size 20
            // matches the NVARCHAR(20) variables in the batch, and -1 means NVARCHAR(MAX).
            command.Parameters.Add("@prmPublishMessage", System.Data.SqlDbType.NVarChar, -1).Value = (object)VpMessage ?? DBNull.Value;
            command.Parameters.Add("@prmVault", System.Data.SqlDbType.NVarChar, 20).Value = (object)ecLinkData.Vault ?? DBNull.Value;
            command.Parameters.Add("@prmObjectType", System.Data.SqlDbType.NVarChar, 20).Value = (object)ecLinkData.ObjectType ?? DBNull.Value;
            command.Parameters.Add("@prmObjectName", System.Data.SqlDbType.NVarChar, -1).Value = (object)ecLinkData.ObjectName ?? DBNull.Value;
        }


        /// <summary>
        /// Generates the T-SQL batch for one link. The outcome bit, link id, entity id and link
        /// type are written into the text, while text values come in as parameters. On success it
        /// updates the EcLINK row with id DI_EcLink_id only while that row still has link_type -2,
        /// and otherwise inserts a new row. So in a job with two links, the first updates that row
        /// and the second is inserted.
        /// </summary>
        internal string GetSqlCommandTextByJobParams(EcLinkData ecLinkData)
        {
            StringBuilder rslt = new StringBuilder();
            rslt.AppendLine(string.Format("SET NOCOUNT ON"));
            rslt.AppendLine(string.Format("DECLARE @PublishResult BIT={0}", (VpJobOutcome == JobOutcome.Success) ? 1 : 0));
            rslt.AppendLine("DECLARE @PublishMessage NVARCHAR(MAX)=@prmPublishMessage");
            rslt.AppendLine(string.Format("DECLARE @EcLINK_ID BIGINT={0}", DI_EcLink_id));
            rslt.AppendLine(string.Format("DECLARE @EcENTITY_ID BIGINT={0}", DI_EcEntity_id));
            rslt.AppendLine(string.Format("DECLARE @BulkID INT={0}", -1));
            rslt.AppendLine(string.Format("DECLARE @LinkType SMALLINT={0}", ecLinkData.LinkType));
            rslt.AppendLine("DECLARE @Vault NVARCHAR(20)=@prmVault");
            rslt.AppendLine("DECLARE @ObjectType NVARCHAR(20)=@prmObjectType");
            rslt.AppendLine("DECLARE @ObjectName NVARCHAR(MAX)=@prmObjectName");
            rslt.AppendLine();
            // @BulkID stays -1 when no EcENTITY row has this id.
            rslt.AppendLine("SELECT TOP 1 @BulkID=bulk_id FROM EcENTITY WHERE id=@EcENTITY_ID");
            rslt.AppendLine("IF @PublishResult=1");
            rslt.AppendLine("  BEGIN");
            rslt.AppendLine("    IF EXISTS(SELECT id FROM EcLINK WHERE id=@EcLINK_ID AND link_type=-2)");
            rslt.AppendLine("      BEGIN");
            rslt.AppendLine("        UPDATE EcLINK SET link_type=@LinkType, vault=@Vault, object_type=@ObjectType, object_name=@ObjectName WHERE id=@EcLINK_ID");
            // The message is logged at level 4 only when the existing row was updated and the
            // message is not empty.
            rslt.AppendLine("        IF LEN(@PublishMessage)>0");
            rslt.AppendLine("          INSERT INTO EcLOG(ent_id, level, message) VALUES(@EcENTITY_ID, 4, @PublishMessage)");
            rslt.AppendLine("      END");
            rslt.AppendLine("    ELSE");
            rslt.AppendLine("      INSERT INTO EcLINK(ent_id, link_type, vault, object_type, object_name) VALUES(@EcENTITY_ID, @LinkType, @Vault, @ObjectType, @ObjectName)");
            // If any entity in the same bulk still has a link with link_type -2, -1 is returned
            // and the report is not the last. For example, bulk 3 with another entity still at -2
            // returns -1, and with none left it returns 3.
            rslt.AppendLine("    IF EXISTS(SELECT ee.id FROM EcENTITY AS ee RIGHT JOIN EcLINK AS el ON ee.id=el.ent_id WHERE ee.bulk_id=@BulkID AND el.link_type=-2)");
            rslt.AppendLine("      SET @BulkID=-1");
            rslt.AppendLine("  END");
            rslt.AppendLine("ELSE");
            rslt.AppendLine("  BEGIN");
            // On failure the message is logged at level 1 and @BulkID keeps the entity's bulk id,
            // so a failed report still leads ReportJob to create the post-process job.
            rslt.AppendLine("    INSERT INTO EcLOG(ent_id, level, message) VALUES(@EcENTITY_ID, 1, @PublishMessage)");
            // Unless the reporting entity's comm_status is 8, every entity in the bulk whose
            // comm_status is neither 8 nor -7 is set to 9.
            rslt.AppendLine("    IF 8 <> (SELECT TOP 1 comm_status FROM EcENTITY WHERE id=@EcENTITY_ID)");
            rslt.AppendLine("      UPDATE EcENTITY SET comm_status=9 WHERE bulk_id=@BulkID AND comm_status NOT IN(8, -7)");
            rslt.AppendLine("  END");
            rslt.AppendLine("SELECT @BulkID as bulk_id");
            return rslt.ToString();
        }

    }
}

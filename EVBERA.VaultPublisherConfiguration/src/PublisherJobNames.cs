/*
 * Supplies the job type names that the publisher submits or recognizes, as static string
 * properties. Most names are resolved through JobMaster.GetJobTypeStringByJobTypeEnum from a
 * JobMaster.JobTypes member, so their text is defined outside this class. The BOM name and the DWF
 * names are fixed literals. The class holds no state, and every property can be read without an
 * instance.
 */
using Ixsato.EVVETIA.Common4VLT;

namespace EVBERA.VaultPublisherConfiguration
{
    public class PublisherJobNames
    {
        /// <summary>
        /// An expression-bodied property runs JobMaster.GetJobTypeStringByJobTypeEnum on every
        /// read. Nothing is cached, so the result always reflects what JobMaster returns at that
        /// moment.
        /// </summary>
        public static string Publish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.VaultPublisherJobType);

        public static string AutoCadPdfPublish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_ACADPDFPUBLISH);

        public static string AutoCadDwgPublish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_ACADDWGPUBLISH);

        public static string AutoCadRasterPublish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_ACADRASTERPUBLISH);

        public static string OfficePdfPublish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_OFFICEPDFPUBLISH);

        public static string InventorPdfPublish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_IPDFPUBLISH);

        public static string InventorStepPublish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_INVSTEPPUBLISH);

        public static string InventorSatPublish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_INVSATPUBLISH);

        public static string InventorDxfPublish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_INVDXFPUBLISH);

        public static string InventorGeoPublish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_INVGEOPUBLISH);

        public static string Inventor3dPdfPublish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_INV3DPDFPUBLISH);

        public static string CopyNativeFile =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_COPYNATIVEFILE);

        public static string UpdateVisualization =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_UPDATEVISUALIZATION);

        public static string InventorRasterPublish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_INVRASTERPUBLISH);

        /// <summary>
        /// The property name is spelled InventoDrawingToAutoCadDwgPublish, and callers must use
        /// that exact identifier.
        /// </summary>
        public static string InventoDrawingToAutoCadDwgPublish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes
                .JOBTYPE_INVTOAUTOCADDWGPUBLISH);

        public static string PublishEplan =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_EPLANPUBLISH);

        public static string PublishVisualization =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_NDPUBLISH);

        public static string PublishThumbnail =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_THUMBPUBLISH);

        public static string InventorStlPublish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_STLPUBLISH);

        public static string InventorJtPublish =>
            JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.JOBTYPE_JTPUBLISH);

        /// <summary>
        /// This name is a literal and does not pass through JobMaster, so a change to the JobMaster
        /// mappings does not affect it.
        /// </summary>
        public static string InventorBomPublish => "Ixsato.VaultPublisher.Inventor.Bom";

        /// <summary>
        /// The DWF creation job names share one prefix and end in a file extension. There is one
        /// property each for ipt, iam, idw, ipn, dwg, rvt, rfa and rte.
        /// </summary>
        public static string IptToDwf => "Autodesk.Vault.DWF.Create.ipt";
        public static string IamToDwf => "Autodesk.Vault.DWF.Create.iam";
        public static string IdwToDwf => "Autodesk.Vault.DWF.Create.idw";
        public static string IpnToDwf => "Autodesk.Vault.DWF.Create.ipn";
        public static string DwgToDwf => "Autodesk.Vault.DWF.Create.dwg";
        public static string RvtToDwf => "Autodesk.Vault.DWF.Create.rvt";
        public static string RfaToDwf => "Autodesk.Vault.DWF.Create.rfa";
        public static string RteToDwf => "Autodesk.Vault.DWF.Create.rte";
    }
}

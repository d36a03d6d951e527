/*
 * Provides shared parameter key strings for publishing jobs and access to a separately installed
 * publisher configuration assembly. Provider loads that assembly from a fixed path under the
 * machine-wide application data folder on first use. It creates the assembly's Provider type with
 * the Vault connection and caches that instance. Its GetPublisherJobs and ShowConfigurationDialog
 * methods are then called by reflection, so method names and argument types must match on both
 * sides.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using Autodesk.Connectivity.JobProcessor.Extensibility;

using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;

using Ixsato.EVVETIA.Common4VLT;



namespace EVBERA.VaultCommon.VaultPublisher
{
    /// <summary>
    /// Job parameter key names. PublishedFullFileNames, PublishedEntityIds and PendingPublication
    /// equal the enum member names that PendingReporter looks up.
    /// </summary>
    public class PublishersKeyWords
    {
        public static string EntityClassId
        {
            get { return "EntityClassId"; }
        }


        public static string EntityId
        {
            get { return "EntityId"; }
        }


        public static string SourceEntityClassId
        {
            get { return "SourceEntityClassId"; }
        }


        public static string SourceEntityId
        {
            get { return "SourceEntityId"; }
        }


        public static string PublishingEntityClassId
        {
            get { return "PublishingEntityClassId"; }
        }


        public static string PublishingEntityId
        {
            get { return "PublishingEntityId"; }
        }


        public static string PublishedFullFileNames
        {
            get { return "PublishedFullFileNames"; }
        }


        public static string PublishedFileName
        {
            // Returns the plural key text "PublishedFileNames".
            get { return "PublishedFileNames"; }
        }


        public static string PublishedFilePath
        {
            // Returns the plural key text "PublishedFilePaths".
            get { return "PublishedFilePaths"; }
        }


        public static string PublishedFileNameWithoutExtension
        {
            get { return "PublishedFileNameWithoutExtension"; }
        }


        public static string PublishedEntityIds
        {
            get { return "PublishedEntityIds"; }
        }


        public static string PublishedEntityClassId
        {
            get { return "PublishedEntityClassId"; }
        }


        public static string PromisedFullFileNames
        {
            get { return "PromisedFullFileNames"; }
        }


        public static string PendingPublication
        {
            get { return "PendingPublication"; }
        }


        /// <summary>
        /// publisher configuration definition name
        /// </summary>

        public static string ConfigNames
        {
            get { return "ConfigNames"; }
        }


        public static string FileLink
        {
            get { return "FileLink"; }
        }


        public static string PublishingDirectionType
        {
            get { return "PublishingDirectionType"; }
        }


        public static string PublishingModuleType
        {
            get { return "PublishingModuleType"; }
        }


        public static string UseIconWhenThumbVoid
        {
            get { return "UseIconWhenThumbVoid"; }
        }
    }


    public class Provider
    {
        /// <summary>
        /// Cache behind VaultPublisherConfigInstance; it stays null while loading yields no
        /// instance.
        /// </summary>
        private object zz_VaultPublisherConfigInstance;


        public Provider(Connection vltCn)
        {
            VltCn = vltCn;
        }


        private Connection VltCn { get; set; }

        /// <summary>
        /// Loads on first access; if loading returned null, every later access tries again.
        /// </summary>
        private object VaultPublisherConfigInstance
        {
            get
            {
                if (zz_VaultPublisherConfigInstance == null)
                {
                    zz_VaultPublisherConfigInstance = GetVaultPublisherConfigInstance();
                }
                return zz_VaultPublisherConfigInstance;
            }
        }


        public static string VpcDllFfn
        {
            get
            {
                string commonAppDataDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                // The separators follow the system, so the publisher's own dependencies load from this folder too.
                string vpcSubFfn = @"Autodesk\Vault 2023\Extensions\Publisher4VLT\EVBERA.VaultPublisherConfiguration.dll".Replace('\\', Path.DirectorySeparatorChar);
                return Path.Combine(commonAppDataDir, vpcSubFfn);
            }
        }


        /// <summary>
        /// Returns the jobs the loaded provider builds for an entity and a set of configuration
        /// names; a null result or one that is not a List&lt;IJob&gt; becomes an empty list.
        /// Reflection wraps exceptions thrown inside the called method, so the inner exception is
        /// reported when there is one.
        /// </summary>
        public List<IJob> GetPublisherJobsByEntityAndConfigNames(IEntity sourceEntity, List<string> configNames)
        {
            List<IJob> rslt = new List<IJob>();
            string stepName = "init";
            try
            {
                stepName = "GetVaultPublisherConfigInstance";
                // If no instance could be created, this call fails with a null reference, which is
                // reported under this step name.
                Type vltPublisherType = VaultPublisherConfigInstance.GetType();

                stepName = "GetPublisherJobs";
                // ExactBinding requires the loaded method's parameter types to match IEntity and
                // List<string> exactly.
                object rslt_vpcProvider = vltPublisherType.InvokeMember("GetPublisherJobs", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance | BindingFlags.ExactBinding,
                                                                        null, VaultPublisherConfigInstance, new object[] { sourceEntity, configNames });
                if (rslt_vpcProvider != null)
                {
                    rslt = (rslt_vpcProvider as List<IJob>);
                    if (rslt == null)
                        rslt = new List<IJob>();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(AdminMaster.GetExceptionMessage((ex.InnerException == null ? ex : ex.InnerException), stepName, null));
            }

            return rslt;
        }


        public void ShowConfigDialog(string vaultEntityClassID = "")
        {
            string stepName = "init";
            try
            {
                stepName = "GetVaultPublisherInstance";
                Type vltPublisherType = VaultPublisherConfigInstance.GetType();

                stepName = "ShowConfigDialog";
                // Passes the entity class id, empty by default, to the loaded provider's dialog.
                vltPublisherType.InvokeMember("ShowConfigurationDialog", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance | BindingFlags.ExactBinding,
                                              null, VaultPublisherConfigInstance, new object[] { vaultEntityClassID });
            }
            catch (Exception ex)
            {
                throw new Exception(AdminMaster.GetExceptionMessage(ex, stepName, MethodInfo.GetCurrentMethod()));
            }
        }


        /// <summary>
        /// Throws, naming the machine, when the file is missing. Returns null when
        /// "EVBERA.VaultPublisherConfiguration.Provider", looked up case-insensitively, is absent
        /// or not public. Otherwise the instance is built with the constructor that takes the Vault
        /// connection.
        /// </summary>
        private object GetVaultPublisherConfigInstance()
        {
            object vltPublisher = null;
            if (!File.Exists(VpcDllFfn))
                throw new Exception(string.Format("{0} not found - check if VaultPublisher2G is installed on '{1}' machine", VpcDllFfn, Environment.MachineName));

            Assembly asm = Assembly.LoadFrom(VpcDllFfn);

            Type publicType = asm.GetType("EVBERA.VaultPublisherConfiguration.Provider", false, true);
            if (publicType != null && publicType.IsPublic)
                vltPublisher = Activator.CreateInstance(asm.GetType(publicType.ToString()), new object[] { VltCn });
            return vltPublisher;
        }
    }
}

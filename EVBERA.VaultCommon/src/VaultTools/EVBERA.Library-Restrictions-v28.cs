/*
 * Fetches static restrictions for Vault entities from a separately installed rules assembly.
 * GetStaticRestrictions loads that assembly from a fixed path and creates its StaticRestrictions
 * type with the connection. It then calls that type's GetStaticRestrictions method by reflection.
 * Failures are returned as a result item rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;

using Ixsato.EVVETIA.Common4VLT;

using EVBERA.VaultCommon.Forms;



namespace EVBERA.VaultCommon.VaultTools
{
    public class Restrictions
    {
        internal Connection VltCn { get; private set; }

        internal object VtRules { get; private set; }


        internal static string VtrDllFfn
        {
            get
            {
                string commonAppDataDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                string vtrSubFfn = @"Autodesk\Vault 2023\Extensions\EVBERAVaultTools\EVBERA.Rules.dll";
                return Path.Combine(commonAppDataDir, vtrSubFfn);
            }
        }


        /// <summary>
        /// Never throws: any failure, including a missing assembly, is added to the result as one
        /// Error item. Its message comes from the inner exception when reflection wrapped one. A
        /// null result or one that is not a List&lt;ResultItem&gt; becomes an empty list.
        /// </summary>
        public static IEnumerable<ResultItem> GetStaticRestrictions(Connection vltCn, IEnumerable<IEntity> entities)
        {
            string stepName = "init";
            List<ResultItem> rslt = new List<ResultItem>();
            try
            {
                stepName = "GetVaultToolsRulesStaticRestrictionsInstance";
                object vtrProvider = GetVaultToolsRules(vltCn);
                // A null from GetVaultToolsRules makes this call fail, and that failure becomes
                // the error item.
                Type vtrProviderType = vtrProvider.GetType();

                stepName = "GetVtrStaticRestrictions";
                object rslt_vtrProvider = vtrProviderType.InvokeMember("GetStaticRestrictions", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance | BindingFlags.ExactBinding,
                                                                       null, vtrProvider, new object[] { entities });
                if (rslt_vtrProvider != null)
                {
                    rslt = (rslt_vtrProvider as List<ResultItem>);
                    if (rslt == null)
                        rslt = new List<ResultItem>();
                }
            }
            catch (Exception ex)
            {
                rslt.Add(new ResultItem("VaultTools.Rules.GetStaticRestrictions",
                                        AdminMaster.GetExceptionMessage((ex.InnerException == null ? ex : ex.InnerException), stepName,
                                                                        System.Reflection.MethodBase.GetCurrentMethod()),
                                        Enums.Result.Error));
            }

            return rslt;
        }


        /// <summary>
        /// Loads the rules assembly on every call and builds "EVBERA.Rules.StaticRestrictions",
        /// found case-insensitively, with the connection. Returns null if that type is absent or
        /// not public.
        /// </summary>
        private static object GetVaultToolsRules(object vltCn)
        {
            object vtr = null;
            if (!File.Exists(VtrDllFfn))
                throw new Exception(VtrDllFfn + " not found");

            Assembly asm = Assembly.LoadFrom(VtrDllFfn);

            Type publicType = asm.GetType("EVBERA.Rules.StaticRestrictions", false, true);
            if (publicType != null && publicType.IsPublic)
                vtr = Activator.CreateInstance(asm.GetType(publicType.ToString()), new object[] { vltCn });
            return vtr;
        }
    }
}

/*
 * Stores and restores a module's configuration text as a series of numbered Vault options, because
 * each option value holds at most 3990 characters here. Option names are the module name plus
 * ".CfgPart" plus a zero-based index, such as "Mod.CfgPart0" and "Mod.CfgPart1". Saving splits the
 * text into those parts and writes a null value under the index after the last part. Loading reads
 * indices upward from zero and stops at the first empty value, so saving and loading must use the
 * same module name.
 */
#define TRACE
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.Properties;
using Autodesk.Connectivity.WebServices;
using System.Collections.Generic;
using System.Text;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    public class KnowledgeVaultLibrary : BaseService
    {
        public KnowledgeVaultLibrary(PublisherConfigurationCore vpcCore) : base(vpcCore)
        {
        }

        /// <summary>
        /// Each part goes out in its own SetVaultOption call. This includes the trailing null
        /// entry, which marks where LoadConfig stops reading.
        /// </summary>
        public void SaveConfig(string systemModuleName, string config)
        {
            string vaultOptionBaseName = GetVaultOptionBaseName(systemModuleName);
            Dictionary<string, string> dictionary = ParseStringVaultOptionsToDictionary(vaultOptionBaseName, config);
            using (Dictionary<string, string>.Enumerator enumerator = dictionary.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<string, string> current = enumerator.Current;
                    VPCCore.Connection.WebServiceManager.KnowledgeVaultService.SetVaultOption(current.Key, current.Value);
                }
            }
        }

        /// <summary>
        /// The config text is used only to work out how many part names exist. Every one of those
        /// names, plus the trailing marker name, is set to null, so pass text at least as long as
        /// what was saved to clear all of its parts.
        /// </summary>
        public void ResetVaultOption(string systemModuleName, string config)
        {
            string vaultOptionBaseName = GetVaultOptionBaseName(systemModuleName);
            Dictionary<string, string> dictionary = ParseStringVaultOptionsToDictionary(vaultOptionBaseName, config);
            using (Dictionary<string, string>.Enumerator enumerator = dictionary.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<string, string> current = enumerator.Current;
                    VPCCore.Connection.WebServiceManager.KnowledgeVaultService.SetVaultOption(current.Key, null);
                }
            }
        }

        public string LoadConfig(string systemModuleName)
        {
            bool readNextPart = true;
            int partIndex = 0;
            string vaultOptionBaseName = GetVaultOptionBaseName(systemModuleName);
            StringBuilder stringBuilder = new StringBuilder();
            // Reads Base0, Base1 and so on, appending each value until one comes back null, empty
            // or whitespace. A part consisting only of whitespace therefore also ends the read.
            while (readNextPart)
            {
                string vaultOption = VPCCore.Connection.WebServiceManager.KnowledgeVaultService.GetVaultOption(string.Format("{0}{1}", vaultOptionBaseName, partIndex));
                if (!string.IsNullOrWhiteSpace(vaultOption))
                {
                    _ = stringBuilder.Append(vaultOption);
                }
                else
                {
                    readNextPart = false;
                }
                partIndex++;
            }
            return stringBuilder.ToString();
        }

        private Dictionary<string, string> ParseStringVaultOptionsToDictionary(string vaultOptionBaseName, string options)
        {
            int partIndex = 0;
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // Example with the 3990 limit: 8000 characters give "Base0" and "Base1" with 3990
            // each, "Base2" with the remaining 20, then a null "Base3". Text of exactly 3990
            // characters skips the loop because the test is strictly greater, giving "Base0" plus
            // a null "Base1". Empty text gives only a null "Base0".
            while (options.Length > VaultOptionLengthLimit)
            {
                dictionary.Add(string.Format("{0}{1}", vaultOptionBaseName, partIndex), options.Substring(0, VaultOptionLengthLimit));
                options = options.Substring(VaultOptionLengthLimit);
                partIndex++;
            }
            if (options != string.Empty)
            {
                dictionary.Add(string.Format("{0}{1}", vaultOptionBaseName, partIndex), options);
                partIndex++;
            }
            dictionary.Add(string.Format("{0}{1}", vaultOptionBaseName, partIndex), null);
            return dictionary;
        }

        private string GetVaultOptionBaseName(string systemModuleName)
        {
            return string.Format("{0}.CfgPart", systemModuleName);
        }

        /// <summary>
        /// Maximum characters stored per option part. Changing it alters how saved text is split,
        /// but LoadConfig joins parts of any size.
        /// </summary>
        private int VaultOptionLengthLimit
        {
            get
            {
                return 3990;
            }
        }
    }
}

using System;
using System.IO;
using System.Reflection;
using System.Text;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

namespace Ixsato.EVVETIA.Common4VLT.CSConfig
{
    /// <summary>
    /// Keeps an add-in's central configuration (an XML text) in the Vault options: for all sites
    /// (MultiSite) or for the site of the server signed in to (SingleSite). The add-in is named by
    /// its assembly. The text is split into options "&lt;name&gt;.CfgPart0", "1"... of at most
    /// 3990 characters, ended by an empty one.
    /// </summary>
    public class Manager
    {
        /// <summary>
        /// Where the configuration is kept.
        /// </summary>
        public enum ConfigType
        {
            SingleSite,
            MultiSite
        }

        private const int VaultOptionLengthLimit = 3990;

        public Manager(Connection connection, Assembly assembly)
        {
            Connection = connection;
            Assembly = assembly;
        }

        private Connection Connection { get; set; }

        private Assembly Assembly { get; set; }

        private string ModuleName => Assembly.GetName().Name;

        /// <summary>
        /// Reads the configuration and where it is kept (MultiSite until switched).
        /// </summary>
        /// <param name="fromStaticFile">True reads the static configuration file beside the add-in's assembly instead of the Vault options.</param>
        public ConfigData GetConfig(bool fromStaticFile)
        {
            ConfigType cfgType = StoredConfigType;
            string cfgData = fromStaticFile ? ReadStaticFile() : ReadOptions(GetOptionBaseName(cfgType));
            return new ConfigData(cfgType, cfgData);
        }

        /// <summary>
        /// Saves the configuration where the given type keeps it.
        /// </summary>
        /// <param name="toStaticFile">True writes the static configuration file instead of the Vault options.</param>
        public void EditSave(string cfgData, ConfigType cfgType, bool toStaticFile)
        {
            if (toStaticFile)
            {
                File.WriteAllText(StaticFileName, cfgData ?? string.Empty, Encoding.UTF8);
                return;
            }
            WriteOptions(GetOptionBaseName(cfgType), cfgData ?? string.Empty);
            StoredConfigType = cfgType;
        }

        /// <summary>
        /// Moves the configuration to where the given type keeps it.
        /// </summary>
        public void SwitchConfigType(ConfigType toConfigType)
        {
            ConfigType fromConfigType = StoredConfigType;
            if (fromConfigType == toConfigType)
                return;
            string cfgData = ReadOptions(GetOptionBaseName(fromConfigType));
            WriteOptions(GetOptionBaseName(toConfigType), cfgData);
            WriteOptions(GetOptionBaseName(fromConfigType), string.Empty);
            StoredConfigType = toConfigType;
        }

        private ConfigType StoredConfigType
        {
            get
            {
                string value = Connection.WebServiceManager.KnowledgeVaultService.GetVaultOption(ModuleName + ".CfgType");
                return Enum.TryParse(value, out ConfigType cfgType) ? cfgType : ConfigType.MultiSite;
            }
            set
            {
                Connection.WebServiceManager.KnowledgeVaultService.SetVaultOption(ModuleName + ".CfgType", value.ToString());
            }
        }

        /// <summary>
        /// MultiSite options are named after the add-in, SingleSite ones also after the server.
        /// </summary>
        private string GetOptionBaseName(ConfigType cfgType)
        {
            string name = cfgType == ConfigType.MultiSite ? ModuleName : ModuleName + "." + Connection.Server.Replace(':', '_');
            return name + ".CfgPart";
        }

        private string ReadOptions(string baseName)
        {
            StringBuilder cfgData = new StringBuilder();
            for (int part = 0; ; part++)
            {
                string value = Connection.WebServiceManager.KnowledgeVaultService.GetVaultOption(baseName + part);
                if (string.IsNullOrEmpty(value))
                    break;
                cfgData.Append(value);
            }
            return cfgData.ToString();
        }

        /// <summary>
        /// Writes the parts, then clears the part after the last, which ends a longer text saved before.
        /// </summary>
        private void WriteOptions(string baseName, string cfgData)
        {
            int part = 0;
            for (int start = 0; start < cfgData.Length; start += VaultOptionLengthLimit, part++)
            {
                string value = cfgData.Substring(start, Math.Min(VaultOptionLengthLimit, cfgData.Length - start));
                Connection.WebServiceManager.KnowledgeVaultService.SetVaultOption(baseName + part, value);
            }
            Connection.WebServiceManager.KnowledgeVaultService.SetVaultOption(baseName + part, null);
        }

        private string StaticFileName => Path.Combine(Path.GetDirectoryName(Assembly.Location), ModuleName + ".Config.xml");

        private string ReadStaticFile()
        {
            return File.Exists(StaticFileName) ? File.ReadAllText(StaticFileName, Encoding.UTF8) : string.Empty;
        }
    }

    /// <summary>
    /// A stored configuration and where it is kept.
    /// </summary>
    public class ConfigData
    {
        public ConfigData(Manager.ConfigType cfgType, string cfgData)
        {
            CfgType = cfgType;
            CfgData = cfgData;
        }

        public Manager.ConfigType CfgType { get; set; }

        public string CfgData { get; set; }
    }
}

/*
 * Reads, writes and switches the central configuration through the shared library's Manager, bound
 * to the current Vault connection and to Publisher4VLT.dll. ConfigurationType is shared state: it
 * starts as MultiSite, is updated by LoadConfig and SwitchConfigurationType, and is the type
 * SaveConfig writes with, so loading first makes a save keep the stored type.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using Ixsato.EVVETIA.Common4VLT;
using Ixsato.EVVETIA.Common4VLT.CSConfig;
using System;
using System.IO;
using System.Reflection;

namespace EVBERA.VaultPublisherConfiguration.Services
{
	public class ConfigManager:BaseService
	{
		public ConfigTypes ConfigurationType
		{
			get; private set;
		}
	
		private Assembly _assembly;
		/// <summary>
		/// Loaded once, on first use, from Publisher4VLT.dll in the executing assembly's folder;
		/// the executing assembly only serves to locate that folder.
		/// </summary>
		private Assembly Assembly
		{
			get
			{
				if (_assembly == null)
				{
					_assembly = Assembly.GetExecutingAssembly();
					var assemblyFolder = Path.GetDirectoryName(_assembly.Location);
					_assembly = Assembly.LoadFile(Path.Combine(assemblyFolder, "Publisher4VLT.dll"));
				}
				return _assembly;
			}
		}

		public ConfigManager(PublisherConfigurationCore vpcCore) : base(vpcCore)
		{
			ConfigurationType = ConfigTypes.MultiSite;
		}

		/// <summary>
		/// Open configuration from Var or Static configuration file
		/// </summary>
		/// <returns>Returns serialized data as XML.</returns>
		public string LoadConfig()
		{
			try
			{
				// A new Manager is built for each call; the type reported with the data replaces
				// ConfigurationType.
				ConfigData configData = new Manager(VPCCore.Connection, Assembly).GetConfig(false);
				ConfigurationType = configData.CfgType.ToCMConfigTypes();
				return configData.CfgData;
			}
			catch (Exception ex)
			{
				throw new Exception(AdminMaster.GetExceptionMessage(ex, null, MethodBase.GetCurrentMethod()));
			}
		}

		/// <summary>
		/// Save Config with Var.
		/// </summary>
		/// <param name="serializedConfigXml"></param>
		public void SaveConfig(string serializedConfigXml)
		{
			try
			{
				new Manager(VPCCore.Connection, Assembly).EditSave(serializedConfigXml, ConfigurationType.ToVCConfigType(), false);
			}
			catch (Exception ex)
			{
				throw new Exception(AdminMaster.GetExceptionMessage(ex, null, MethodBase.GetCurrentMethod()));
			}
		}

		public void SwitchConfigurationType(Manager.ConfigType toConfigType)
		{
			try
			{
				new Manager(VPCCore.Connection, Assembly).SwitchConfigType(toConfigType);
				// Updated only after the switch call returns, so a failed switch keeps the
				// previous type.
				ConfigurationType = toConfigType.ToCMConfigTypes();
			}
			catch (Exception ex)
			{
				throw new Exception(AdminMaster.GetExceptionMessage(ex, null, MethodBase.GetCurrentMethod()));
			}
		}
	}
}

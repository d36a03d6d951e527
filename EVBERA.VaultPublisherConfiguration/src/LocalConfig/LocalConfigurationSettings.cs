using System;
using System.Collections.Generic;
using System.Diagnostics;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using System.Xml.Serialization;
using System.IO;
using EVBERA.VaultPublisherConfiguration.Services;

namespace EVBERA.VaultPublisherConfiguration.LocalConfig
{
	/// <summary>
	/// Vault Publisher local configuration
	/// </summary>
	public class LocalConfiguration
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public LocalConfiguration()
		{
			// Sets defaults first, so an instance is usable even when Load finds no saved file or
			// fails.
			InitializeComponents();
		}

		/// <summary>
		/// Initialize component
		/// </summary>
		private void InitializeComponents()
		{
			// These defaults stay in effect for every value that Load does not read back from a
			// file.
			LoggingLevel = TraceLevel.Info;
			PublisherCommands = new List<LocalEntityDescription>();
			PublisherTabs = new List<LocalEntityDescription>();
			LoggingPath = LocalConfigurationLibrary.VaultPublisherCommonPath;
			DisabledPublishersJobs = new List<string>();
			LoginHistory = new LocalConfigLoginHistory();
			// Holds the version read from a saved file. Save writes ConfigVersion instead, which
			// is the assembly version.
			CurrentConfigVersion = "1.0";
			SelectedLanguage = SupportedLanguages.ByDefautl;
			// Init log directory
			FolderLibrary.LocalFolderAvailable(LoggingPath, true);
			PackAndGoLocalConfig = new PackAndGoLocalConfiguration();
		}

		/// <summary>
		/// Load local configurations
		/// </summary>
		public void Load()
		{
			try
			{
				// The login history names the server and vault of the last save. The settings file
				// is looked up by that pair.
				LoginHistory = LoadLoginHistory();
				if (LoginHistory != null)
				{
					LoadLocalConfig(LoginHistory.ServerName, LoginHistory.Vault);
				}
			}
			catch
			{
				// Any failure leaves the current values in place and raises no error to the
				// caller.
				return;
			}
		}

		/// <summary>
		/// Load login history
		/// </summary>
		/// <returns>Login history</returns>
		private LocalConfigLoginHistory LoadLoginHistory()
		{
			// An empty history is returned when no file exists or reading fails, so Load still
			// gets an object.
			LocalConfigLoginHistory retval = new LocalConfigLoginHistory();
			try
			{
				SerializeLoginHistory ser = new SerializeLoginHistory();
				if (!File.Exists(LocalConfigurationLibrary.GetLoginHistoryPath()))
				{
					return retval;
				}
				string loadHistory = LocalConfigurationLibrary.LoadLoginHistory();
				retval = ser.Deserialize(loadHistory).ToLoginHistory();
			}
			catch
			{
			}
			return retval;
		}

		/// <summary>
		/// Load local configuration
		/// </summary>
		/// <param name="serverName">The name of the server.</param>
		/// <param name="vault">The name of the vault.</param>
		private void LoadLocalConfig(string serverName, string vault)
		{
			try
			{
				if (LoginHistory == null)
				{
					return;
				}
				SerializeVaultPublisherLocalConfig ser = new SerializeVaultPublisherLocalConfig();
				// With no saved file for this server and vault, the current values are kept and no
				// error is raised.
				if (!File.Exists(LocalConfigurationLibrary.GetLocalConfigPathByModule("VaultPublisher", serverName, vault)))
				{
					return;
				}
				// The module name "VaultPublisher" must match the one SaveLocalConfig uses, or
				// saved settings are never found.
				string serializedConfig = LocalConfigurationLibrary.Load("VaultPublisher", serverName, vault);
				SerializableLocalConfiguration config = ser.Deserialize(serializedConfig);
				// Exceptions here are swallowed. A conversion that fails midway leaves the lists
				// it already cleared or partly refilled.
				ConvertSerializedConfigToLocalConfig(config);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Save Local configuration.
		/// </summary>
		/// <param name="serverName">The name of the server.</param>
		/// <param name="vault">The name of the vault.</param>
		/// <exception cref="System.Exception"></exception>
		public void Save(string serverName, string vault)
		{
			try
			{
				// History is written first. If the settings save then throws, the history already
				// points at the new server and vault.
				SaveLoginHistory(serverName, vault);
				SaveLocalConfig(serverName, vault);
			}
			catch (Exception ex)
			{
				// Only the message is kept. The inner exception's type and stack trace are lost.
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Save Log in history
		/// </summary>
		/// <param name="serverName">The name of the server.</param>
		/// <param name="vault">The name of the vault.</param>
		/// <exception cref="System.Exception"></exception>
		private void SaveLoginHistory(string serverName, string vault)
		{
			try
			{
				SerializeLoginHistory ser = new SerializeLoginHistory();
				// Convert object for serialization
				LoginHistory.ServerName = serverName;
				LoginHistory.Vault = vault;
				LocalConfigLoginHistoryXml loginHistory = LoginHistory.ToLoginHistoryXml();
				LocalConfigurationLibrary.SaveLoginHistory(ser.Serialize(loginHistory));
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.ErrorSavingLastLoginFile, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message));
			}
		}

		/// <summary>
		/// Save local configuration.
		/// </summary>
		/// <param name="serverName">The name of the server.</param>
		/// <param name="vault">The name of the vault.</param>
		/// <exception cref="System.Exception"></exception>
		private void SaveLocalConfig(string serverName, string vault)
		{
			try
			{
				SerializeVaultPublisherLocalConfig ser = new SerializeVaultPublisherLocalConfig();
				// Get local configuration for serialization 
				SerializableLocalConfiguration config = GetLocalConfigToSerializedConfig();

				// The file is keyed by module name, server and vault, the same key that
				// LoadLocalConfig reads.
				LocalConfigurationLibrary.Save(ser.Serialize(config), "VaultPublisher", serverName, vault);
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.ErrorSavingLocalConfiguration, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message));
			}
		}

		/// <summary>
		/// Get Serializable object from configuration.
		/// </summary>
		/// <returns>Serializable config</returns>
		private SerializableLocalConfiguration GetLocalConfigToSerializedConfig()
		{
			// A new object, so its lists start empty and the clears below only guard against
			// non-empty defaults.
			SerializableLocalConfiguration retval = new SerializableLocalConfiguration();
			try
			{
				// Set configuration version in Serializable object
				retval.ConfigVersion = ConfigVersion;
				// Set logging path in Serializable object	 
				retval.LoggingPath = LoggingPath;
				// Set logging level in Serializable object	 
				retval.LoggingLevel = LoggingLevel;
				// Clear lists
				retval.PublisherCommands?.Clear();
				retval.PublisherTabs?.Clear();
				retval.PackAndGoConfig?.entitiesAssociationsLevelsConfigs?.Clear();
				// No null check is needed because the SerializableLocalConfiguration constructor
				// always creates this list.
				retval.DisabledPublishersJobs.Clear();
				// Set version of language in Serializable object					 
				retval.LanguageSettings.SelectedLanguage = (int)SelectedLanguage;

				// Set commands config in Serializable object	
				PublisherCommands.ForEach(led => retval.PublisherCommands.Add(new SerializableLocalEntityDescription
				{
					EntityClassId = led.EntityClassId,
					Guid = led.Guid,
					SystemName = led.SystemName,
					Enable = led.Enable.ToString()
				}));

				// Set tabs config in Serializable object				 
				PublisherTabs.ForEach(led => retval.PublisherTabs.Add(new SerializableLocalEntityDescription
				{
					EntityClassId = led.EntityClassId,
					Guid = led.Guid,
					SystemName = led.SystemName,
					Enable = led.Enable.ToString()
				}));

				// Set disabled publisher's jobs in Serializable object				
				DisabledPublishersJobs.ForEach(j => retval.DisabledPublishersJobs.Add(j));

				// Only the first entry per EntitClassId is written. Example: two entries for the
				// same class with levels 1/2 and then 3/4 save only 1/2.
				PackAndGoLocalConfig.EntitiesAssociationsLevelsConfigs.ForEach(eal => 
				{
					var elc = new SerializableEntityAssociationsLevelsConfig() {
						EntitClassId = eal.EntitClassId,
						PerentAssociationLevel = eal.PerentAssociationLevel,
						ChildAssociationLevel = eal.ChildAssociationLevel,
						OnlyNotPublisherAttachments = eal.OnlyNotPublisherAttachments,
					};
					if (!retval.PackAndGoConfig.entitiesAssociationsLevelsConfigs.Exists(a=>a.EntitClassId == elc.EntitClassId))
					{
						retval.PackAndGoConfig.entitiesAssociationsLevelsConfigs.Add(elc); 
					}
				});

				return retval;
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.ErrorGettingLocalSaveConfiguration, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message));
			}
		}

		/// <summary>
		/// Convert Deserialize config to this.config
		/// </summary>
		/// <param name="config">Serialized config</param>
		private void ConvertSerializedConfigToLocalConfig(SerializableLocalConfiguration config)
		{
			try
			{
				// Set configuration version in this.config object
				CurrentConfigVersion = config.ConfigVersion;
				// Set logging level in this.config object
				LoggingLevel = config.LoggingLevel;
				// Get selected version of language
				SelectedLanguage = (SupportedLanguages)(Enum.IsDefined(typeof(SupportedLanguages), config.LanguageSettings.SelectedLanguage) ?
										config.LanguageSettings.SelectedLanguage : 0);

				// Clear lists
				PublisherCommands?.Clear();
				PublisherTabs?.Clear();
				PackAndGoLocalConfig?.EntitiesAssociationsLevelsConfigs?.Clear();

				// Convert.ToBoolean accepts "true"/"false" in any case and treats null as false.
				// Any other text throws and aborts the conversion.
				config.PublisherCommands.ForEach(c => PublisherCommands.Add(new LocalEntityDescription()
				{
					EntityClassId = c.EntityClassId,
					Guid = c.Guid,
					SystemName = c.SystemName,
					Enable = Convert.ToBoolean(c.Enable)
				}));

				config.PublisherTabs.ForEach(c => PublisherTabs.Add(new LocalEntityDescription()
				{
					EntityClassId = c.EntityClassId,
					Guid = c.Guid,
					SystemName = c.SystemName,
					Enable = Convert.ToBoolean(c.Enable)
				}));

				config.DisabledPublishersJobs.ForEach(j => DisabledPublishersJobs.Add(j));

				// A missing PackAndGo element leaves the list empty. For duplicate class ids, the
				// first entry wins, as on save.
				config.PackAndGoConfig?.entitiesAssociationsLevelsConfigs?.ForEach(c =>
				{
					var eal = new EntityAssociationsLevelsConfig()
					{
						EntitClassId = c.EntitClassId,
						PerentAssociationLevel = c.PerentAssociationLevel,
						ChildAssociationLevel = c.ChildAssociationLevel,
						OnlyNotPublisherAttachments = c.OnlyNotPublisherAttachments
					};

					if (!PackAndGoLocalConfig.EntitiesAssociationsLevelsConfigs.Exists(a => a.EntitClassId == eal.EntitClassId))
					{
						PackAndGoLocalConfig.EntitiesAssociationsLevelsConfigs.Add(eal);
					}
				});
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.LocalConfigurationConversionError, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message));
			}
		}

		/// <summary>
		/// Gets logging level
		/// </summary>
		public TraceLevel LoggingLevel { get; internal set; }

		/// <summary>
		/// Publishers Commands
		/// </summary>
		public List<LocalEntityDescription> PublisherCommands { get; set; }

		/// <summary>
		/// Publishers Tabs
		/// </summary>
		public List<LocalEntityDescription> PublisherTabs { get; set; }

		/// <summary>
		/// Disabled Publishers Commands
		/// </summary>
		public List<string> DisabledPublishersJobs { get; set; }

		/// <summary>
		/// Path to logging directory
		/// </summary>
		public string LoggingPath { get; internal set;}

		/// <summary>
		/// Version of configuration	
		/// </summary>
		internal string ConfigVersion {get {return PublisherConfigurationCore.GetAssemblyVersion;}}

		/// <summary>
		/// Get current configuration version	
		/// </summary>
		private string CurrentConfigVersion { get; set; }

		/// <summary>
		/// Local configuration login history
		/// </summary>
		public LocalConfigLoginHistory LoginHistory { get;private set; }
		
		/// <summary>
		/// language settings
		/// </summary>
		public SupportedLanguages SelectedLanguage { get; set; }

		/// <summary>
		/// Pack and Go local configuration
		/// </summary>
		public PackAndGoLocalConfiguration PackAndGoLocalConfig { get; set; }
	}

	/// <summary>
	/// Publisher local configuration
	/// </summary>
	[XmlRoot("VaultPublisherLocalConfiguration")]
	public class SerializableLocalConfiguration
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public SerializableLocalConfiguration()
		{
			// XmlSerializer calls this constructor before reading, so elements absent from the
			// file keep these defaults.
			ConfigVersion = "1.0";
			LoggingLevel = TraceLevel.Info;
			LoggingPath = string.Empty;
			PublisherCommands = new List<SerializableLocalEntityDescription>();
			PublisherTabs = new List<SerializableLocalEntityDescription>();
			DisabledPublishersJobs = new List<string>();
			LanguageSettings = new SerializableLanguageSettings();
			PackAndGoConfig = new SerializablePackAndGoLocalConfiguration();
		}

		/// <summary>
		/// Version of configuration	
		/// </summary>
		[XmlElement("Version")]
		public string ConfigVersion { get; set; }

		/// <summary>
		/// Logging level
		/// </summary>
		[XmlElement("LoggingLevel")]
		public TraceLevel LoggingLevel { get; set; }

		/// <summary>
		/// Path to logging directory
		/// </summary>
		[XmlElement("LoggingPath")]
		public string LoggingPath { get; set; }

		/// <summary>
		/// language settings
		/// </summary>
		[XmlElement("LanguageSettings")]
		public SerializableLanguageSettings LanguageSettings { get; set; }

		/// <summary>
		/// Publishers Commands
		/// </summary>
		[XmlArray("Commands"), XmlArrayItem("Command")]
		public List<SerializableLocalEntityDescription> PublisherCommands { get; set; }

		/// <summary>
		/// Publishers Tabs
		/// </summary>
		[XmlArray("Tabs"), XmlArrayItem("Tab")]
		public List<SerializableLocalEntityDescription> PublisherTabs { get; set; }

		/// <summary>
		/// Disabled Publishers Commands
		/// </summary>
		[XmlArray("DisabledPublishersJobs"), XmlArrayItem("DisabledPublishersJob")]
		public List<string> DisabledPublishersJobs { get; set; }

		/// <summary>
		/// Pack and Go local configuration
		/// </summary>
		[XmlElement("PackAndGoLocalSettings")]
		public SerializablePackAndGoLocalConfiguration PackAndGoConfig { get; set; }
	}

	/// <summary>
	/// Serialize login
	/// </summary>
	public class SerializeLoginHistory
	{
		/// <summary>
		/// Build Serialize style from a login history object.
		/// </summary>
		/// <param name="loginHistory">The object login history.</param>
		/// <returns>Login history serialize object</returns>
		/// <exception cref="System.Exception"></exception>
		public string Serialize(LocalConfigLoginHistoryXml loginHistory)
		{
			try
			{
				string retval = string.Empty;
				using (StringWriter textWriter = new StringWriter())
				{
					XmlSerializer serializer = new XmlSerializer(typeof(LocalConfigLoginHistoryXml));
					// StringWriter reports UTF-16, so the XML declaration in the output names
					// utf-16.
					serializer.Serialize(textWriter, loginHistory);
					retval = textWriter.ToString();
				}
				return retval;
			}
			catch (Exception ex)
			{
				// The resource text receives the message and the stack trace as its two format
				// arguments.
				throw new Exception(string.Format(Properties.Resources.ErrorDuringSerializeLoginHistoryForLocalConfiguration, ex.Message, ex.StackTrace));
			}
		}

		/// <summary>
		/// Build Deserialize style from a login history object.
		/// </summary>
		/// <param name="xmlConfig">The XML configuration.</param>
		/// <returns>Login history deserialize object</returns>
		/// <exception cref="System.Exception"></exception>
		public LocalConfigLoginHistoryXml Deserialize(string xmlConfig)
		{
			try
			{
				LocalConfigLoginHistoryXml retval = new LocalConfigLoginHistoryXml();
				using (MemoryStream memoryStream = new MemoryStream(MyEncoding.GetBytes(xmlConfig)))
				{
					XmlSerializer formatter = new XmlSerializer(typeof(LocalConfigLoginHistoryXml));
					// The XML is parsed from the string itself through a StringReader.
					retval = formatter.Deserialize(new StringReader(xmlConfig)) as LocalConfigLoginHistoryXml;
				}
				return retval;
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.ErrorDuringDeserializeLoginHistoryForLocalConfiguration, ex.Message, ex.StackTrace));
			}
		}

		/// <summary>
		/// My Encoding class
		/// </summary>
		private static System.Text.Encoding MyEncoding => System.Text.Encoding.Unicode;
	}

	/// <summary>
	/// Serialize local configuration
	/// </summary>
	public class SerializeVaultPublisherLocalConfig
	{
		/// <summary>
		/// Serialize Local configuration
		/// </summary>
		/// <param name="config">Local Configuration</param>
		/// <returns>Local configuration serialize object</returns>
		/// <exception cref="System.Exception"></exception>
		public string Serialize(SerializableLocalConfiguration config)
		{
			try
			{
				string retval = string.Empty;
				using (StringWriter textWriter = new StringWriter())
				{
					XmlSerializer serializer = new XmlSerializer(typeof(SerializableLocalConfiguration));
					serializer.Serialize(textWriter, config);
					retval = textWriter.ToString();
				}
				return retval;
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.ErrorDuringSerializeLocalConfiguration, ex.Message, ex.StackTrace));
			}
		}

		/// <summary>
		/// Malformed XML surfaces as a plain Exception. LocalConfiguration's loaders swallow it.
		/// </summary>
		public SerializableLocalConfiguration Deserialize(string xmlConfig)
		{
			try
			{
				SerializableLocalConfiguration retval = new SerializableLocalConfiguration();
				using (MemoryStream memoryStream = new MemoryStream(MyEncoding.GetBytes(xmlConfig)))
				{
					XmlSerializer formatter = new XmlSerializer(typeof(SerializableLocalConfiguration));
					 retval = formatter.Deserialize(new StringReader(xmlConfig)) as SerializableLocalConfiguration;
				}
				return retval;
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.ErrorDuringDeserializeLocalConfiguration, ex.Message, ex.StackTrace));
			}
		}

		/// <summary>
		/// My Encoding class
		/// </summary>
		private static System.Text.Encoding MyEncoding => System.Text.Encoding.Unicode;
	}

	/// <summary>
	/// Local Publisher entity description class
	/// </summary>
	public class LocalEntityDescription
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public LocalEntityDescription()
		{
			EntityClassId = EntityClassIds.NA;
			Guid = string.Empty;
			SystemName = string.Empty;
			// Entries default to enabled, so a description built without an explicit flag counts
			// as on.
			Enable = true;
		}

		/// <summary>
		/// Get EntityClassId
		/// </summary>
		public EntityClassIds EntityClassId { get; set; }

		/// <summary>
		/// Get Guid ("Vault object GUID")
		/// </summary>
		public string Guid { get; set; }

		/// <summary>
		/// Get SystemName
		/// </summary>
		public string SystemName { get; set; }

		/// <summary>
		/// Get Enable
		/// </summary>
		public bool Enable { get; set; }
	}

	/// <summary>
	/// Serializable Publisher entity description class
	/// </summary>
	public class SerializableLocalEntityDescription
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public SerializableLocalEntityDescription()
		{
			EntityClassId = EntityClassIds.NA;
			Guid = string.Empty;
			SystemName = string.Empty;
			// A file entry without an Enable attribute keeps "true" and therefore loads as
			// enabled.
			Enable = "true";
		}

		/// <summary>
		/// Get EntityClassId
		/// </summary>
		[XmlAttribute("EntityClassId")]
		public EntityClassIds EntityClassId { get; set; }

		/// <summary>
		/// Get Guid ("Vault object GUID")
		/// </summary>
		[XmlAttribute("Guid")]
		public string Guid { get; set; }

		/// <summary>
		/// Get SystemName
		/// </summary>
		[XmlAttribute("SystemName")]
		public string SystemName { get; set; }

		/// <summary>
		/// Get Enable
		/// </summary>
		[XmlAttribute("Enable")]
		public string Enable { get; set; }
	}
}

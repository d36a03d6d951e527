using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.ConfigControls;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Forms;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using EVBERA.VaultPublisherConfiguration.LocalConfig;
using EVBERA.VaultPublisherConfiguration.Services;
using Ixsato.EVVETIA.Common4VLT.CSConfig;

namespace EVBERA.VaultPublisherConfiguration
{
    /// <summary>
    /// The publisher's core for one Vault connection: the central and local configuration, the
    /// Vault services, the logger and the configuration dialog.
    /// </summary>
    public class PublisherConfigurationCore : IPublisherConfigurationCore
    {
        #region Static names
        /// <summary>
        /// The application name shown to users and written into Vault comments.
        /// </summary>
        public static string AppNameStatic => "Publisher4VLT";

        /// <summary>
        /// The application name used for folders, tab and command ids.
        /// </summary>
        public static string InternalAppNameStatic => "Publisher4VLT";

        /// <summary>
        /// The Vault release the publisher is built for.
        /// </summary>
        public static string VaultVersion => "2023";

        public static string CurrentConfigVersion => "1.0";

        public static string GetAssemblyVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the services, then loads the local and the central configuration.
        /// </summary>
        /// <param name="connection">The signed-in Vault connection.</param>
        /// <param name="initializationApplication">The application the core runs in.</param>
        public PublisherConfigurationCore(Connection connection, InitializationApplications initializationApplication)
        {
            try
            {
                Connection = connection;
                InitializationApplication = initializationApplication;
                Utils = new ConfigurationUtils();
                ToolTips = new ToolTip();
                ConfigControls = new List<IConfigControl>();
                VPLogger = new Logger(Assembly.GetExecutingAssembly());

                AdminService = new AdministrationService(this);
                ConfigManager = new ConfigManager(this);
                CentralConfigurationIOServices = new CentralConfigurationIOService(this);
                FileServices = new FileLibrary(this);
                FolderServices = new FolderLibrary(this);
                ItemServices = new ItemLibrary(this);
                ChangeOrderServices = new ChangeOrderLibrary(this);
                CustomEntityServices = new CustomEntityLibrary(this);
                VaultPropertiesServices = new PropertyLibrary(this);
                BehaviourServices = new BehaviourService(this);
                PublishingEntityServices = new PublishingEntityLibrary(this);
                PublishingConditionServices = new PublisherConditionLibrary(this);
                JobServices = new JobServices(this);
                NumberingServices = new NumberingLibrary(this);
                EntityIdentity = new VaultEntityIdentity(this);
                EntityService = new EntityServices(this);
                NamingBuilder = new NamingBuilder(this);

                VPLocalConfig = new LocalConfiguration();
                VPLocalConfig.Load();
                Config = CentralConfigurationIOServices.LoadConfiguration();
                VPLogger.LoggingLevel = Config.General.LoggingLevel;
            }
            catch (Exception ex)
            {
                throw new Exception($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {ex.Message}", ex);
            }
        }
        #endregion

        #region Host, connection and state
        public Connection Connection { get; private set; }

        public InitializationApplications InitializationApplication { get; private set; }

        /// <summary>
        /// The central configuration.
        /// </summary>
        public PublisherConfig Config { get; set; }

        /// <summary>
        /// The tabs of the configuration dialog, created when it opens.
        /// </summary>
        public List<IConfigControl> ConfigControls { get; private set; }

        public LocalConfiguration VPLocalConfig { get; private set; }

        public ToolTip ToolTips { get; private set; }

        public ConfigurationUtils Utils { get; private set; }

        public Logger VPLogger { get; private set; }
        #endregion

        #region Services
        public AdministrationService AdminService { get; private set; }
        public ConfigManager ConfigManager { get; private set; }
        public CentralConfigurationIOService CentralConfigurationIOServices { get; private set; }
        public FileLibrary FileServices { get; private set; }
        public FolderLibrary FolderServices { get; private set; }
        public ItemLibrary ItemServices { get; private set; }
        public ChangeOrderLibrary ChangeOrderServices { get; private set; }
        public CustomEntityLibrary CustomEntityServices { get; private set; }
        public PropertyLibrary VaultPropertiesServices { get; private set; }
        public BehaviourService BehaviourServices { get; private set; }
        public PublishingEntityLibrary PublishingEntityServices { get; private set; }
        public PublisherConditionLibrary PublishingConditionServices { get; private set; }
        public JobServices JobServices { get; private set; }
        public NumberingLibrary NumberingServices { get; private set; }
        public VaultEntityIdentity EntityIdentity { get; private set; }
        public EntityServices EntityService { get; private set; }
        public NamingBuilder NamingBuilder { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Files are publishable, and items on Vault Professional.
        /// </summary>
        public bool IsEntityClassIdPublishable(EntityClassIds entityClassId)
        {
            return entityClassId == EntityClassIds.File || (entityClassId == EntityClassIds.Item && AdminService.IsVaultPro);
        }

        /// <summary>
        /// Opens a published file: a file out of Vault where it lies, a file in Vault from a download.
        /// </summary>
        public void OpenPublishedFile(PublishFile publishFile)
        {
            try
            {
                string fileName = publishFile.FullFileName;
                if (publishFile.TargetType == PublishingTargetTypes.PublishingIntoVault && publishFile.PublishedFile != null)
                {
                    string folder = FolderLibrary.GetViewFilesTempFolderForVaultPublishing;
                    fileName = FileServices.DownloadFileEntity(publishFile.PublishedFile, Path.Combine(folder, publishFile.PublishedFile.Name));
                }
                FileServices.OpenFile(fileName);
            }
            catch (Exception ex)
            {
                throw new Exception($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Switches where the central configuration is kept, reloads it and shows it in the dialog.
        /// </summary>
        internal void SwitchConfigurationType(Manager.ConfigType configType, ConfigForm configForm)
        {
            ConfigManager.SwitchConfigurationType(configType);
            Config = CentralConfigurationIOServices.LoadConfiguration();
            // Hidden while its tabs are replaced: Mono paints a tab control left without tabs.
            configForm.tabControl.Visible = false;
            configForm.tabControl.TabPages.Clear();
            CreateConfigControls();
            configForm.AddControls(ConfigControls);
            configForm.tabControl.Visible = true;
        }

        public void SaveLocalConfiguration()
        {
            VPLocalConfig.Save(Connection.Server, Connection.Vault);
        }

        /// <summary>
        /// Shows the configuration dialog (all tabs, or the tab of one entity class) and saves the
        /// configuration that an administrator confirms.
        /// </summary>
        public DialogResult ShowConfigurationDialog(EntityClassIds entityClassId)
        {
            CreateConfigControls();
            using (ConfigForm form = new ConfigForm(this, entityClassId))
            {
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    PublisherConfig config = form.GetValues();
                    // Sections that have no tab in the dialog keep their current values.
                    if (!ConfigControls.Exists(c => c.CfgControlType == ConfigControlType.EntityType))
                        config.EntityTypesConfigs = Config.EntityTypesConfigs;
                    if (!ConfigControls.Exists(c => c.CfgControlType == ConfigControlType.Behaviours))
                        config.Behaviours = Config.Behaviours;
                    config.HistoryOfMigrationConfigs = Config.HistoryOfMigrationConfigs;
                    CentralConfigurationIOServices.SaveConfiguration(config);
                }
                // The tabs edit the configuration in place: it is read again, saved or not.
                Config = CentralConfigurationIOServices.LoadConfiguration();
                return result;
            }
        }

        /// <summary>
        /// Creates the tabs of the configuration dialog over the current configuration.
        /// </summary>
        private void CreateConfigControls()
        {
            ConfigControls = new List<IConfigControl> { new GeneralConfigControl(this, Config.General) };
            ConfigControls.AddRange(Config.EntityTypesConfigs.Where(c => IsEntityClassIdPublishable(c.EntityClassId)).Select(c => new EntityTypeConfigControl(this, c)));
            ConfigControls.Add(new PackAndGoSettingControl(this, Config.PackAndGoConfigs, EntityClassIds.File));
            ConfigControls.Add(new PublisherJobsConfigControl(this, Config.PublishersJobsConfig));
            ConfigControls.Add(new BehavioursConfigControl(this, Config.Behaviours));
        }
        #endregion
    }
}

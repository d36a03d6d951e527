/*
 * Describes one publishing module: its type, a single publication target (out of the vault or into
 * the vault), naming settings, condition and category rules, module-specific settings and custom
 * processes. PublishingTargetType, PublishingOutConfig and PublishingIntoVaultConfig are all
 * derived from TargetPublicationConfig. The subclasses below fix the module type, attach a
 * specific config and report their file extension. The base Clone copies the target, settings and
 * rule lists deeply, while the subclass Clones are memberwise copies that share every reference
 * member with the original.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class PublishingModuleConfiguration : ExtensionGether, ICloneable
    {
        #region Public constructors

        /// <summary>
        /// The target starts null, so PublishingTargetType reads NA until a target is assigned.
        /// BaseSpecificConfig is also left null here; only the subclasses fill it in.
        /// </summary>
        public PublishingModuleConfiguration() : base()
        {
            TargetPublicationConfig = null;
            PublishingFileNameSettings = new Namings();
            ConditionRulesSettings = new List<ConditionItemSettingConfiguration>();
            CategoryRulesSettings = new List<CategoryItemSettingConfiguration>();
            CustomProcessesSettings = new CustomProcessSettingConfiguration();
        }

        #endregion Public constructors

        #region Public properties

        public Enums.PublishModuleTypes PublishModuleType { get; set; }

        /// <summary>
        /// Read from the target object itself. The result is NA whenever no target is set.
        /// </summary>
        public Enums.PublishingTargetTypes PublishingTargetType
        {
            get
            {
                var retval = Enums.PublishingTargetTypes.NA;

                if (TargetPublicationConfig != null)
                {
                    retval = TargetPublicationConfig.PublishingTargetType;
                }

                return retval;
            }
        }

        public Interfaces.ITargetPublicationConfiguration TargetPublicationConfig { get; set; }

        public Namings PublishingFileNameSettings { get; set; }

        public List<ConditionItemSettingConfiguration> ConditionRulesSettings { get; set; }

        public List<CategoryItemSettingConfiguration> CategoryRulesSettings { get; set; }

        public BaseSpecificConfiguration BaseSpecificConfig { get; set; }

        public CustomProcessSettingConfiguration CustomProcessesSettings { get; set; }

        public override string GetPublishingExtension { get { return string.Empty; } }

        /// <summary>
        /// Returns the target only when it is a PublishingOutSettingConfiguration. A target of any
        /// other type, or no target at all, gives null.
        /// </summary>
        public PublishingOutSettingConfiguration PublishingOutConfig
        {
            get
            {
                if (TargetPublicationConfig != null)
                {
                    if (TargetPublicationConfig is PublishingOutSettingConfiguration)
                    {
                        return (PublishingOutSettingConfiguration)TargetPublicationConfig;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the target only when it is a PublishingIntoVaultSettingConfiguration, and null
        /// otherwise.
        /// </summary>
        public PublishingIntoVaultSettingConfiguration PublishingIntoVaultConfig
        {
            get
            {
                if (TargetPublicationConfig != null)
                {
                    if (TargetPublicationConfig is PublishingIntoVaultSettingConfiguration)
                    {
                        return (PublishingIntoVaultSettingConfiguration)TargetPublicationConfig;
                    }
                }

                return null;
            }
        }

        public Enums.ConfigurationStates ConfigurationState { get; set; }

        #endregion Public properties

        #region Deprecated

        [Obsolete("Změněno na jeden publikační cíl v objektu 'TargetPublicationConfig' - zde ponecháno z důvodů kompatibility.")]
        public PublishingOutSettingConfiguration PublishOutSetting { get; set; }

        [Obsolete("Změněno na jeden publikační cíl v objektu 'TargetPublicationConfig' - zde ponecháno z důvodů kompatibility.")]
        public PublishingIntoVaultSettingConfiguration PublishIntoVaultSetting { get; set; }

        #endregion Deprecated

        #region Public methods

        /// <summary>
        /// A null, empty or whitespace-only DisplayName all give an empty string.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrWhiteSpace(this.DisplayName))
                return this.DisplayName;

            return string.Empty;
        }

        /// <summary>
        /// Clones the target by its target type. For NA, or any other type with no case, the copy's
        /// target stays null. The naming, custom-process and specific settings are cloned only when
        /// they are non-null; otherwise the copy keeps the fresh defaults made by its own
        /// constructor. The rule lists are cloned element by element into the copy's empty lists.
        /// </summary>
        public new object Clone()
        {
            var retval = new PublishingModuleConfiguration { PublishModuleType = PublishModuleType };
            switch (PublishingTargetType)
            {
                case Enums.PublishingTargetTypes.PublishingOutFromVault:
                    retval.TargetPublicationConfig = (PublishingOutSettingConfiguration)PublishingOutConfig.Clone();
                    break;
                case Enums.PublishingTargetTypes.PublishingIntoVault:
                    retval.TargetPublicationConfig = (PublishingIntoVaultSettingConfiguration)PublishingIntoVaultConfig.Clone();
                    break;
            }
            if (PublishingFileNameSettings != null) retval.PublishingFileNameSettings = (Namings)PublishingFileNameSettings.Clone();
            if (CustomProcessesSettings != null) retval.CustomProcessesSettings = (CustomProcessSettingConfiguration)CustomProcessesSettings.Clone();
            if (BaseSpecificConfig != null) retval.BaseSpecificConfig = (BaseSpecificConfiguration)BaseSpecificConfig.Clone();

            CategoryRulesSettings.ForEach((c) => retval.CategoryRulesSettings.Add((CategoryItemSettingConfiguration)c.Clone()));
            ConditionRulesSettings.ForEach((c) => retval.ConditionRulesSettings.Add((ConditionItemSettingConfiguration)c.Clone()));
            return retval;
        }

        #endregion Public methods
    }

    #region Specific configurations

    /// <summary>
    /// Holds the sheet options shared by the module-specific settings. PublishModule can be set
    /// only through the constructor and is hidden from property grids. Every member is a value
    /// type, so a memberwise Clone gives a fully independent copy.
    /// </summary>
    public class BaseSpecificConfiguration : ICloneable
    {
        public BaseSpecificConfiguration(Enums.PublishModuleTypes publishModule)
        {
            PublishModule = publishModule;
        }

        [Browsable(false)]
        public Enums.PublishModuleTypes PublishModule { get; private set; }

        public bool SheetAsSeparateFile { get; set; }

        public bool OnlyCurrentSheet { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// By default, Inventor documents are updated and published with the Vault Inventor Server
    /// application. The update behaviour is carried by UpdateInventorDocumentType.
    /// </summary>
    public class BaseInventorSpecificConfiguration : BaseSpecificConfiguration, ICloneable
    {
        public BaseInventorSpecificConfiguration(Enums.PublishModuleTypes publishModule) : base(publishModule)
        {
            DeferUpdates = false;
            UpdateInventorDocumentType = Enums.UpdateInventorDocumentTypes.UpdateDocuments;
            InventorPublishingApplication = Enums.InventorPublishingApplications.VaultInventorServer;
        }

        [Obsolete("Změněno na enumeraci 'UpdateInventorDocumentType' - zde ponecháno z důvodů kompatibility.")]
        internal bool DeferUpdates { get; set; }

        [Browsable(false)]
        public Enums.UpdateInventorDocumentTypes UpdateInventorDocumentType { get; set; }

        [Browsable(false)]
        public Enums.InventorPublishingApplications InventorPublishingApplication { get; set; }

        public new object Clone()
        {
            return MemberwiseClone();
        }
    }

    #endregion Specific configurations

    #region Specific extension publication configurations

    /// <summary>
    /// Sets the AutoCAD PDF module type and its specific settings. It then registers one custom
    /// application entry for a print-settings script, and that entry starts disabled.
    /// </summary>
    public class AutoCadPdfConfiguration : PublishingModuleConfiguration, ICloneable
    {
        public AutoCadPdfConfiguration() : base()
        {
            PublishModuleType = Enums.PublishModuleTypes.AutoCadPdf;
            BaseSpecificConfig = new AutoCadPdfSpecificConfiguration();
            InitializePrintSettingCustomProcess();
        }

        /// <summary>
        /// The script path is built from the static VaultVersion and InternalAppNameStatic values
        /// under ProgramData. It relies on the base constructor having already created
        /// CustomProcessesSettings. Each new instance adds its own entry with Id 0 and no
        /// parameters.
        /// </summary>
        void InitializePrintSettingCustomProcess()
        {
            var printSettingProcess = new CustomApplicationConfiguration();
            printSettingProcess.ApplicationPath = $"C:\\ProgramData\\Autodesk\\Vault {PublisherConfigurationCore.VaultVersion}\\Extensions\\{PublisherConfigurationCore.InternalAppNameStatic}\\PrintSettings\\PrintSettings.scr";
            printSettingProcess.Enable = false;
            printSettingProcess.Id = 0;
            printSettingProcess.Parameters = string.Empty;
            this.CustomProcessesSettings.ApplicationProcess.CustomApplications.Add(printSettingProcess);
        }

        /// <summary>
        /// A memberwise copy shares CustomProcessesSettings, the rule lists and the target with the
        /// original.
        /// </summary>
        public new object Clone()
        {
            return MemberwiseClone();
        }

        public override string GetPublishingExtension { get { return ".pdf"; } }
    }

    /// <summary>
    /// Sets the AutoCAD DWG module type and its specific settings. The publishing extension is
    /// ".dwg".
    /// </summary>
    public class AutoCadDwgConfiguration : PublishingModuleConfiguration, ICloneable
    {
        public AutoCadDwgConfiguration() : base()
        {
            PublishModuleType = Enums.PublishModuleTypes.AutoCadDwg;
            BaseSpecificConfig = new AutoCadDwgSpecificConfiguration();
        }

        public new object Clone()
        {
            return MemberwiseClone();
        }

        public override string GetPublishingExtension { get { return ".dwg"; } }
    }

    /// <summary>
    /// No BaseSpecificConfig is assigned here, so it stays null from the base constructor.
    /// </summary>
    public class AutoCadRasterConfiguration : PublishingModuleConfiguration, ICloneable
    {
        public AutoCadRasterConfiguration() : base()
        {
            PublishModuleType = Enums.PublishModuleTypes.AutoCadRaster;
        }

        public new object Clone()
        {
            return MemberwiseClone();
        }

        public override string GetPublishingExtension { get { return ".bmp"; } }
    }

    /// <summary>
    /// Sets the Inventor PDF module type and its specific settings. The publishing extension is
    /// ".pdf".
    /// </summary>
    public class InventorPdfConfiguration : PublishingModuleConfiguration, ICloneable
    {
        public InventorPdfConfiguration() : base()
        {
            PublishModuleType = Enums.PublishModuleTypes.InventorPdf;
            BaseSpecificConfig = new InventorPdfSpecificConfiguration();
        }

        public new object Clone()
        {
            return MemberwiseClone();
        }

        public override string GetPublishingExtension { get { return ".pdf"; } }
    }

    /// <summary>
    /// Sets the Inventor DXF module type and its specific settings. The publishing extension is
    /// ".dxf".
    /// </summary>
    public class InventorDxfConfiguration : PublishingModuleConfiguration, ICloneable
    {
        public InventorDxfConfiguration() : base()
        {
            PublishModuleType = Enums.PublishModuleTypes.InventorDxf;
            BaseSpecificConfig = new InventorDxfSpecificConfiguration();
        }

        public new object Clone()
        {
            return MemberwiseClone();
        }

        public override string GetPublishingExtension { get { return ".dxf"; } }
    }

    #endregion Specific extension publication configurations
}//end of namespace

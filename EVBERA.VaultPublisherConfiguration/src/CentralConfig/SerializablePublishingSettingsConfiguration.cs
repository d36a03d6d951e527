/*
 * Defines the stored form of one publishing setting and its nested parts: output folder, check-in
 * to Vault with synchronization options, naming, condition and category rules, custom processes,
 * and a module-specific block. The module-specific block is typed as
 * SerializableBaseSpecificConfiguration. The XmlInclude list on that base lets XmlSerializer write
 * and read the concrete subtype, which it records in an xsi:type attribute. Constructors set the
 * values kept when the XML omits an element or attribute, and several ids start at -1 instead of
 * 0.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using EVBERA.FilePathBuilder;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    /// <summary>
    /// XmlSerializer accepts a runtime subtype of this base only if the type is known when the
    /// serializer is built. Every type listed here can appear as SpecificConfig, and a subtype
    /// known neither here nor through another XmlInclude makes serialization throw.
    /// SerializableInventorPdfConfiguration is reached through the XmlInclude on the Inventor base
    /// class below.
    /// </summary>
    [XmlInclude(typeof(SerializableInventorBaseSpecificConfiguration))]
    [XmlInclude(typeof(SerializableAutoCadPdfConfiguration))]
    [XmlInclude(typeof(SerializableAutoCadDwgConfiguration))]
    [XmlInclude(typeof(SerializableAutoCadRasterConfiguration))]
    [XmlInclude(typeof(SerializableInventorDxfConfiguration))]
    [XmlInclude(typeof(SerializableInventorStepConfiguration))]
    [XmlInclude(typeof(SerializableInventorStlConfiguration))]
    [XmlInclude(typeof(SerializableInventorJtConfiguration))]
    [XmlInclude(typeof(SerializableInventorBomConfiguration))]
    [XmlInclude(typeof(SerializableInventorSatConfiguration))]
    [XmlInclude(typeof(SerializableInventorDrawingToAutoCadConfiguration))]
    [XmlInclude(typeof(SerializableInventorRasterConfiguration))]
    [XmlInclude(typeof(SerializableInventorGeoConfiguration))]
    [XmlInclude(typeof(SerializableInventor3dPdfConfiguration))]
    [XmlInclude(typeof(SerializableOfficePdfConfiguration))]
    [XmlInclude(typeof(SerializableEplanConfiguration))]
    [XmlInclude(typeof(SerializableCopyNativeFilesConfiguration))]
    [XmlInclude(typeof(SerializablePublishingVisualizationConfiguration))]
    [XmlInclude(typeof(SerializablePublishingThumbnailConfiguration))]
    [XmlInclude(typeof(SerializableUpdateVisulationConfiguration))]
    public class SerializableBaseSpecificConfiguration
    {
        #region Constructors

        public SerializableBaseSpecificConfiguration()
        {
        }

        #endregion Constructors

        /// <summary>
        /// Stored under the attribute name SpecificConfigurationPublishingModule, unlike the outer
        /// setting's PublishingModule attribute.
        /// </summary>
        [XmlAttribute("SpecificConfigurationPublishingModule")]
        public PublishModuleTypes PublishingModule { get; set; }
    }

    /// <summary>
    /// Shared base for the Inventor outputs; its own XmlInclude adds the Inventor PDF subtype,
    /// which the list above does not name.
    /// </summary>
    [XmlInclude(typeof(SerializableInventorPdfConfiguration))]
    public class SerializableInventorBaseSpecificConfiguration : SerializableBaseSpecificConfiguration
    {
        #region Constructors

        public SerializableInventorBaseSpecificConfiguration()
        {
            // Inventor configurations start with UpdateDocuments, while DeferUpdates stays at
            // false.
            UpdateInventorDocumentType = UpdateInventorDocumentTypes.UpdateDocuments;
        }

        [XmlElement("DeferUpdates")]
        public bool DeferUpdates { get; set; }

        [XmlElement("UpdateInventorDocumentType")]
        public UpdateInventorDocumentTypes UpdateInventorDocumentType { get; set; }

        #endregion Constructors
    }

    /// <summary>
    /// One publishing output: identity and enable attributes, the target module and type, and the
    /// nested destination, naming, rule and custom-process blocks.
    /// </summary>
    public class SerializablePublishingSettingConfiguration
    {
        public SerializablePublishingSettingConfiguration()
        {
            Enable = true;
            DisplayName = string.Empty;
            Id = 0;
            PublishModule = PublishModuleTypes.NA;
            PublishingTargetType = PublishingTargetTypes.NA;
            UseParameterTargetFileName = false;
            PublishOutSetting = new SerializablePublishOutSettingConfiguration();

            PublishToVaultSetting = new SerializablePublishToVaultSettingConfiguration();
            PublishingFileNameSettings = new NamingXml();
            ConditionRulesSettings = new List<SerializableConditionItemSettingConfiguration>();
            CategoryRulesSettings = new List<SerializableCategoryItemSettingConfiguration>();
            CustomProcessesSettings = new SerializableCustomProcessItem();
            // SpecificConfig copies PublishModule's current value, which is NA because of the
            // assignment above. The copy is not linked: setting PublishModule to AutoCadPdf
            // afterwards leaves SpecificConfig.PublishingModule at NA. The object also stays the
            // plain base type until code, or XML with an xsi:type, replaces it.
            SpecificConfig = new SerializableBaseSpecificConfiguration(){PublishingModule = PublishModule};
        }

        [XmlAttribute("Description")]
        public string DisplayName { get; set; }

        [XmlAttribute("Id")]
        public int Id { get; set; }

        [XmlAttribute("Enable")]
        public bool Enable { get; set; }

        [XmlAttribute("PublishingModule")]
        public PublishModuleTypes PublishModule { get; set; }

        [XmlAttribute("PublishingTargetType")]
        public PublishingTargetTypes PublishingTargetType { get; set; }

        [XmlAttribute("UseParameterTargetFileName")]
        public bool UseParameterTargetFileName { get; set; }

        [XmlElement("PublishOutSetting")]
        public SerializablePublishOutSettingConfiguration PublishOutSetting { get; set; }
     
        [XmlElement("PublishToVaultSetting")]
        public SerializablePublishToVaultSettingConfiguration PublishToVaultSetting { get; set; }

        /// <summary>
        /// Here the element name is the singular PublishingFileNameSetting, while the pack-and-go
        /// class uses PublishingFileNameSettings; each class must keep its own name to read
        /// existing files.
        /// </summary>
        [XmlElement("PublishingFileNameSetting")]
        public NamingXml PublishingFileNameSettings { get; set; }

        /// <summary>
        /// Both rule lists are written as repeated ConditionRulesSetting and CategoryRulesSetting
        /// elements with no wrapper.
        /// </summary>
        [XmlElement("ConditionRulesSetting")]
        public List<SerializableConditionItemSettingConfiguration> ConditionRulesSettings { get; set; }

        [XmlElement("CategoryRulesSetting")]
        public List<SerializableCategoryItemSettingConfiguration> CategoryRulesSettings { get; set; }

        [XmlElement("CustomProcessesSettings")]
        public SerializableCustomProcessItem CustomProcessesSettings { get; set; }

        [XmlElement("SpecificConfig")]
        public SerializableBaseSpecificConfiguration SpecificConfig { get; set; }
    }

    public class SerializablePublishOutSettingConfiguration
    {
        public SerializablePublishOutSettingConfiguration()
        {
            // EnablePublishing is not set and starts false; RootPath starts empty and
            // FolderStructure starts as FlatList.
            RootPath = string.Empty;
            FolderStructure = TargetStructure.FlatList;
        }

        [XmlElement("EnablePublishing")]
        public bool EnablePublishing { get; set; }

        [XmlElement("RootPath")]
        public string RootPath { get; set; }

        [XmlElement("FolderStructure")]
        public TargetStructure FolderStructure { get; set; }
    }

    public class SerializablePublishToVaultSettingConfiguration
    {
        public SerializablePublishToVaultSettingConfiguration()
        {
            // Vault check-in defaults: target path type ToTheSameFolder, no file or item
            // attachments, and property copying, security and detach switches off.
            PublishToVaultTargetPathType = PublishToVaultTargetPathTypes.ToTheSameFolder;
            PathInVault = string.Empty;
            PublishToVaultFileAttachmentsType = PublishToVaultFilesAttachmentsTypes.DoNotAttached;
            EnableCopyProperties = false;
            PublishToVaultItemAttachmentsType = PublishToVaultItemAttachmentsTypes.DoNotAttached;
            EnableSecurityFilesOfItems = false;
            EnableDetachAttachmentOnTransition = false;
            DetachAttachmentOnTransitions = string.Empty;
            LifeCycleTransitionItems = new List<SerializableLifeCycleTransitionItem>();
            SynchronizeMethod = SynchronizeMethods.BySourceEntity;
            EnableSynchronizeLifecycleRevisions = false;
            // The four synchronization ids start at -1 rather than 0; like the other ids in this
            // file they are long.
            SynchronizeCategoryId = -1;
            SynchronizeLifecycleId = -1;
            SynchronizeLifecycleStateId = -1;
            SynchronizeRevisionSchemeId = -1;
            // Only the category and revision-scheme source entities are set to File.
            // SynchronizeLifecycleBySourceEntity, SynchronizeLifecycleStateBySourceEntity,
            // SynchronizeRevisionIndexBySourceEntity and SynchronizationOrSetItemPermitionType are
            // not set, so they hold their enum's zero value until the XML supplies one.
            SynchronizeCategoryBySourceEntity = EntityClassIds.File;
            SynchronizeRevisionSchemeBySourceEntity = EntityClassIds.File;
        }

        [XmlElement("EnablePublishing")]
        public bool EnablePublishing { get; set; }

        [XmlElement("PublishToVaultTargetPathType")]
        public PublishToVaultTargetPathTypes PublishToVaultTargetPathType { get; set; }

        [XmlElement("PathInVault")]
        public string PathInVault { get; set; }

        [XmlElement("EnableCopyProperties")]
        public bool EnableCopyProperties { get; set; }

        [XmlElement("PublishToVaultFileAttachmentsType")]
        public PublishToVaultFilesAttachmentsTypes PublishToVaultFileAttachmentsType { get; set; }

        /// <summary>
        /// The element name differs from the property name in its last letter; stored files use
        /// PublishToVaultItemAttachmentsTyp.
        /// </summary>
        [XmlElement("PublishToVaultItemAttachmentsTyp")]
        public PublishToVaultItemAttachmentsTypes PublishToVaultItemAttachmentsType { get; set; }

        [XmlElement("EnableSecurityFilesOfItems")]
        public bool EnableSecurityFilesOfItems { get; set; }

        [XmlElement("EnableDetachAttachmentOnTransition")]
        public bool EnableDetachAttachmentOnTransition { get; set; }

        /// <summary>
        /// DetachAttachmentOnTransitions is a single string stored in one element, not a list.
        /// </summary>
        [XmlElement("DetachAttachmentOnTransition")]
        public string DetachAttachmentOnTransitions { get; set; }

        [XmlElement("SynchronizationOrSetItemPermitionType")]
        public SynchronizationOrSetItemPermitionTypes SynchronizationOrSetItemPermitionType { get; set; }

        [XmlElement("SynchronizeMethod")]
        public SynchronizeMethods SynchronizeMethod { get; set; }

        [XmlElement("EnableSynchronizeLifecycleRevisions")]
        public bool EnableSynchronizeLifecycleRevisions { get; set; }

        [XmlElement("SynchronizeCategoryBySourceEntity")]
        public EntityClassIds SynchronizeCategoryBySourceEntity { get; set; }

        [XmlElement("SynchronizeCategoryId")]
        public long SynchronizeCategoryId { get; set; }

        [XmlElement("SynchronizeLifecycleBySourceEntity")]
        public EntityClassIds SynchronizeLifecycleBySourceEntity { get; set; }

        [XmlElement("SynchronizeLifecycleId")]
        public long SynchronizeLifecycleId { get; set; }

        [XmlElement("SynchronizeLifecycleStateBySourceEntity")]
        public EntityClassIds SynchronizeLifecycleStateBySourceEntity { get; set; }

        [XmlElement("SynchronizeLifecycleStateId")]
        public long SynchronizeLifecycleStateId { get; set; }

        [XmlElement("SynchronizeRevisionSchemeBySourceEntity")]
        public EntityClassIds SynchronizeRevisionSchemeBySourceEntity { get; set; }

        [XmlElement("SynchronizeRevisionSchemeId")]
        public long SynchronizeRevisionSchemeId { get; set; }

        [XmlElement("SynchronizeRevisionIndexBySourceEntity")]
        public EntityClassIds SynchronizeRevisionIndexBySourceEntity { get; set; }

        /// <summary>
        /// Lifecycle transitions are written as repeated LifeCycleTransitionItem elements directly
        /// inside this block.
        /// </summary>
        [XmlElement("LifeCycleTransitionItem")]
        public List<SerializableLifeCycleTransitionItem> LifeCycleTransitionItems { get; set; }
    }

    #region Serializetion helper objects

    public class SerializableConditionItemSettingConfiguration
    {
        public SerializableConditionItemSettingConfiguration()
        {
            PropertyName = string.Empty;
            // PropertyId starts at -1, and Checked defaults to true, so a rule read without a
            // Checked attribute is true.
            PropertyId = -1;
            DataType = PropertyTypes.NA;
            EntityClassId = EntityClassIds.NA;
            Checked = true;
            // Value starts null, unlike the other strings here. XmlSerializer writes no attribute
            // for a null string and leaves the property null when the attribute is absent, so
            // readers can see null rather than empty.
            Value = null;
            Condition = string.Empty;
            ConditionDescription = string.Empty;
        }

        [XmlAttribute("PropertyName")]
        public string PropertyName { get; set; }

        [XmlAttribute("PropertyId")]
        public long PropertyId { get; set; }

        [XmlAttribute("DataType")]
        public PropertyTypes DataType { get; set; }

        /// <summary>
        /// EntityClassId is stored under the shorter attribute name ClassId.
        /// </summary>
        [XmlAttribute("ClassId")]
        public EntityClassIds EntityClassId { get; set; }

        [XmlAttribute("Checked")]
        public bool Checked { get; set; }

        [XmlAttribute("Value")]
        public string Value { get; set; }

        [XmlAttribute("Condition")]
        public string Condition { get; set; }

        [XmlAttribute("ConditionDescription")]
        public string ConditionDescription { get; set; }
    }

    public class SerializableCategoryItemSettingConfiguration
    {
        public SerializableCategoryItemSettingConfiguration()
        {
            CategoryName = string.Empty;
            // CategoryId starts at -1 and Checked at true, matching the condition items.
            CategoryId = -1;
            Checked = true;
            Assignment = EntityClassIds.NA;
        }

        [XmlAttribute("CategoryName")]
        public string CategoryName { get; set; }

        [XmlAttribute("CategoryId")]
        public long CategoryId { get; set; }

        [XmlAttribute("Assignment")]
        public EntityClassIds Assignment { get; set; }

        [XmlAttribute("Checked")]
        public bool Checked { get; set; }
    }

    /// <summary>
    ///     CustomProcess
    /// </summary>
    public class SerializableCustomProcessItem
    {
        public SerializableCustomProcessItem()
        {
            // Both lists and the watermark block are created here, so all three are non-null after
            // construction.
            CustomJobs = new List<SerializableTrainJobItem>();
            CustomApplications = new List<SerializableCustomApplicationConfiguration>();
            Watermarks = new SerializableWatermarkConfiguration();
        }

        /// <summary>
        /// XmlElement on these lists writes each job or application as its own CustomJobs or
        /// CustomApplications element, so the name repeats for each item instead of wrapping them.
        /// </summary>
        [XmlElement("CustomJobs")]
        public List<SerializableTrainJobItem> CustomJobs { get; set; }

        [XmlElement("CustomApplications")]
        public List<SerializableCustomApplicationConfiguration> CustomApplications { get; set; }

        /// <summary>
        /// Watermarks is stored under the element name WatermarkConfiguration.
        /// </summary>
        [XmlElement("WatermarkConfiguration")]
        public SerializableWatermarkConfiguration Watermarks { get; set; }
    }

    public class SerializableLifeCycleTransitionItem
    {

        public SerializableLifeCycleTransitionItem()
        {
            LifeCycleDisplayName= string.Empty;
            // Both ids start at -1 and both names start empty.
            LifeCycleId = -1;
            TransitionDisplayName = string.Empty;
            TransitionId = -1;
        }

        [XmlAttribute("LifeCycleDisplayName")]
        public string LifeCycleDisplayName { get; set; }

        [XmlAttribute("LifeCycleId")]
        public long LifeCycleId { get; set; }

        [XmlAttribute("TransitionDisplayName")]
        public string TransitionDisplayName { get; set; }

        [XmlAttribute("TransitionId")]
        public long TransitionId { get; set; }
    }

    public class SerializableAutoCadPdfConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableAutoCadPdfConfiguration()
        {
            // Each concrete specific configuration sets PublishingModule itself, so a fresh
            // instance's type and module value agree. XML with a different
            // SpecificConfigurationPublishingModule attribute still overrides it.
            PublishingModule = PublishModuleTypes.AutoCadPdf;
            PublishRange = AutoCadPublishRanges.All;
            // The page range starts at 1 to 1, with PublishRange All.
            PublishFromPage = 1;
            PublishToPage = 1;
            StyleSheetName = string.Empty;
            PublishingApplication = AutoCadPublishingApplications.AutoCad;
            SheetAsSeparateFile = false;
        }

        [XmlElement("PublishRange")]
        public AutoCadPublishRanges PublishRange { get; set; }

        [XmlElement("PublishFromPage")]
        public int PublishFromPage { get; set; }

        [XmlElement("PublishToPage")]
        public int PublishToPage { get; set; }

        [XmlElement("StyleSheetName")]
        public string StyleSheetName { get; set; }

        [XmlElement("PublishApplication")]
        public AutoCadPublishingApplications PublishingApplication { get; set; }

        /// <summary>
        /// This class adds its own DisplayName, stored as a Description attribute on the
        /// SpecificConfig element, separate from the outer setting's Description attribute.
        /// </summary>
        [XmlAttribute("Description")]
        public string DisplayName { get; set; }

        [XmlElement("SheetAsSeparateFile")]
        public bool SheetAsSeparateFile { get; set; }
    }

    public class SerializableAutoCadDwgConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableAutoCadDwgConfiguration()
        {
            PublishingModule = PublishModuleTypes.AutoCadDwg;
            PublishingApplication = AutoCadPublishingApplications.AutoCad;
            // The target DWG version defaults to am2018, and the publishing application defaults
            // to AutoCad, the same as in the PDF configuration.
            TargetAutoCadDwgVersion = AutoCadDwgSupportVersions.am2018;
        }

        [XmlElement("PublishApplication")]
        public AutoCadPublishingApplications PublishingApplication { get; set; }

        [XmlElement("TargetAutoCadDwgVersion")]
        public AutoCadDwgSupportVersions TargetAutoCadDwgVersion { get; set; }
    }

    public class SerializableAutoCadRasterConfiguration : SerializableBaseSpecificConfiguration
    {
        #region Constructors

        public SerializableAutoCadRasterConfiguration()
        {
            // Sets only the module; this class stores no further raster fields.
            PublishingModule = PublishModuleTypes.AutoCadRaster;
        }

        #endregion Constructors
    }

    #endregion Serializetion helper objects
}

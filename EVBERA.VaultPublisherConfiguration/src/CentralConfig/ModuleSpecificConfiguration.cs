/*
 * Holds the per-module publishing settings and the publishing-target settings. Each constructor
 * fills in defaults, so a newly built instance can be used as it is. The five module classes pass
 * their own PublishModuleTypes value to BaseSpecificConfiguration. The two target classes report
 * their kind through a fixed PublishingTargetType. Every Clone is a MemberwiseClone, so a clone
 * shares lists and nested configuration objects with its source, while value-type fields are
 * copied.
 */
using System.Collections.Generic;
using EVBERA.VaultPublisherConfiguration.Enums;


namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{

	public class OfficePdfSpecificConfiguration : BaseSpecificConfiguration, System.ICloneable
	{
		public OfficePdfSpecificConfiguration() : base(PublishModuleTypes.OfficePdf)
		{
			OnlyActiveSheets = false;
			SheetAsSeparateFile = false;
		}

		/// <summary>
		/// Because the class lists ICloneable itself, an ICloneable reference maps to this method,
		/// but since it is declared with new rather than override, a call through a base-class
		/// reference does not reach it.
		/// </summary>
		public new object Clone()
		{
			// This is a shallow copy, so bool and enum values are copied and inherited reference
			// members are shared with the source.
			return (this.MemberwiseClone());
		}

		public bool OnlyActiveSheets { get; set; }
	}

	public class ThumbnailSpecificConfiguration : BaseSpecificConfiguration, System.ICloneable
	{
		public ThumbnailSpecificConfiguration() : base(PublishModuleTypes.PublishingThumbnail)
		{
			this.WriteIconWhenThumbnailNotAvailable = false;
			RasterFormat = SupportedRasterFormats.PNG;
			// The default quality of 98 is stored as it is, and nothing in this class checks its
			// range or ties it to the format.
			JepgQuality = 98;
			RasterSize = RasterSize.WH254;

		}

		public new object Clone()
		{
			return (this.MemberwiseClone());
		}

		public bool WriteIconWhenThumbnailNotAvailable { get; set; }
		public SupportedRasterFormats RasterFormat { get; set; }
		public int JepgQuality { get; set; }

		public string GetRasterExtension
		{
			get
			{
				// The getter puts a dot in front of whatever RasterFormat.GetDescription() returns
				// and adds nothing else, so an empty description gives ".".
				return string.Format(".{0}", RasterFormat.GetDescription());
			}
		}

		public RasterSize RasterSize { get; set; }

	}

	public class VisualizationSpecificConfiguration : BaseSpecificConfiguration, System.ICloneable
	{
		public VisualizationSpecificConfiguration() : base(PublishModuleTypes.PublishingVisualization)
		{
			// By default all four kinds of DWF are published, and none is limited to system DWFs.
			EnablePublishAssembliesDwf = true;
			EnablePublishDrawingsDwf = true;
			EnablePublishPartsDwf = true;
			EnablePublishPresentationsDwf = true;
			EnableOnlySystemDwfAssemblies = false;
			EnableOnlySystemDwfDrawings = false;
			EnableOnlySystemDwfParts = false;
			EnableOnlySystemDwfPresentations = false;
		}

		public new object Clone()
		{
			return (this.MemberwiseClone());
		}

		public bool EnablePublishAssembliesDwf { get; set; }
		public bool EnableOnlySystemDwfAssemblies { get; set; }
		public bool EnablePublishPartsDwf { get; set; }
		public bool EnableOnlySystemDwfParts { get; set; }
		public bool EnablePublishDrawingsDwf { get; set; }
		public bool EnableOnlySystemDwfDrawings { get; set; }
		public bool EnablePublishPresentationsDwf { get; set; }
		public bool EnableOnlySystemDwfPresentations { get; set; }
	}

	public class UpdateVisualizationSpecificConfiguration : BaseSpecificConfiguration, System.ICloneable
	{
		public UpdateVisualizationSpecificConfiguration() : base(PublishModuleTypes.UpdateVisualization)
		{
			// The list starts empty rather than null, so callers can add jobs at once, but Clone
			// shares this same list, so adding to a clone's jobs also changes the source.
			VisualizationJobs = new List<PublisherJobItem>
			{

			};
		}

		public new object Clone()
		{
			return (this.MemberwiseClone());
		}

		public List<PublisherJobItem> VisualizationJobs { get; set; }

		/// <summary>
		/// This property is not set in the constructor, so it stays false until it is assigned.
		/// </summary>
		public bool AlwaysUpdateVisualization { get; set; }
	}


	public class EplanSpecificConfiguration : BaseSpecificConfiguration, System.ICloneable
	{
		public EplanSpecificConfiguration() : base(PublishModuleTypes.Eplan)
		{
			FileLinkToItem = ItemFileLinks.NA;
			// The default separator is the underscore, and it can be replaced by any single char.
			Separator = '_';
		}

		public new object Clone()
		{
			return (this.MemberwiseClone());
		}
		public ItemFileLinks FileLinkToItem { get; set; }

		public char Separator { get; set; }

		public string GetRasterExtension
		{
			get
			{
				// Unlike the thumbnail module, this getter always returns an empty string whatever
				// the other settings are.
				return "";
			}
		}
	}

	public class PublishCommandConfiguration : System.ICloneable
	{
		public PublishCommandConfiguration()
		{
			ShowJobPublishCommand = true;
			ShowLocalPublishCommand = true;
			ShowPublishedFilesCommand = true;
			ShowPackAndGoCommand = true;
			// By default every command is shown except the tab of published files.
			ShowTabOfPublishedFiles = false;
		}

		public object Clone()
		{
			return (this.MemberwiseClone());
		}
		public bool ShowJobPublishCommand { get; set; }
		public bool ShowLocalPublishCommand { get; set; }
		public bool ShowPublishedFilesCommand { get; set; }
		public bool ShowPackAndGoCommand { get; set; }
		public bool ShowTabOfPublishedFiles { get; set; }

	}

	public class PublishingOutSettingConfiguration : System.ICloneable, EVBERA.VaultPublisherConfiguration.Interfaces.ITargetPublicationConfiguration
	{
		public PublishingOutSettingConfiguration()
		{
			// The verbatim string makes the default root the drive root, with the trailing
			// backslash kept.
			RootPath = @"C:\";
			FolderStructure = FilePathBuilder.TargetStructure.FolderHirearchy;
			UseParameterTargetFileName = false;
		}

		public new object Clone()
		{
			// Unlike DeepCopy, this copy also carries over EnablePublishing, along with any other
			// field.
			return (this.MemberwiseClone());
		}

		/// <summary>
		/// Copies only RootPath, FolderStructure and UseParameterTargetFileName;
		/// EnablePublishing takes its constructor default in the new instance.
		/// </summary>
		public PublishingOutSettingConfiguration DeepCopy()
		{
			PublishingOutSettingConfiguration newConfig = new PublishingOutSettingConfiguration()
			{
				RootPath = this.RootPath,
				FolderStructure = this.FolderStructure,
				UseParameterTargetFileName = this.UseParameterTargetFileName,
			};

			return newConfig;
		}

		/// <summary>
		/// The value is expression-bodied with no setter, so it names this target kind whatever the
		/// other settings hold.
		/// </summary>
		public PublishingTargetTypes PublishingTargetType => PublishingTargetTypes.PublishingOutFromVault;

		/// <summary>
		/// Passing false to Obsolete makes any use a compiler warning, not an error, so existing
		/// code that reads or writes this property still builds.
		/// </summary>
		[System.Obsolete("Zrušeno -konfigurace má jen jeden publikační cíl 'TargetPublicationConfig' - zde ponecháno z důvodů kompatibility.", false)]
		public bool EnablePublishing { get; set; }		
		public string RootPath { get; set; }
		public FilePathBuilder.TargetStructure FolderStructure { get; set; }
		public bool UseParameterTargetFileName { get; set; }
	}

	public class PublishingIntoVaultSettingConfiguration : System.ICloneable, EVBERA.VaultPublisherConfiguration.Interfaces.ITargetPublicationConfiguration
	{
		public PublishingIntoVaultSettingConfiguration()
		{
			PublishToVaultTargetPathType = PublishToVaultTargetPathTypes.ToTheSameFolder;
			PathInVault = string.Empty;
			PublishToVaultFileAttachmentsType = PublishToVaultFilesAttachmentsTypes.DoNotAttached;
			EnableCopyProperties = false;
			PublishToVaultItemAttachmentsType = PublishToVaultItemAttachmentsTypes.DoNotAttached;
			EnableDetachAttachmentOnTransition = false;
			DetachAttachmentOnTransitions = string.Empty;
			// This list starts empty, and the two nested configurations below are also created
			// here, so none of the three starts out null.
			LifeCycleTransitionItems = new List<LifeCycleTransitionItem>();
			UseParameterTargetFileName = false;
			SynchronizationOrSetItemPermitionType = SynchronizationOrSetItemPermitionTypes.SynchronizationByCategoryLifecycleRevision;
			SynchronizePublishedFiles = new SynchronizePublishedFilesConfiguration();
			SetItemPermissionsOnPublishedFile = new SetItemPermissionsOnPublishedFileConfiguration();
		}

		public new object Clone()
		{
			// The lifecycle transition list and both nested configuration objects are shared
			// between the clone and its source, so changing them through one also changes the
			// other.
			return (this.MemberwiseClone());
		}

		[System.Obsolete("Zrušeno -konfigurace má jen jeden publikační cíl 'TargetPublicationConfig' - zde ponecháno z důvodů kompatibility.", false)]
		public bool EnablePublishing { get; set; }

		public PublishingTargetTypes PublishingTargetType => PublishingTargetTypes.PublishingIntoVault;

		public PublishToVaultTargetPathTypes PublishToVaultTargetPathType { get; set; }
		public string PathInVault { get; set; }


		public bool EnableCopyProperties { get; set; }

		public PublishToVaultFilesAttachmentsTypes PublishToVaultFileAttachmentsType { get; set; }

		public PublishToVaultItemAttachmentsTypes PublishToVaultItemAttachmentsType { get; set; }

		public bool EnableDetachAttachmentOnTransition { get; set; }
		public string DetachAttachmentOnTransitions { get; set; }

		public List<LifeCycleTransitionItem> LifeCycleTransitionItems { get; set; }

		public bool UseParameterTargetFileName { get; set; }

		public SynchronizationOrSetItemPermitionTypes SynchronizationOrSetItemPermitionType { get; set; }

		public SynchronizePublishedFilesConfiguration SynchronizePublishedFiles { get; set; }

		public SetItemPermissionsOnPublishedFileConfiguration SetItemPermissionsOnPublishedFile { get; set; }

	}

	public class SynchronizePublishedFilesConfiguration : System.ICloneable
	{
		/// <summary>
		/// The constructor sets nothing, so the flags start false, the enums take their default
		/// value and the reference properties start null until they are assigned.
		/// </summary>
		public SynchronizePublishedFilesConfiguration()
		{
		}

		public new object Clone()
		{
			// Any reference-type settings below end up shared with the clone.
			return (this.MemberwiseClone());
		}

		public bool EnableSynchronizeLifecycleRevisions { get; set; }
		public SynchronizeMethods SynchronizeMethod { get; set; }

		/// <summary>
		/// Each synchronized setting comes as a pair of an EntityParameter and a fixed value,
		/// except the revision index, which has only the EntityParameter form.
		/// </summary>
		public EntityParameter SynchronizeCategoryBySourceEntity { get; set; }
		public CategoryItemSettingConfiguration SynchronizeCategory { get; set; }

		public EntityParameter SynchronizeLifecycleBySourceEntity { get; set; }
		public VaultLifecycle SynchronizeLifecycle { get; set; }

		public EntityParameter SynchronizeLifecycleStateBySourceEntity { get; set; }
		public VaultLifecycleState SynchronizeLifecycleState { get; set; }

		public EntityParameter SynchronizeRevisionSchemeBySourceEntity { get; set; }
		public VaultRevisionScheme SynchronizeRevisionScheme { get; set; }

		public EntityParameter SynchronizeRevisionIndexBySourceEntity { get; set; }
	}
}

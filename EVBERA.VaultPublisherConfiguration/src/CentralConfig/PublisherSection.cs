/*
 * Plain configuration objects for the publisher. They cover property conditions, categories with
 * their lifecycles and revision schemes, watermarks, custom pre-, main- and post-process steps,
 * export options, association depths and text replacements. Every class implements ICloneable with
 * MemberwiseClone, so a clone is shallow: lists and nested objects stay shared with the original.
 * The ToString overrides turn a missing underlying Vault object into an empty string. When a
 * lifecycle, state or revision scheme has a behavior assignment other than NA, its ToString adds
 * that assignment's description in parentheses after the display name.
 */
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties;
using EVBERA.VaultPublisherConfiguration.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    #region PublisherDataStructures

    /// <summary>
    /// Holds one condition on a property. The constructor gives it a fresh, empty property item,
    /// marks it checked, and leaves Value null while the condition texts start as empty strings.
    /// </summary>
    public class ConditionItemSettingConfiguration : ICloneable
    {
        public ConditionItemSettingConfiguration()
        {
            this.PropItem = new PropertyItemSettingConfiguration();
            this.Checked = true;
            this.Value = null;
            this.Condition = string.Empty;
            this.ConditionDescription = string.Empty;
            this.EntityClassId = Enums.EntityClassIds.NA;
        }

        /// <summary>
        /// Shallow copy, so the clone and the original share one PropItem instance and a change to
        /// its ClassIds list shows up in both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public PropertyItemSettingConfiguration PropItem { get; set; }
        public bool Checked { get; set; }
        public string Value { get; set; }
        public string Condition { get; set; }
        public string ConditionDescription { get; set; }
        public Enums.EntityClassIds EntityClassId { get; set; }
    }

    /// <summary>
    /// Holds a category choice. LifeCycles and RevisionSchemes are not created by the constructor,
    /// so they stay null until a caller assigns them.
    /// </summary>
    public class CategoryItemSettingConfiguration : ICloneable
    {
        public CategoryItemSettingConfiguration()
        {
            this.Category = null;
            this.Checked = false;
            this.Assignment = Enums.EntityClassIds.NA;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.EntityCategory Category { get; set; }
        public bool Checked { get; set; }
        public Enums.EntityClassIds Assignment { get; set; }
        public List<VaultLifecycle> LifeCycles { get; set; }
        public List<VaultRevisionScheme> RevisionSchemes { get; set; }

        /// <summary>
        /// Returns an empty string instead of null both when Category is unset and when the
        /// category has no description.
        /// </summary>
        public string Description
        {
            get
            {
                var resultValue = string.Empty;
                if (this.Category != null
                    && !string.IsNullOrEmpty(this.Category.Description))
                {
                    resultValue = this.Category.Description;
                }
                return resultValue;
            }
        }

        /// <summary>
        /// Falls back to an empty string the same way, so a null Category never produces a null
        /// display text.
        /// </summary>
        public override string ToString()
        {
            string resultValue = string.Empty;
            if (this.Category != null
                && !string.IsNullOrEmpty(this.Category.Name))
            {
                resultValue = this.Category.Name;
            }
            return resultValue;
        }
    }

    /// <summary>
    /// Wraps a lifecycle definition together with its states, the entity classes it is assigned to,
    /// and an optional behavior marker.
    /// </summary>
    public class VaultLifecycle : ICloneable
    {
        public VaultLifecycle()
        {
            this.LifecycleDefinition = null;
            this.LifecycleStates = new List<VaultLifecycleState>();
            this.BehaviorAssignmentType = Enums.BehaviorAssignmentTypes.NA;
            this.EntityAssignment = new List<Enums.EntityClassIds>();
        }

        public object Clone()
        {
            // Shallow copy: LifecycleStates and EntityAssignment are the same list objects in the
            // clone and in the original.
            return this.MemberwiseClone();
        }
        public LfCycDef LifecycleDefinition { get; set; }
        public List<VaultLifecycleState> LifecycleStates { get; set; }
        public List<Enums.EntityClassIds> EntityAssignment { get; set; }
        public Enums.BehaviorAssignmentTypes BehaviorAssignmentType { get; set; }

        public override string ToString()
        {
            var resultValue = string.Empty;

            // With no definition the text is empty, whatever the behavior type is.
            if (this.LifecycleDefinition == null)
            {
                return resultValue;
            }

            // Example: a definition whose DispName is "Release", with BehaviorAssignmentType
            // Default, gives "Release (" + Default.GetDescription() + ")". With NA it gives just
            // "Release".
            resultValue = this.BehaviorAssignmentType != Enums.BehaviorAssignmentTypes.NA ? $"{this.LifecycleDefinition.DispName} ({this.BehaviorAssignmentType.GetDescription()})" : this.LifecycleDefinition.DispName;

            return resultValue;
        }

        /// <summary>
        /// Assigns new lists instead of clearing the existing ones, so a shallow clone that still
        /// references the old lists keeps its entries.
        /// </summary>
        public void Clear()
        {
            this.LifecycleDefinition = null;
            this.LifecycleStates = new List<VaultLifecycleState>();
            this.EntityAssignment = new List<Enums.EntityClassIds>();
            this.BehaviorAssignmentType = Enums.BehaviorAssignmentTypes.NA;
        }
    }

    public class VaultLifecycleState : ICloneable
    {
        public VaultLifecycleState()
        {
            this.LifeCycleState = null;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public LfCycState LifeCycleState { get; set; }

        /// <summary>
        /// Read-only, and taken from the wrapped state. Only a non-null state whose IsDflt is true
        /// reports Default; a null state or a non-default state reports NA.
        /// </summary>
        public Enums.BehaviorAssignmentTypes BehaviorAssignmentType
        {
            get
            {
                if (this.LifeCycleState == null || this.LifeCycleState.IsDflt == false)
                {
                    return Enums.BehaviorAssignmentTypes.NA;
                }
                else
                {
                    return Enums.BehaviorAssignmentTypes.Default;
                }
            }
        }

        public override string ToString()
        {
            var resultValue = string.Empty;

            if (this.LifeCycleState == null)
            {
                return resultValue;
            }
            // Uses the same formatting rule as VaultLifecycle.ToString, with the marker coming
            // from the derived property above.
            resultValue = this.BehaviorAssignmentType != Enums.BehaviorAssignmentTypes.NA ? $"{this.LifeCycleState.DispName} ({this.BehaviorAssignmentType.GetDescription()})" : this.LifeCycleState.DispName;

            return resultValue;
        }

        public void Clear()
        {
            this.LifeCycleState = null;
        }
    }

    /// <summary>
    /// Wraps a revision scheme definition and up to three sequences. The sequence properties are
    /// not initialised, so they stay null until set.
    /// </summary>
    public class VaultRevisionScheme : ICloneable
    {
        public VaultRevisionScheme()
        {
            this.RevisionDefinition = null;
            this.BehaviorAssignmentType = Enums.BehaviorAssignmentTypes.NA;
            this.EntityAssignment = new List<Enums.EntityClassIds>();
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public RevDef RevisionDefinition { get; set; }
        public VaultRevisionSequence PrimaryRevision { get; set; }
        public VaultRevisionSequence SecondaryRevision { get; set; }
        public VaultRevisionSequence TertiaryRevision { get; set; }
        public Enums.BehaviorAssignmentTypes BehaviorAssignmentType { get; set; }
        public List<Enums.EntityClassIds> EntityAssignment { get; set; }

        public override string ToString()
        {
            var resultValue = string.Empty;

            if (this.RevisionDefinition == null)
            {
                return resultValue;
            }

            // Formats the same way as the lifecycle: the display name, followed by the behavior
            // description only when the type is not NA.
            resultValue = this.BehaviorAssignmentType != Enums.BehaviorAssignmentTypes.NA ? $"{this.RevisionDefinition.DispName} ({this.BehaviorAssignmentType.GetDescription()})" : this.RevisionDefinition.DispName;

            return resultValue;
        }

        /// <summary>
        /// Resets the definition and all three sequences to null and drops the assignment list for
        /// a new empty one, which leaves the object as a freshly constructed one would be.
        /// </summary>
        public void Clear()
        {
            this.RevisionDefinition = null;
            this.PrimaryRevision = null;
            this.SecondaryRevision = null;
            this.TertiaryRevision = null;
            this.BehaviorAssignmentType = Enums.BehaviorAssignmentTypes.NA;
            this.EntityAssignment = new List<Enums.EntityClassIds>();
        }
    }

    public class VaultRevisionSequence : ICloneable
    {
        public VaultRevisionSequence()
        {
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public RevSeq RevisionSequence { get; set; }

        public override string ToString()
        {
            var resultValue = string.Empty;
            if (this.RevisionSequence == null)
            {
                return resultValue;
            }
            else
            {
                // The null case has already returned above, so this branch returns the sequence's
                // DispName as it is.
                resultValue = this.RevisionSequence?.DispName;
            }

            return resultValue;
        }
    }

    /// <summary>
    /// Holds a single switch, which is off by default.
    /// </summary>
    public class SetItemPermissionsOnPublishedFileConfiguration : ICloneable
    {
        public SetItemPermissionsOnPublishedFileConfiguration()
        {
            EnableSecurityFilesOfItems = false;

        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public bool EnableSecurityFilesOfItems { get; set; }
    }

    /// <summary>
    /// Creates the three phase slots and sets each slot's ProcessType to its phase, so every slot
    /// carries its role from the start.
    /// </summary>
    public class CustomProcessSettingConfiguration : ICloneable
    {
        public CustomProcessSettingConfiguration()
        {
            this.PreProcess = new CustomProcessItem()
            {
                ProcessType = Enums.CustomProcessTypes.PreProcessApplication
            };

            this.ApplicationProcess = new CustomProcessItem()
            {
                ProcessType = Enums.CustomProcessTypes.ApplicationProcess
            };

            this.PostProcess = new CustomProcessItem()
            {
                ProcessType = Enums.CustomProcessTypes.PostProcessApplication
            };

            this.Watermarks = new WatermarkConfiguration();

        }

        /// <summary>
        /// Shallow copy: the clone shares the three process items and the watermark configuration
        /// with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public CustomProcessItem PreProcess { get; set; }
        public CustomProcessItem ApplicationProcess { get; set; }
        public CustomProcessItem PostProcess { get; set; }
        public WatermarkConfiguration Watermarks { get; set; }
    }

    /// <summary>
    /// Holds the settings shared by all watermark kinds. WatermarkType is not set here, so it keeps
    /// the enum's zero value; the text and picture subclasses set it in their constructors.
    /// Placement defaults to diagonal, with all specific offsets and the rotation at zero.
    /// </summary>
    public class BaseWatermarkConfiguration : Interfaces.IWatermarkConfiguration, ICloneable
    {
        public BaseWatermarkConfiguration()
        {
            this.Id = 0;
            this.Enable = true;
            this.LocationType = Enums.WatermarkLocationTypes.Diagonal;
            this.Format = null;
            this.EnableSpecificFormatSettings = false;
            this.SpecificLocationAxisX = 0;
            this.SpecificLocationAxisY = 0;
            this.SpecificLocationRotation = 0;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public int Id { get; set; }
        public bool Enable { get; set; }
        public Enums.WatermarkTypes WatermarkType { get; set; }
        public Enums.WatermarkLocationTypes LocationType { get; set; }
        public bool EnableSpecificFormatSettings { get; set; }
        public PaperFormat Format { get; set; }
        public int SpecificLocationAxisX { get; set; }
        public int SpecificLocationAxisY { get; set; }
        public int SpecificLocationRotation { get; set; }
    }

    /// <summary>
    /// The list of watermark entries starts empty. It can hold both text and picture entries
    /// because both derive from the base type.
    /// </summary>
    public class WatermarkConfiguration : ICloneable
    {
        public WatermarkConfiguration()
        {
            this.WatermarkConfigurations = new List<BaseWatermarkConfiguration>();

            this.Formats = new List<PaperFormat>();
            // Formats is a new list filled with a copy of the entries from
            // ConfigurationUtils.GetPaperFormats. Adding or removing formats here leaves that
            // source unchanged, but the format objects themselves are shared.
            this.Formats.AddRange(ConfigurationUtils.GetPaperFormats.ToArray());
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public List<BaseWatermarkConfiguration> WatermarkConfigurations { get; set; }

        /// <summary>
        /// Only code in this assembly can replace the list, though any caller can still change its
        /// contents.
        /// </summary>
        public List<PaperFormat> Formats { get; internal set; }
    }

    /// <summary>
    /// A text watermark. Its setters are internal, so only code in this assembly can change it. The
    /// constructor's defaults are font size 12, alpha 128, no styling, and no font or color chosen.
    /// </summary>
    public class WatermarkTextConfiguration : BaseWatermarkConfiguration, ICloneable
    {
        public WatermarkTextConfiguration()
        {
            this.WatermarkType = Enums.WatermarkTypes.Text;
            this.Font = null;
            this.FntSize = new FontSize(12);
            this.Color = null;
            this.Alpha = 128;
            this.Bold = false;
            this.Italic = false;
            this.Underline = false;
            this.WatermarkTextSettings = new Namings();
            this.WatermarkText = string.Empty;
        }

        /// <summary>
        /// Hides the base Clone instead of overriding it. Either call ends in MemberwiseClone,
        /// which copies the runtime type, so both return a WatermarkTextConfiguration. FntSize and
        /// WatermarkTextSettings stay shared with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public FontItem Font { get; internal set; }
        public FontSize FntSize { get; internal set; }
        public ColorItem Color { get; internal set; }
        public int Alpha { get; internal set; }
        public bool Bold { get; internal set; }
        public bool Italic { get; internal set; }
        public bool Underline { get; internal set; }
        public Namings WatermarkTextSettings { get; internal set; }
        public string WatermarkText { get; internal set; }
    }

    /// <summary>
    /// A picture watermark. By default it reads a local file with an empty name and adjusts the
    /// picture vertically.
    /// </summary>
    public class WatermarkPictureConfiguration : BaseWatermarkConfiguration, ICloneable
    {
        public WatermarkPictureConfiguration()
        {
            this.WatermarkType = Enums.WatermarkTypes.Picture;
            this.FileLocation = Enums.FileLocations.Local;
            this.PictureFileName = string.Empty;
            this.AdjustPicture = Enums.AdjustPictureTypes.AdjustVertically;
        }

        /// <summary>
        /// Hides the base Clone in the same way as the text watermark. The result is still a
        /// shallow copy of the runtime type.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public Enums.FileLocations FileLocation { get; set; }
        public string PictureFileName { get; set; }
        public Enums.AdjustPictureTypes AdjustPicture { get; set; }
    }

    /// <summary>
    /// Class to collect the needed informaion for each Pre-, Process- or PostProcessing action inside
    /// the configuration.
    /// </summary>
    public class CustomProcessItem : ICloneable
    {
        /// <summary>
        /// Starts with both lists empty and ProcessType NA. CustomProcessSettingConfiguration
        /// replaces NA with the slot's phase when it builds its three items.
        /// </summary>
        public CustomProcessItem()
        {
            this.ProcessType = Enums.CustomProcessTypes.NA;
            this.CustomJobs = new List<TrainJobItem>();
            this.CustomApplications = new List<CustomApplicationConfiguration>();
        }

        /// <summary>
        /// Shallow copy: CustomJobs and CustomApplications are shared with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public Enums.CustomProcessTypes ProcessType { get; set; }
        /// <summary>
        /// fills the corresponding train publisher
        /// </summary>
        public List<TrainJobItem> CustomJobs { get; set; }
        /// <summary>
        /// fills the corresponding application
        /// </summary>
        public List<CustomApplicationConfiguration> CustomApplications { get; set; }
    }

    /// <summary>
    /// Class to collect the needed informaion for each Customer defined Pre-, Process- or PostProcessing actions
    /// in the tab CustomSettings in the configuration.
    /// </summary>
    public class CustomApplicationConfiguration : ICloneable
    {
        /// <summary>
        /// A new entry is enabled, has an empty path and empty parameters, and is set to run after
        /// the copy to the target folder.
        /// </summary>
        public CustomApplicationConfiguration()
        {
            this.Id = 0;
            this.Enable = true;
            this.ApplicationPath = string.Empty;
            this.Parameters = string.Empty;
            this.ProcessType = Enums.CustomProcessTypes.NA;
            this.CustomProcessEventType = Enums.CustomProcessEventTypes.AfterCopiedToTargetFolder;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public int Id { get; set; }
        public bool Enable { get; set; }
        public Enums.CustomProcessEventTypes CustomProcessEventType { get; set; }
        public Enums.CustomProcessTypes ProcessType { get; set; }
        public string ApplicationPath { get; set; }
        public string Parameters { get; set; }
        /// <summary>
        /// Lowercases the path before taking its extension. For example, "C:\Tools\Run.EXE" gives
        /// ".exe". A null, empty or whitespace path, or a path with no extension, gives "".
        /// </summary>
        public string ApplicationExtension
        {
            get
            {
                string resultValue = string.Empty;

                if (string.IsNullOrWhiteSpace(this.ApplicationPath) == false)
                {
                    resultValue = System.IO.Path.GetExtension(this.ApplicationPath.ToLower());
                }
                return resultValue;
            }
        }
    }

    /// <summary>
    /// Describes a property: the entity classes it applies to, its data type, and the underlying
    /// Vault property definition, which is null until assigned.
    /// </summary>
    public class PropertyItemSettingConfiguration : ICloneable
    {
        public PropertyItemSettingConfiguration()
        {
            this.ClassIds = new List<Enums.EntityClassIds>();
            this.DataType = Enums.PropertyTypes.NA;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public List<Enums.EntityClassIds> ClassIds { get; set; }
        public PropertyDefinition VdfProperty { get; set; }
        public Enums.PropertyTypes DataType { get; set; }

        /// <summary>
        /// Shows the property's display name, or an empty string when the definition is missing or
        /// its name is blank.
        /// </summary>
        public override string ToString()
        {
            string resultValue = string.Empty;
            if (this.VdfProperty != null
                && !string.IsNullOrWhiteSpace(this.VdfProperty.DisplayName))
            {
                resultValue = this.VdfProperty.DisplayName;
            }
            return resultValue;
        }
    }

    /// <summary>
    /// A date conversion format. NA is the unset value.
    /// </summary>
    public class DateFormatItemSettingConfiguration : ICloneable
    {
        public DateFormatItemSettingConfiguration()
        {
            this.ConversionDateFormat = Enums.DateFormats.NA;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public Enums.DateFormats ConversionDateFormat { get; set; }

        /// <summary>
        /// NA gives an empty string; any other value gives the description text of the enum member.
        /// </summary>
        public override string ToString()
        {
            if (this.ConversionDateFormat != Enums.DateFormats.NA)
            {
                return this.ConversionDateFormat.GetDescription();
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// The target DWG version defaults to am2018.
    /// </summary>
    public class AutoCadDwgDxfVersionConfiguration:ICloneable
    {
        public AutoCadDwgDxfVersionConfiguration()
        {
            this.TargetAutoCadDwgVersion = Enums.AutoCadDwgSupportVersions.am2018;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public Enums.AutoCadDwgSupportVersions TargetAutoCadDwgVersion { get; set; }
    }

    /// <summary>
    /// Options starts empty. DefaultOptionValue comes from the constructor argument, which itself
    /// defaults to "".
    /// </summary>
    public class InventorDwgDxfOptionConfiguration:ICloneable
    {
        public InventorDwgDxfOptionConfiguration(string defaultOptionValue = "")
        {
            this.Options = string.Empty;
            this.DefaultOptionValue = defaultOptionValue;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public string Options { get; set; }
        public string DefaultOptionValue { get; set; }
    }

    /// <summary>
    /// A lifecycle transition, stored as ids and display names. There is no constructor, so the
    /// strings start as null and the ids as zero.
    /// </summary>
    public class LifeCycleTransitionItem : ICloneable
    {
        public string LifeCycleDisplayName { get; set; }
        public long LifeCycleId { get; set; }
        public long TransitionId { get; set; }
        public long FromId { get; set; }
        public long ToId { get; set; }
        public string TransitionDisplayName { get; set; }

        /// <summary>
        /// A null or blank transition name becomes an empty string.
        /// </summary>
        public override string ToString()
        {
            string resultValue = string.Empty;
            if (!string.IsNullOrWhiteSpace(this.TransitionDisplayName))
            {
                resultValue = this.TransitionDisplayName;
            }
            return resultValue;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Sets how many levels of parent and child associations are followed for one entity class. The
    /// parameterless constructor leaves the class as NA and uses the same levels as the File case.
    /// </summary>
    public class EntityAssociationsLevelsConfig : ICloneable
    {
        public EntityAssociationsLevelsConfig()
        {
            this.EntitClassId = Enums.EntityClassIds.NA;
            this.PerentAssociationLevel = Enums.AssociationLevels.OneLevel;
            this.ChildAssociationLevel = Enums.AssociationLevels.AllLevels;
            this.OnlyNotPublisherAttachments = false;
        }

        /// <summary>
        /// When setDefaultValues is false, or the class id is neither File nor Item, the level
        /// properties keep their enum zero values and OnlyNotPublisherAttachments stays false.
        /// </summary>
        public EntityAssociationsLevelsConfig(Enums.EntityClassIds entitClassId, bool setDefaultValues = true)
        {
            this.EntitClassId = entitClassId;

            if (setDefaultValues == true)
            {
                this.SetDefaultevelsAssociationsConfigByEntityClassId(entitClassId);
            }
        }

        /// <summary>
        /// Example: Item gives NoAssociations upward and AllLevels downward, while File gives
        /// OneLevel upward and AllLevels downward. Any other class returns without changing
        /// anything.
        /// </summary>
        private void SetDefaultevelsAssociationsConfigByEntityClassId(Enums.EntityClassIds entityClassId)
        {
            switch (entityClassId)
            {
                case Enums.EntityClassIds.File:
                    this.PerentAssociationLevel = Enums.AssociationLevels.OneLevel;
                    this.ChildAssociationLevel = Enums.AssociationLevels.AllLevels;
                    this.OnlyNotPublisherAttachments = false;
                    break;
                case Enums.EntityClassIds.Item:
                    this.PerentAssociationLevel = Enums.AssociationLevels.NoAssociations;
                    this.ChildAssociationLevel = Enums.AssociationLevels.AllLevels;
                    this.OnlyNotPublisherAttachments = false;
                    break;
                default:
                    return;
            }
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Class property for vault entity class id like File, Item, ChangeOrder, etc.
        /// </summary>
        public Enums.EntityClassIds EntitClassId { get; set; }

        /// <summary>
        /// Class property for Parent AssociationLevel direction 
        /// </summary>
        public Enums.AssociationLevels PerentAssociationLevel { get; set; }

        /// <summary>
        /// Class property for child AssociationLevel direction 
        /// </summary>
        public Enums.AssociationLevels ChildAssociationLevel { get; set; }

        public bool OnlyNotPublisherAttachments { get; set; }
    }

    public class EntityParameter : ICloneable
    {
        public EntityParameter()
        {
            this.EntityClassId = Enums.EntityClassIds.NA;
        }

        public EntityParameter(Enums.EntityClassIds entityClassId)
        {
            this.EntityClassId = entityClassId;
        }

        /// <summary>
        /// Example text: "By source " + Extensions.ToVaultEntityClassId(EntityClassId) + " entity".
        /// </summary>
        public override string ToString()
        {
            return $"By source {Extensions.ToVaultEntityClassId(this.EntityClassId)} entity";
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Class property for vault entity class id like File, Item, ChangeOrder, etc.
        /// </summary>
        public Enums.EntityClassIds EntityClassId { get; set; }
    }

    /// <summary>
    /// A pair of texts, the old value and the new value that replaces it.
    /// </summary>
    public class ReplaceItem : ICloneable
    {
        /// <summary>
        /// A null or empty argument is stored as string.Empty. For example, ReplaceItem(null, "X")
        /// gives OldValue "" and NewValue "X", so neither value is null right after construction.
        /// </summary>
        public ReplaceItem(string oldValue = "", string newValue = "")
        {
            this.OldValue = string.Empty;
            this.NewValue = string.Empty;

            if (string.IsNullOrEmpty(oldValue) == false)
            {
                this.OldValue = oldValue;
            }

            if (string.IsNullOrEmpty(newValue) == false)
            {
                this.NewValue = newValue;
            }
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// /// this is the source value get by objItem.File.Properties.PropertyDefinition.SystemName
        /// </summary>
        internal string OldValue { get; set; }
        /// <summary>
        /// this is the value to change into.
        /// </summary>
        internal string NewValue { get; set; }
    }

    #endregion
}

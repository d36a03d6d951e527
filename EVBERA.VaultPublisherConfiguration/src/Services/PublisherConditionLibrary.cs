/*
 * Decides whether a Vault entity may be published under a publishing module configuration, and
 * collects the reasons for a refusal in ResultMessage. IsEntityPublishable dispatches on the
 * entity class. A file or item must first match a checked category and then meet every checked
 * property condition that applies to it. Each condition fetches the entity's property instance
 * through VPCCore.VaultPropertiesServices, then picks a string, number, date, boolean or list
 * comparer from the property's data type and matches the condition name against the enum member
 * names, ignoring case. Visualization files are judged separately, from the source file's
 * extension and the visualization config flags. Errors are rethrown as new exceptions whose text
 * adds the class and method names to the inner message.
 */
using EVBERA.FilePathBuilder.CommonClasses;
using Autodesk.Connectivity.WebServices;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;

using EntityClassIds = EVBERA.VaultPublisherConfiguration.Enums.EntityClassIds;
using StringPropertyConditions = EVBERA.VaultPublisherConfiguration.Enums.StringPropertyConditions;
using NumberPropertyConditions = EVBERA.VaultPublisherConfiguration.Enums.NumberPropertyConditions;
using DatePropertyConditions = EVBERA.VaultPublisherConfiguration.Enums.DatePropertyConditions;
using BooleanPropertyConditions = EVBERA.VaultPublisherConfiguration.Enums.BooleanPropertyConditions;
using ListPropertyConditions = EVBERA.VaultPublisherConfiguration.Enums.ListPropertyConditions;
using PropertyTypes = EVBERA.VaultPublisherConfiguration.Enums.PropertyTypes;
using System.Diagnostics;
using System.Reflection;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    public class PublisherConditionLibrary : BaseService
    {
        //::::::::::::::::::::::::::::::::
        // Support Properties

        /// <summary>
        /// Collection of text values representing boolean TRUE value
        /// </summary>
        private List<string> TrueBoolValues { get; } = new List<string>(new string[] { "1", "TRUE", "ANO", "YES" });
        /// <summary>
        /// Collection of text values representing boolean FALSE value
        /// </summary>
        private List<string> FalseBoolValues { get; } = new List<string>(new string[] { "0", "FALSE", "NE", "NO" });

        // Support Properties
        //::::::::::::::::::::::::::::::::

        public PublisherConditionLibrary(PublisherConfigurationCore vpcCore)
            : base(vpcCore)
        {
            // ResultMessage starts empty so that the first appended refusal reason is not preceded
            // by null text.
            ResultMessage = String.Empty;
        }

        /// <summary>
        /// Returns boolean value whether current entity can be published
        /// </summary>
        /// <param name="entityItem">Current entity item</param>
        /// <param name="pmc">Publishing Module Configuration</param>
        /// <returns>Entity can or can not be published</returns>
        public bool IsEntityPublishable(EntityItem entityItem,
            PublishingModuleConfiguration pmc)
        {
            // The message is reset only here. Calling the per-class methods directly keeps
            // appending to whatever earlier checks left behind.
            ResultMessage = String.Empty;
            try
            {
                // A null entityItem makes the switch value null, which matches no case, so it
                // falls through to the final return true.
                switch (entityItem?.EntityClassId)
                {
                    // These classes have no publishing rules and are accepted as they are by the
                    // return true after the switch.
                    case EntityClassIds.NA:
                    case EntityClassIds.Link:
                    case EntityClassIds.Exported:
                    case EntityClassIds.ExportedSheet:
                    case EntityClassIds.Romp:
                        break;
                    case EntityClassIds.File:
                        return IsFileEntityPublishableByConfig(pmc, entityItem.VdfEntity);
                    case EntityClassIds.Item:
                        return IsItemEntityPublishableByConfig(pmc, entityItem.VdfEntity);
                    case EntityClassIds.Folder:
                        return IsFolderEntityPublishableByConfig(pmc, entityItem.VdfEntity);
                    case EntityClassIds.ChangeOrder:
                        return IsChangeOrderEntityPublishableByConfig(pmc, entityItem.VdfEntity);
                    case EntityClassIds.CustomEntity:
                        return IsCustomEntityPublishableByConfig(pmc, entityItem.VdfEntity);
                };
                // Reached for the rule-less classes above, for a null entity, and for any class id
                // the switch does not list.
                return true;
            }
            catch (Exception ex)
            {
                // The new exception carries only the message text, and the same text stays
                // readable in ResultMessage after the throw.
                ResultMessage = ex.Message;
                throw new Exception(ResultMessage);
            }
        }

        /// <summary>
        /// Return boolean value whether the visualization file is publishable based by config
        /// </summary>
        /// <param name="sourceFileEntity">Source file that has Visualization file in the visualization file name property</param>
        /// <param name="visualizationFileEntity">Visualization file based on the source file</param>
        /// <param name="config">Publishing module configuration</param>
        /// <returns>True if the visualization file is publishable. Otherwise returns False.</returns>
        public bool IsVisualizationPublishableByConfig(EntityItem sourceFileEntity, EntityItem visualizationFileEntity, PublishingModuleConfiguration config)
        {
            // Stays false when the config is missing, is not a visualization config, has no source
            // entity, or the visualization file's inner extension is not one of the four handled
            // groups.
            bool result = false;
            //visualization
            if (config?.BaseSpecificConfig != null && config.BaseSpecificConfig is VisualizationSpecificConfiguration)
            {
                var visualizationConfig = config.BaseSpecificConfig as VisualizationSpecificConfiguration;
                if (visualizationConfig == null || sourceFileEntity == null)
                {
                    return result;
                }
                // With a source file but no visualization file there is nothing to filter, so the
                // method answers true before any extension check.
                if (visualizationFileEntity == null)
                {
                    result = true;
                    return result;
                }
                // Takes the extension that sits in front of the last one. For "Bracket.ipt.dwf",
                // GetFileNameWithoutExtension gives "Bracket.ipt" and GetExtension then gives
                // ".ipt". A name with a single extension yields an empty string, which matches no
                // case.
                string innerExtension = System.IO.Path.GetExtension(System.IO.Path.GetFileNameWithoutExtension(visualizationFileEntity.Name));
                // The as cast gives null when the source entity is not a FileIteration. That null
                // is only read in the "only system DWF" branch of IsVisualizationPublishable.
                var fileIteration = sourceFileEntity.VdfEntity as FileIteration;
                // If the file service does not recognise the entity as a visualization file, no
                // case is evaluated and the result stays false.
                if (VPCCore.FileServices.IsVisualizationFile(visualizationFileEntity.VdfEntity))
                {
                    // The extension is lower-cased so ".IAM" and ".iam" select the same assembly
                    // flags. Drawings cover both ".idw" and ".dwg".
                    switch (innerExtension.ToLower())
                    {
                        case ".iam":
                            result = IsVisualizationPublishable(fileIteration,
                                visualizationConfig.EnablePublishAssembliesDwf,
                                visualizationConfig.EnableOnlySystemDwfAssemblies);
                            break;
                        case ".ipt":
                            result = IsVisualizationPublishable(fileIteration,
                                visualizationConfig.EnablePublishPartsDwf,
                                visualizationConfig.EnableOnlySystemDwfParts);
                            break;
                        case ".idw":
                        case ".dwg":
                            result = IsVisualizationPublishable(fileIteration,
                                visualizationConfig.EnablePublishDrawingsDwf,
                                visualizationConfig.EnableOnlySystemDwfDrawings);
                            break;
                        case ".ipn":
                            result = IsVisualizationPublishable(fileIteration,
                                visualizationConfig.EnablePublishPresentationsDwf,
                                visualizationConfig.EnableOnlySystemDwfPresentations);
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns boolean value whether source file of fileIteration instance is publishing
        /// </summary>
        /// <param name="sourceFileIteration"></param>
        /// <param name="enablePublishDwf"></param>
        /// <param name="enableOnlySystemDwf"></param>
        /// <returns>Source *file of visualization file can or cannot be published</returns>
        private bool IsVisualizationPublishable(FileIteration sourceFileIteration, bool enablePublishDwf, bool enableOnlySystemDwf)
        {
            bool result = false;
            // Truth table: with publishing disabled the answer is false. With publishing enabled
            // and "only system" off it is true. With both on it is true only when the source's
            // design visualization attachment status is Current.
            if (enablePublishDwf && !enableOnlySystemDwf)
            {
                result = true;
            }
            else if (enablePublishDwf && enableOnlySystemDwf &&
                sourceFileIteration.DesignVisualizationAttachmentStatus == DesignVisualizationAttachmentStatus.Current)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Return boolean value is whether file is publishable by config
        /// </summary>
        /// <param name="pmc">Configuration for publishing process</param>
        /// <param name="vdfEntity">Vault file entity</param>
        /// <returns>Returns TRUE if file is publishable</returns>
        public bool IsFileEntityPublishableByConfig(PublishingModuleConfiguration pmc, IEntity vdfEntity)
        {
            bool result = false;
            try
            {
                // Throws before any category or condition work if the config, its condition list
                // or its category list is missing, or if no category is set.
                CheckPublishConfiguration(pmc);

                // The as cast gives null for a non-file entity. The category check then fails on
                // fileEntity.Category and its exception is wrapped here.
                FileIteration fileEntity = vdfEntity as FileIteration;
                // The category test runs first. The condition test runs only for files whose
                // category passed, so a category refusal adds only the category message to
                // ResultMessage.
                if (IsFileEntityPublishableByCategory(pmc.CategoryRulesSettings, fileEntity))
                {
                    if (IsFileEntityPublishableByConditions(pmc.ConditionRulesSettings, fileEntity))
                    {
                        result = true;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                // The resource format receives four arguments: class name, method name, entity
                // name and inner message.
                throw new Exception(String.Format(Properties.Resources.FileCanNotBePublished,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, vdfEntity.EntityName, ex.Message));
            }
        }

        private bool IsFileEntityPublishableByCategory(List<CategoryItemSettingConfiguration> categoryRulesSettings, FileIteration fileEntity)
        {
            bool result = false;
            try
            {
                // The loop does not stop at the first hit. Any setting assigned to File whose
                // category ID equals the file's category ID turns the result true, and later
                // settings cannot turn it back.
                foreach (CategoryItemSettingConfiguration cic in categoryRulesSettings)
                {
                    if (cic.Assignment == EntityClassIds.File)
                    {
                        if (cic.Category.ID.Equals(fileEntity.Category.ID))
                        {
                            result = true;
                        }
                    }
                }
                // A list that contains only item-assigned categories also ends here, because
                // CheckPublishConfiguration only demands that the list is non-empty.
                if (!result)
                {
                    string msg = Properties.Resources.FileHasNotAccordedAnyFileCtegoryCheckedInConditionConfiguration;
                    VPCCore.VPLogger.Log(msg, TraceLevel.Verbose);
                    // Messages are concatenated with no separator, so several refusals read as one
                    // run-on string.
                    ResultMessage += msg;
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Properties.Resources.IdentifyingFilePublishableCategoryErrorForEntity,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, fileEntity.EntityName, ex.Message));
            }


        }

        private bool IsFileEntityPublishableByConditions(List<ConditionItemSettingConfiguration> conditionRulesSettings, FileIteration fileEntity)
        {
            bool result = false;

            try
            {
                // Unchecked conditions are ignored entirely. If none are checked, the file passes
                // without any property being read.
                var checkedConditions = conditionRulesSettings.Where(c => c.Checked).ToList();
                if (!checkedConditions.Any())
                {
                    return true;
                }
                // Every checked condition whose EntityClassId is File must hold. The first one
                // that fails logs its property, appends the message and returns false, so later
                // conditions are not evaluated.
                foreach (ConditionItemSettingConfiguration ci in checkedConditions)
                {
                    // Files filter on the condition's EntityClassId, while items test whether the
                    // property's ClassIds contain Item. Checked conditions of other classes are
                    // skipped here.
                    if (ci.EntityClassId == EntityClassIds.File)
                    {
                        if (!IsVdfEntityConfirmCondition(fileEntity, ci, EntityClassIds.File))
                        {
                            string msg = $"File has not conveniented condition for property '{ci.PropItem}' in condition configuration.";
                            VPCCore.VPLogger.Log(msg, TraceLevel.Verbose);
                            ResultMessage += msg;
                            return result;
                        }
                    }
                }
                
                // Reached when every applicable condition held, including the case where checked
                // conditions exist but none of them targets files.
                result = true;

                return result;

            }
            catch (Exception ex)
            {
                throw new Exception($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}: Identifying FILE publishable conditions error for entity '{fileEntity.EntityName}'.\r\n{ex.Message}");
            }
        }

        /// <summary>
        /// Return boolean value is whether item is publishable by config
        /// </summary>
        /// <param name="pmc">Configuration for publishing process</param>
        /// <param name="vdfEntity">Vault item entity</param>
        /// <returns>Returns TRUE if item is publishable</returns>
        public bool IsItemEntityPublishableByConfig(PublishingModuleConfiguration pmc, IEntity vdfEntity)
        {
            bool result = false;
            try
            {
                CheckPublishConfiguration(pmc);

                // Same flow as the file path: configuration check, then category, then conditions.
                // A non-item entity gives null here and fails inside the category check.
                ItemRevision itemEntity = vdfEntity as ItemRevision;
                if (IsItemEntityPublishableByCategory(pmc.CategoryRulesSettings, itemEntity))
                {
                    if (IsItemEntityPublishableByConditions(pmc.ConditionRulesSettings, itemEntity))
                    {
                        result = true;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                throw new Exception($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}: Item '{vdfEntity.EntityName}' can not be published.\r\n{ex.Message}");
            }
        }

        private bool IsItemEntityPublishableByCategory(List<CategoryItemSettingConfiguration> categoryRulesSettings, ItemRevision itemEntity)
        {
            bool result = false;
            try
            {
                // Same rule as for files, but only settings assigned to Item are compared, using
                // the item revision's category ID.
                foreach (CategoryItemSettingConfiguration cic in categoryRulesSettings)
                {
                    if (cic.Assignment == EntityClassIds.Item)
                    {
                        if (cic.Category.ID.Equals(itemEntity.Category.ID))
                        {
                            result = true;
                        }
                    }
                }
                if (!result)
                {
                    string msg = "Item has not accorded any item category checked in condition configuration.";
                    VPCCore.VPLogger.Log(msg, TraceLevel.Verbose);
                    ResultMessage += msg;
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}: Identifying ITEM publishable category error for entity '{itemEntity.EntityName}'.\r\n{ex.Message}");
            }
        }

        private bool IsItemEntityPublishableByConditions(List<ConditionItemSettingConfiguration> conditionRulesSettings, ItemRevision itemEntity)
        {
            bool result = false;

            try
            {
                // As for files, an empty set of checked conditions means the item passes.
                var checkedConditions = conditionRulesSettings.Where(c => c.Checked).ToList();
                if (!checkedConditions.Any())
                {
                    return true;
                }

                foreach (ConditionItemSettingConfiguration ci in checkedConditions)
                {         
                    // The filter uses the property's ClassIds list, so one condition can apply to
                    // files and items alike as long as Item is among its classes.
                    if (ci.PropItem.ClassIds.Contains(EntityClassIds.Item))
                    {
                        if (!IsVdfEntityConfirmCondition(itemEntity, ci, EntityClassIds.Item))
                        {
                            // The property item is passed straight into the format, so its
                            // ToString text becomes the property name in the message.
                            string msg = String.Format(Properties.Resources.ItemHasNotConvenientConditionForPropertyInConditionConfiguration, ci.PropItem);
                            VPCCore.VPLogger.Log(msg, TraceLevel.Verbose);
                            ResultMessage += msg;
                            return result;
                        }
                    }
                }
                result = true;

                return result;

            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Properties.Resources.IdentifyingItemPublishableConditionsErrorForEntity,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, itemEntity.EntityName, ex.Message));
            }
        }

        private bool IsFolderEntityPublishableByConfig(PublishingModuleConfiguration pmc, IEntity vdfEntity)
        {
            throw new NotImplementedException(String.Format(Properties.Resources.PublishingForEntityIsNotImplemented,
                EntityClassIds.Folder.GetDescription()));
        }

        private bool IsChangeOrderEntityPublishableByConfig(PublishingModuleConfiguration pmc, IEntity vdfEntity)
        {
            throw new NotImplementedException(String.Format(Properties.Resources.PublishingForEntityIsNotImplemented,
                EntityClassIds.ChangeOrder.GetDescription()));
        }

        private bool IsCustomEntityPublishableByConfig(PublishingModuleConfiguration pmc, IEntity vdfEntity)
        {
            throw new NotImplementedException(String.Format(Properties.Resources.PublishingForEntityIsNotImplemented,
                EntityClassIds.CustomEntity.GetDescription()));
        }

        /// <summary>
        /// Returns boolean value whether current VDF entity confirm the condition
        /// </summary>
        /// <param name="vdfEntity">Vault entity</param>
        /// <param name="ci">Condition</param>
        /// <param name="entityClassId">Entity class Id</param>
        /// <returns>Current vault entity confirm or not the condition</returns>
        private bool IsVdfEntityConfirmCondition(IEntity vdfEntity, ConditionItemSettingConfiguration ci, EntityClassIds entityClassId)
        {
            var result = false;

            try
            {
                // A condition without a property item or Vault property definition is never
                // evaluated and counts as not met, so the entity is refused.
                if (ci?.PropItem?.VdfProperty != null)
                {
                    // The entity class is passed on so the property service can read the property
                    // for that kind of entity.
                    PropInst propInst = VPCCore.VaultPropertiesServices.GetPropInstByPropId(entityClassId, vdfEntity, ci.PropItem.VdfProperty);
                    // A missing property instance refuses the entity for every data type except
                    // List. The string, number, date and boolean comparers read propInst.Val
                    // directly, so this check keeps a null instance from reaching them.
                    if (NepodporujeNullHodnotu(ci, propInst))
                    {
                        // The entity's class description is added to the message so the reader can
                        // see which kind of entity lacks the property.
                        ResultMessage += String.Format(Properties.Resources.PropertyIsNotAvailableOn, ci.PropItem, entityClassId.GetDescription());
                        return result;
                    }
                    // For a List property this call can still receive a null propInst, which
                    // IsListConditionEqualPropInst handles itself.
                    result = ConditionEqualPropInst(ci, propInst);
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Properties.Resources.ErrorDuringDeterminingVaultEntityMeetsThePublishingCondition,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, vdfEntity.EntityName, ex.Message));
            }
        }

        private bool NepodporujeNullHodnotu(ConditionItemSettingConfiguration ci, PropInst propInst)
        {
            // Returns true, meaning "refuse", only when the instance is null and the property is
            // not a List.
            if (propInst == null)
            {
                if (ci.PropItem.DataType == PropertyTypes.List)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns boolean value whether value of condition item is same as property VALUE of propInst
        /// </summary>
        /// <param name="ci">Condition item</param>
        /// <param name="propInst">Vault property</param>
        /// <returns>Condition is equal as vault property VALUE</returns>
        private bool ConditionEqualPropInst(ConditionItemSettingConfiguration ci, PropInst propInst)
        {
            var result = false;

            // The data type comes from the condition's property item, not from the runtime type of
            // propInst.Val.
            switch (ci.PropItem.DataType)
            {
                case PropertyTypes.String:
                    result = IsStringConditionEqualPropInst(ci, propInst);
                    break;
                case PropertyTypes.Number:
                    result = IsNumberConditionEqualPropInst(ci, propInst);
                    break;
                case PropertyTypes.Date:
                    result = IsDateConditionEqualPropInst(ci, propInst);
                    break;
                case PropertyTypes.Boolean:
                    result = IsBoolConditionEqualPropInst(ci, propInst);
                    break;
                case PropertyTypes.List:
                    result = IsListConditionEqualPropInst(ci, propInst);
                    break;
                // NA and any unlisted type leave the result false, so such a condition always
                // fails.
                case PropertyTypes.NA:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns boolean value whether value of condition item is same as property VALUE of propInst of type string
        /// </summary>
        /// <param name="ci">Condition item</param>
        /// <param name="propInst">Vault property</param>
        /// <returns>Condition is equal as vault property VALUE</returns>
        private bool IsStringConditionEqualPropInst(ConditionItemSettingConfiguration ci, PropInst propInst)
        {
            var result = false;
            try
            {
                // Condition names are compared as strings against enum member names, ignoring
                // case. A name that matches no branch leaves the result false.
                var ciValue = ci.Condition;
                // Both sides are upper-cased, which makes every text test case-insensitive. For
                // example, a vault value "Bracket-01" under StarsWith "br" compares "BRACKET-01"
                // with "BR" and passes.
                var conditionValue = ci.Value.ToUpper();
                var vaultValue = String.Empty;
                // A null value becomes the empty string, so IsEmpty passes, Contains fails for any
                // non-empty search text, and DoesNotContain passes.
                if (propInst.Val != null)
                {
                    vaultValue = propInst.Val.ToString().ToUpper();
                }
                // An empty condition value is contained in, starts and ends every string.
                // Contains, StarsWith and EndWith then always pass, and their negations always
                // fail.
                if (ciValue.Equals(StringPropertyConditions.Contains.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (vaultValue.Contains(conditionValue))
                    {
                        result = true;
                    }
                }
                else if (ciValue.Equals(StringPropertyConditions.DoesNotContain.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (!vaultValue.Contains(conditionValue))
                    {
                        result = true;
                    }
                }
                else if (ciValue.Equals(StringPropertyConditions.StarsWith.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (vaultValue.StartsWith(conditionValue))
                    {
                        result = true;
                    }
                }
                else if (ciValue.Equals(StringPropertyConditions.DoesNotStartWith.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (!vaultValue.StartsWith(conditionValue))
                    {
                        result = true;
                    }
                }
                else if (ciValue.Equals(StringPropertyConditions.EndWith.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (vaultValue.EndsWith(conditionValue))
                    {
                        result = true;
                    }
                }
                else if (ciValue.Equals(StringPropertyConditions.DoesNotEndWith.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (!vaultValue.EndsWith(conditionValue))
                    {
                        result = true;
                    }
                }
                else if (ciValue.Equals(StringPropertyConditions.IsEmpty.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    // Whitespace counts as empty, so a value of "   " satisfies IsEmpty. For this
                    // test and IsNotEmpty, ci.Value does not matter, but it is still upper-cased
                    // above and must not be null.
                    if (String.IsNullOrWhiteSpace(vaultValue))
                    {
                        result = true;
                    }
                }
                else if (ciValue.Equals(StringPropertyConditions.IsNotEmpty.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (!String.IsNullOrWhiteSpace(vaultValue))
                    {
                        result = true;
                    }
                }
                else if (ciValue.Equals(StringPropertyConditions.Is.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    // Equality is exact on the upper-cased strings, so leading or trailing spaces
                    // make Is fail.
                    if (vaultValue.Equals(conditionValue))
                    {
                        result = true;
                    }
                }
                else if (ciValue.Equals(StringPropertyConditions.IsNot.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (!vaultValue.Equals(conditionValue))
                    {
                        result = true;
                    }
                }
                
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Properties.Resources.ErrorWhileEvaluatingAStringCondition,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Returns boolean value whether value of condition item is same as property VALUE of propInst of type number
        /// </summary>
        /// <param name="ci">Condition item</param>
        /// <param name="propInst">Vault property</param>
        /// <returns>Condition is equal as vault property VALUE</returns>
        private bool IsNumberConditionEqualPropInst(ConditionItemSettingConfiguration ci, PropInst propInst)
        {
            var result = false;
            try
            {
                var ciValue = ci.Condition;
                // Both numbers are parsed before the condition name is checked. An unparseable
                // vault or condition value therefore throws even when the condition name matches
                // no branch.
                var vaultValue = GetVaultPropertyNumberValue(ci, propInst);
                var conditionValue = GetConditionNumberValue(ci);
                // Is and IsNot compare the doubles exactly. For example, 0.1 + 0.2 stored as a
                // computed value would not equal a condition value of 0.3.
                if (ciValue.Equals(NumberPropertyConditions.Is.ToString(), StringComparison.OrdinalIgnoreCase))
                {

                    if (vaultValue.Equals(conditionValue))
                    {
                        result = true;
                    }
                }
                else if (ciValue.Equals(NumberPropertyConditions.IsNot.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (!vaultValue.Equals(conditionValue))
                    {
                        result = true;
                    }
                }
                // These blocks are plain ifs rather than else-ifs, but the condition string can
                // equal at most one member name, so at most one block sets the result.
                if (ciValue.Equals(NumberPropertyConditions.GreaterThan.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (vaultValue > conditionValue)
                    {
                        result = true;
                    }
                }
                if (ciValue.Equals(NumberPropertyConditions.LessThan.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (vaultValue < conditionValue)
                    {
                        result = true;
                    }
                }
                if (ciValue.Equals(NumberPropertyConditions.GreaterThanOrEqual.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (vaultValue >= conditionValue)
                    {
                        result = true;
                    }
                }
                if (ciValue.Equals(NumberPropertyConditions.LessThanOrEqual.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (vaultValue <= conditionValue)
                    {
                        result = true;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Properties.Resources.ErrorWhileEvaluatingANumberingCondition,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Returns boolean value whether value of condition item is same as property VALUE of propInst of type date
        /// </summary>
        /// <param name="ci">Condition item</param>
        /// <param name="propInst">Vault property</param>
        /// <returns>Condition is equal as vault property VALUE</returns>
        private bool IsDateConditionEqualPropInst(ConditionItemSettingConfiguration ci, PropInst propInst)
        {
            var result = false;
            try
            {
                // Both dates are parsed before the name check, so an unparseable date throws
                // whatever the condition name is.
                var conditionIsVal = ci.Condition;
                var conditionDateVal = GetConditionDateTimeValue(ci);
                var vaultDateVal = GetVaultPropertyDateTimeValue(ci, propInst);
                // DateTime comparisons include the time of day, so Is succeeds only when both
                // values parse to the same instant down to the tick.
                if (conditionIsVal.Equals(DatePropertyConditions.Is.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (vaultDateVal.Equals(conditionDateVal))
                    {
                        result = true;
                    }
                }
                else if (conditionIsVal.Equals(DatePropertyConditions.IsNot.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (!vaultDateVal.Equals(conditionDateVal))
                    {
                        result = true;
                    }
                }
                else if (conditionIsVal.Equals(DatePropertyConditions.GreaterThan.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (vaultDateVal > conditionDateVal)
                    {
                        result = true;
                    }
                }
                else if (conditionIsVal.Equals(DatePropertyConditions.LessThan.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (vaultDateVal < conditionDateVal)
                    {
                        result = true;
                    }
                }
                else if (conditionIsVal.Equals(DatePropertyConditions.GreaterThanOrEqual.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (vaultDateVal >= conditionDateVal)
                    {
                        result = true;
                    }
                }
                else if (conditionIsVal.Equals(DatePropertyConditions.LessThanOrEqual.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (vaultDateVal <= conditionDateVal)
                    {
                        result = true;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Properties.Resources.ErrorWhileEvaluatingADateCondition,
                  GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Returns boolean value whether value of condition item is same as property VALUE of propInst of type bool
        /// </summary>
        /// <param name="ci">Condition item</param>
        /// <param name="propInst">Vault property</param>
        /// <returns>Condition is equal as vault property VALUE</returns>
        private bool IsBoolConditionEqualPropInst(ConditionItemSettingConfiguration ci, PropInst propInst)
        {
            var result = false;
            try
            {
                // bool.Parse accepts "true" or "false" in any case, with surrounding whitespace.
                // Any other text, such as "1" or "YES", throws and is rethrown with the
                // bool-condition message, even though those tokens are accepted on the vault side.
                bool conditionValue = bool.Parse(ci.Value);
                var vaultValue = String.Empty;
                if (propInst.Val != null)
                {
                    // A bool value prints as "True", which becomes "TRUE" and matches the true
                    // list. A null value stays empty and matches neither list.
                    vaultValue = propInst.Val.ToString().ToUpper();
                }


                // Only the Is condition is evaluated. Any other condition name leaves the result
                // false.
                if (ci.Condition.Equals(BooleanPropertyConditions.Is.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    // Example: condition value "false" with a vault value of "no" gives "NO",
                    // which is in FalseBoolValues, so the result is true.
                    if (conditionValue == true && TrueBoolValues.Contains(vaultValue))
                    {
                        result = true;
                    }
                    else if (conditionValue == false && FalseBoolValues.Contains(vaultValue))
                    {
                        result = true;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Properties.Resources.ErrorWhileEvaluatingABoolCondition,
                   GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Returns boolean value whether value of condition item is same as property VALUE of propInst of type list
        /// </summary>
        /// <param name="ci">Condition item</param>
        /// <param name="propInst">Vault property</param>
        /// <returns>Condition is equal as vault property VALUE</returns>
        private bool IsListConditionEqualPropInst(ConditionItemSettingConfiguration ci, PropInst propInst)
        {
            var result = false;
            try
            {
                var ciValue = ci.Condition;
                var conditionValue = ci.Value;
                var vaultValue = String.Empty;
                // A null propInst arrives here only for List properties, because
                // IsVdfEntityConfirmCondition lets that case through.
                if (propInst == null)
                {
                    // With no property instance, only "Is" with the null-or-empty keyword passes.
                    // IsNot, even with the keyword, stays false.
                    if (ciValue.Equals(ListPropertyConditions.Is.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        if (conditionValue.Equals(PublishersKeyWords.NullOrEmptyConditionValue, StringComparison.OrdinalIgnoreCase))  // AllertTextBox Null in ConfigGridWindow is translate as [Null or Empty] text
                        {
                            result = true;
                        }
                    }
                }
                else
                {
                    // The upper-casing here does not matter for the later tests, because every
                    // comparison below ignores case.
                    if (propInst.Val != null)
                    {
                        vaultValue = propInst.Val.ToString().ToUpper();
                    }
                    if (ciValue.Equals(ListPropertyConditions.Is.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        // The keyword is matched ignoring case. Is with the keyword passes for a
                        // null or empty value, while a value of only spaces does not count as
                        // empty here.
                        if (conditionValue.Equals(PublishersKeyWords.NullOrEmptyConditionValue, StringComparison.OrdinalIgnoreCase))
                        {
                            result = String.IsNullOrEmpty(vaultValue);
                        }
                        else if (vaultValue.Equals(conditionValue, StringComparison.OrdinalIgnoreCase))
                        {
                            result = true;
                        }
                    }
                    else if (ciValue.Equals(ListPropertyConditions.IsNot.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        // IsNot with the keyword is the opposite of the Is test above. Any other
                        // IsNot value passes when the texts differ, ignoring case.
                        if (conditionValue.Equals(PublishersKeyWords.NullOrEmptyConditionValue, StringComparison.OrdinalIgnoreCase))
                        {
                            result = !String.IsNullOrEmpty(vaultValue);
                        }
                        else if (!vaultValue.Equals(conditionValue, StringComparison.OrdinalIgnoreCase))
                        {
                            result = true;
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Properties.Resources.ErrorWhileEvaluatingAListPropertyCondition,
                   GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Returns double value from VALUE of propInst
        /// </summary>
        /// <param name="ci">Condition item</param>
        /// <param name="propInst">Vault property</param>
        /// <returns>Double value of vault property VALUE</returns>
        private double GetVaultPropertyNumberValue(ConditionItemSettingConfiguration ci, PropInst propInst)
        {
            // A null value becomes an empty string, which TryParse rejects, so a missing number
            // raises ArgumentException rather than being read as zero.
            var result = String.Empty;
            if (propInst.Val != null)
            {
                // A comma is turned into a decimal point before the culture-invariant parse. For
                // example, "2,5" becomes "2.5", which parses to 2.5.
                result = propInst.Val.ToString().Replace(',', '.');
            }
            // NumberStyles.Any also accepts signs, surrounding whitespace, currency symbols and
            // exponents, such as "1e3", which parses to 1000.
            if (!Double.TryParse(result, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out double number))
            {
                throw new ArgumentException(String.Format(Properties.Resources.IsNotCorrectNumberFormatInPropertyInVault,
                    ci.PropItem));
            }
            return number;
        }

        /// <summary>
        /// Returns double value from VALUE of ConditionalItem ci
        /// </summary>
        /// <param name="ci">Condition item</param>
        /// <returns>double value of condition item VALUE</returns>
        private double GetConditionNumberValue(ConditionItemSettingConfiguration ci)
        {
            // Uses the same comma-to-point rule as the vault value, so the condition text "2,5"
            // parses to 2.5. A null ci.Value throws NullReferenceException, which the calling
            // comparer wraps.
            if (!Double.TryParse(ci.Value.Replace(',', '.'), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out double result))
            {
                throw new ArgumentException(String.Format(Properties.Resources.IsNotCorrectNumberFormatForValueandpropertyInConditionConfiguration,
                    ci.Value, ci.PropItem));
            }
            return result;
        }

        /// <summary>
        /// Returns DateTime value from VALUE of ConditionalItem ci
        /// </summary>
        /// <param name="ci">Condition item</param>
        /// <returns>DateTime value of condition item VALUE</returns>
        private DateTime GetConditionDateTimeValue(ConditionItemSettingConfiguration ci)
        {
            // DateTime.TryParse uses the current thread culture, so the same condition text can
            // parse to different dates, or fail, on machines with different regional settings.
            if (!DateTime.TryParse(ci.Value, out DateTime dtVal))
            {
                throw new ArgumentException(String.Format(Properties.Resources.IsNotCorrectDateTimeFormatForValueAndPropertyInConditionConfiguration,
                    ci.Value, ci.PropItem));
            }
            return dtVal;
        }

        /// <summary>
        /// Returns DateTime value from VALUE of propInst
        /// </summary>
        /// <param name="ci">Condition item</param>
        /// <param name="propInst">Vault property</param>
        /// <returns>DateTime value of vault property VALUE</returns>
        private DateTime GetVaultPropertyDateTimeValue(ConditionItemSettingConfiguration ci, PropInst propInst)
        {
            var result = String.Empty;
            if (propInst.Val != null)
            {
                // Upper-casing leaves digits and separators unchanged. A null value becomes empty,
                // and an empty string fails to parse, which throws instead of comparing.
                result = propInst.Val.ToString().ToUpper();
            }
            // Parsed with the current culture, the same as the condition value, so both sides are
            // read under one set of regional rules.
            if (!DateTime.TryParse(result, out DateTime dtVal))
            {
                throw new ArgumentException(String.Format(Properties.Resources.IsNotCorrectDateTimeFormatInPropertyInVault,
                    ci.PropItem));
            }
            return dtVal;
        }

        /// <summary>
        /// Controls whether publish configuration has all information
        /// </summary>
        /// <param name="pmc">Publish configuration</param>
        private void CheckPublishConfiguration(PublishingModuleConfiguration pmc)
        {
            // The null check must come first because every later check reads a member of pmc.
            if (pmc == null)
            {
                throw new Exception(String.Format(Properties.Resources.IsNotAvailableAnyPublishingConfiguration));
            }
            // An empty condition list is allowed and means "no conditions". Only null is rejected.
            if (pmc.ConditionRulesSettings == null)
            {
                throw new Exception(String.Format(Properties.Resources.IsNotAvailableAnyPublishingConditionInConfiguration,
                    pmc.DisplayName));
            }
            if (pmc.CategoryRulesSettings == null)
            {
                throw new Exception(String.Format(Properties.Resources.IsNotAvailableAnyCategoriesInPublishingConditionInConfiguration,
                    pmc.DisplayName));
            }
            // An empty category list is rejected because the category tests would refuse every
            // file and item anyway.
            if (pmc.CategoryRulesSettings.Any() == false)
            {
                throw new Exception(String.Format(Properties.Resources.NoCategoriesSelectedInTheConfiguration,
                    pmc.DisplayName));
            }
        }
        /// <summary>
        /// Holds the concatenated refusal reasons from the latest run. It is reset by the
        /// constructor and IsEntityPublishable, and written only inside this class.
        /// </summary>
        public string ResultMessage { get; private set; }

        internal bool IsEntityPublishableBySheetCondition(PublishingModuleConfiguration pmc)
        {
            // Returns true if any file-name setting uses the ByInventorDrawingSheet naming type.
            // It does no null checks, so a null config, file-name settings object or list throws
            // NullReferenceException to the caller.
            return pmc.PublishingFileNameSettings.Name.Exists((ni) =>
                {
                    return ni.NamingType == Enums.NamingTypes.ByInventorDrawingSheet;
                });
        }
    }
}

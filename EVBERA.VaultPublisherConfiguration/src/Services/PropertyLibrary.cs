/*
 * Caches the Vault property definitions usable for publishing and reads, copies and tags property
 * values and attributes on Vault entities. On construction and on each refresh it asks the server
 * for the definitions of each entity class and keeps only Bool, Date, Long and String ones in
 * per-class lists sorted by display name. It then merges those lists into one deduplicated list
 * for lookups across all classes. Lookup methods read these cached lists, while the value, copy
 * and attribute methods call the Vault web services directly through the shared VPCCore
 * connection. Each failure is rethrown as a plain Exception whose message names the class and
 * method and includes the inner message; the original exception is not attached.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using Autodesk.DataManagement.Client.Framework.Forms.Controls;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties;
using Autodesk.DataManagement.Client.Framework.Vault.Extensibility.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    public class PropertyLibrary : BaseService
    {

        /// <summary>
        /// Union of the per-class lists with one entry per property definition Id, sorted by
        /// display name; each entry's ClassIds lists every class the definition was found in.
        /// </summary>
        public List<PropertyItemSettingConfiguration> AllProperties { get; private set; }
        /// <summary>
        /// Cached definitions per entity class, each sorted by display name; they are replaced, not
        /// edited, on every refresh.
        /// </summary>
        public List<PropertyItemSettingConfiguration> FileProperties { get; private set; }
        public List<PropertyItemSettingConfiguration> ItemProperties { get; private set; }
        public List<PropertyItemSettingConfiguration> FolderProperties { get; private set; }
        public List<PropertyItemSettingConfiguration> EcoProperties { get; private set; }
        public List<PropertyItemSettingConfiguration> CustEntProperties { get; private set; }
        /// <summary>
        /// One entry per DateFormats value except NA, built once at construction and not rebuilt on
        /// refresh.
        /// </summary>
        public List<DateFormatItem> ConversionDateFormatItems { get; private set; }

        /// <summary>
        /// Construction already queries the server, so VPCCore must have a working Connection and
        /// AdminService before this runs.
        /// </summary>
        public PropertyLibrary(PublisherConfigurationCore vpcCore) : base(vpcCore)
        {
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            try
            {
                // All lists are created first so that lists a refresh may skip (Item and
                // ChangeOrder on a non-Pro vault, custom entities) are empty rather than null.
                AllProperties = new List<PropertyItemSettingConfiguration>();
                FileProperties = new List<PropertyItemSettingConfiguration>();
                FolderProperties = new List<PropertyItemSettingConfiguration>();
                ItemProperties = new List<PropertyItemSettingConfiguration>();
                EcoProperties = new List<PropertyItemSettingConfiguration>();
                CustEntProperties = new List<PropertyItemSettingConfiguration>();
                ConversionDateFormatItems = GetConversionDateFormatItems();

                // The message of any failure here is wrapped a second time by the catch below,
                // nesting the refresh error text inside the initialization error text.
                RefreshPropertiesColections();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringPropertyServicesInitialization, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Rebuilds the cache from the server; the per-class lists must be filled before the merged
        /// list because GetAllPropertiesCollection reads them.
        /// </summary>
        public void RefreshPropertiesColections()
        {
            try
            {
                FileProperties = GetPropertiesByClassId(EntityClassIds.File);
                FolderProperties = GetPropertiesByClassId(EntityClassIds.Folder);
                // On a vault that is not Pro, ItemProperties and EcoProperties keep whatever they
                // held before, which after construction means empty lists.
                if (VPCCore.AdminService.IsVaultPro == true)
                {
                    ItemProperties = GetPropertiesByClassId(EntityClassIds.Item);
                    EcoProperties = GetPropertiesByClassId(EntityClassIds.ChangeOrder);
                }
                AllProperties = GetAllPropertiesCollection();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringInitializationOfVaultPropertyCollections, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Merges File and Folder, and on Pro vaults also Item and ChangeOrder, into one list
        /// without duplicate definition Ids, then sorts it by display name.
        /// </summary>
        private List<PropertyItemSettingConfiguration> GetAllPropertiesCollection()
        {
            try
            {
                var retval = new List<PropertyItemSettingConfiguration>();

                List<PropertyItemSettingConfiguration> AllProps = new List<PropertyItemSettingConfiguration>();

                AddProperties(FileProperties, ref AllProps);
                AddProperties(FolderProperties, ref AllProps);
                if (VPCCore.AdminService.IsVaultPro == true)
                {
                    AddProperties(ItemProperties, ref AllProps);
                    AddProperties(EcoProperties, ref AllProps);
                }

                // The merge keeps the order in which definitions are first met, so this sort is
                // what makes the result alphabetical.
                retval = AllProps.OrderBy(p => p.VdfProperty.DisplayName).ToList();

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorGettingCollectionOfAllVaultProperties, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Appends entries whose definition Id is not yet in retval and, for an Id already present,
        /// adds the new entry's class ids to the existing one. Example: a definition with Id 42
        /// found for File and for Folder ends up as one entry with ClassIds {File, Folder}. Null or
        /// empty input changes nothing.
        /// </summary>
        private void AddProperties(List<PropertyItemSettingConfiguration> properties, ref List<PropertyItemSettingConfiguration> retval)
        {
            if (properties != null && properties.Any())
            {
                foreach (var item in properties)
                {
                    // Each check scans retval linearly, so merging n entries costs on the order of
                    // n squared comparisons.
                    if (retval.Exists(p => p.VdfProperty.Id.Equals(item.VdfProperty.Id)) == false)
                    {
                        retval.Add(item);
                    }
                    else
                    {
                        retval.Find(p => p.VdfProperty.Id.Equals(item.VdfProperty.Id)).ClassIds.AddRange(item.ClassIds);
                    }
                }
            }
        }

        /// <summary>
        /// Asks the server for non-system and user definitions of one class and keeps only the four
        /// data types the publisher handles; definitions of other types never reach the cache.
        /// </summary>
        private List<PropertyItemSettingConfiguration> GetPropertiesByClassId(EntityClassIds classId)
        {
            var retval = new List<PropertyItemSettingConfiguration>();

            List<PropertyItemSettingConfiguration> properties = new List<PropertyItemSettingConfiguration>();

            try
            {
                var vdfProps = VPCCore.Connection.PropertyManager.GetPropertyDefinitions(classId.ToVaultEntityClassId(), null, PropertyDefinitionFilter.IncludeNonSYSDefinitions | PropertyDefinitionFilter.IncludeUserDefinitions).Values;

                if (vdfProps != null)
                {
                    foreach (var prop in vdfProps)
                    {
                        if (prop.DataType == PropertyDefinition.PropertyDataType.Bool ||
                            prop.DataType == PropertyDefinition.PropertyDataType.Date ||
                            prop.DataType == PropertyDefinition.PropertyDataType.Long ||
                            prop.DataType == PropertyDefinition.PropertyDataType.String)
                        {
                            // Each entry starts with a single class id; further ids are added only
                            // by AddProperties when the same definition appears for another class.
                            var propVPC = new PropertyItemSettingConfiguration
                            {
                                ClassIds = { classId },
                                VdfProperty = prop,
                                DataType = prop.DataType.ToPropertyTypesEnum()
                            };

                            properties.Add(propVPC);
                        }
                    }
                }

                retval = properties.OrderBy(p => p.VdfProperty.DisplayName).ToList();

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorGettingVaultPropertiesForEntity,
                    GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, classId.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Filters the cached list for a class by data type. With NA as the class the merged list
        /// is searched. The result is always a new list, so callers may change it without touching
        /// the cache.
        /// </summary>
        public List<PropertyItemSettingConfiguration> GetPropertiesItemsByType(EntityClassIds classId, PropertyTypes propertyType = PropertyTypes.NA)
        {
            var retval = new List<PropertyItemSettingConfiguration>();
            try
            {
                List<PropertyItemSettingConfiguration> someProp = GetPropertyCollectionByClassId(classId);
                if (someProp != null && someProp.Any())
                {
                    // With the default NA type every entry is returned, regardless of its
                    // DataType.
                    retval = someProp.Where(p => propertyType == PropertyTypes.NA || p.DataType.Equals(propertyType)).ToList();
                }
                // The cached lists are already sorted, so this sort keeps that order; it also
                // yields a new empty list when the class has no entries.
                retval = retval.OrderBy(p => p.VdfProperty.DisplayName).ToList();
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorGettingVaultPropertiesForEntityAndPropertyType, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, classId.GetDescription(), propertyType.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Returns the cached list itself, not a copy, so a caller that adds to or removes from it
        /// changes the library's state until the next refresh replaces it.
        /// </summary>
        public List<PropertyItemSettingConfiguration> GetPropertyCollectionByClassId(EntityClassIds classId)
        {
            List<PropertyItemSettingConfiguration> retval = new List<PropertyItemSettingConfiguration>();
            try
            {
                switch (classId)
                {
                    case EntityClassIds.File:
                        retval = FileProperties;
                        break;
                    case EntityClassIds.Folder:
                        retval = FolderProperties;
                        break;
                    case EntityClassIds.Item:
                        retval = ItemProperties;
                        break;
                    case EntityClassIds.ChangeOrder:
                        retval = EcoProperties;
                        break;
                    case EntityClassIds.CustomEntity:
                        retval = CustEntProperties;
                        break;
                    // NA selects the merged list of all classes rather than meaning no class.
                    case EntityClassIds.NA:
                        retval = AllProperties;
                        break;
                    // Any other enum value returns the fresh empty list created above.
                    default:
                        break;
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorGettingPropertyCollectionForEntity, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, classId.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Looks up one cached definition by Id within the chosen class list; a negative Id or an
        /// Id not in that list returns null.
        /// </summary>
        public PropertyItemSettingConfiguration GetPropertyItemByEntityClassIdAndId(EntityClassIds classId, long propertyId)
        {
            PropertyItemSettingConfiguration retval = null;
            try
            {
                if (propertyId < 0)
                {
                    return retval;
                }

                retval = GetPropertyCollectionByClassId(classId).Find(p => p.VdfProperty.Id.Equals(propertyId));

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorGettingObjectPropertyItemForEntitiesAndPropertyId, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, classId.GetDescription(), propertyId, ex.Message));
            }
        }

        /// <summary>
        /// Unlike the cached lookup this queries the server each call and does not filter by data
        /// type, so it can return definitions the cache leaves out. A negative Id or an unknown Id
        /// returns null.
        /// </summary>
        internal PropertyDefinition GetVdfPropertyByEntityClassIdAndId(EntityClassIds classId, long propertyId)
        {
            PropertyDefinition retval = null;
            try
            {
                if (propertyId < 0)
                {
                    return retval;
                }

                var vdfPropertyes = VPCCore.Connection.PropertyManager.GetPropertyDefinitions(classId.ToVaultEntityClassId(), null, PropertyDefinitionFilter.IncludeNonSYSDefinitions | PropertyDefinitionFilter.IncludeUserDefinitions).Values;

                if (vdfPropertyes != null)
                {
                    retval = vdfPropertyes.ToList().Find(p => p.Id.Equals(propertyId));
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorGettingObjectVdfPropertiesForEntitiesAndPropertyId, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, classId.GetDescription(), propertyId, ex.Message));
            }
        }

        /// <summary>
        /// Fetches every property instance of the entity's current iteration and picks the one
        /// whose definition Id matches; null when none matches.
        /// </summary>
        internal Autodesk.Connectivity.WebServices.PropInst GetPropInstByPropId(EntityClassIds entityClassId, Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity vdfEntity, PropertyDefinition vdfPropertyDefinition)
        {
            Autodesk.Connectivity.WebServices.PropInst retval = null;
            try
            {
                var propInsts = VPCCore.Connection.WebServiceManager.PropertyService.GetPropertiesByEntityIds(entityClassId.ToVaultEntityClassId(), new long[] { vdfEntity.EntityIterationId });
                if (propInsts != null)
                {
                    // The loop does not stop at a match, so if several instances share the
                    // definition Id the last one wins.
                    foreach (var propInst in propInsts)
                    {
                        if (propInst.PropDefId.Equals(vdfPropertyDefinition.Id))
                        {
                            retval = propInst;
                        }
                    }
                }
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorObtainingValueForPropertyForTheEntity, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, vdfPropertyDefinition, vdfEntity.EntityName, ex.Message));
            }
        }

        /// <summary>
        /// Uses the entity's own class id, not an EntityClassIds value, and returns an empty list
        /// for a null entity or when the server returns nothing.
        /// </summary>
        public List<Autodesk.Connectivity.WebServices.PropInst> GetPropertyValuesByVdfEntity(Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity vdfEntity)
        {
            var properties = new List<Autodesk.Connectivity.WebServices.PropInst>();
            try
            {
                if (vdfEntity != null)
                {
                    var propInsts = VPCCore.Connection.WebServiceManager.PropertyService.GetPropertiesByEntityIds(vdfEntity.EntityClass.Id, new long[] { vdfEntity.EntityIterationId });

                    if (propInsts != null && propInsts.Any())
                    {
                        properties = propInsts.ToList();
                    }
                }

                return properties;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorGettingPropertyValuesToEntity, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Returns the raw value object of a file property, or null when the file has no instance
        /// of it. A null file is rejected with an error.
        /// </summary>
        internal object GetFilePropInst(Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity vdfEntity, PropertyDefinition vdfProperty)
        {
            object retval = null;
            try
            {
                if (vdfEntity == null)
                {
                    throw new Exception(Properties.Resources.TheFileToBuildANameIsNull);
                }

                var vdfPropInst = GetPropInstByPropId(EntityClassIds.File, vdfEntity, vdfProperty);
                if (vdfPropInst != null)
                {
                    retval = vdfPropInst.Val;
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringObtainFilesPropertyInVault, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, vdfProperty.DisplayName, ex.Message));
            }
        }

        internal object GetFolderPropInst(Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity vdfEntity, PropertyDefinition vdfProperty)
        {
            object retval = null;
            try
            {
                if (vdfEntity == null)
                {
                    throw new Exception(Properties.Resources.TheFolderToBuildANameIsNull);
                }

                var vdfPropInst = GetPropInstByPropId(EntityClassIds.Folder, vdfEntity, vdfProperty);
                if (vdfPropInst != null)
                {
                    retval = vdfPropInst.Val;
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringObtainFoldersPropertyInVault, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, vdfProperty.DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Unlike the file, folder, change order and custom object variants, a null item returns
        /// null instead of throwing.
        /// </summary>
        internal object GetItemPropInst(Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity vdfEntity, PropertyDefinition vdfProperty)
        {
            object retval = null;
            try
            {
                if (vdfEntity == null)
                {
                    return retval;
                }

                var vdfPropInst = GetPropInstByPropId(EntityClassIds.Item, vdfEntity, vdfProperty);
                if (vdfPropInst != null)
                {
                    retval = vdfPropInst.Val;
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringObtainItemsPropertyInVault, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, vdfProperty.DisplayName, ex.Message));
            }
        }

        internal object GetChangeOderPropInst(Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity vdfEntity, PropertyDefinition vdfProperty)
        {
            object retval = null;
            try
            {
                if (vdfEntity == null)
                {
                    throw new Exception(Properties.Resources.TheChangeOrderToBuildANameIsNull);
                }

                var vdfPropInst = GetPropInstByPropId(EntityClassIds.ChangeOrder, vdfEntity, vdfProperty);
                if (vdfPropInst != null)
                {
                    retval = vdfPropInst.Val;
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringObtainChangeOrdersPropertyInVault, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, vdfProperty.DisplayName, ex.Message));
            }
        }

        internal object GetCustomEntityPropInst(Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity vdfEntity, PropertyDefinition vdfProperty)
        {
            object retval = null;
            try
            {
                if (vdfEntity == null)
                {
                    throw new Exception(Properties.Resources.TheCustomObjectToBuildANameIsNull);
                }

                var vdfPropInst = GetPropInstByPropId(EntityClassIds.CustomEntity, vdfEntity, vdfProperty);
                if (vdfPropInst != null)
                {
                    retval = vdfPropInst.Val;
                }
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringObtainCustomObjectsPropertyInVault, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, vdfProperty.DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Fills the list shown for choosing a date conversion format; NA is left out because it
        /// means no format.
        /// </summary>
        public List<DateFormatItem> GetConversionDateFormatItems()
        {
            var retval = new List<DateFormatItem>();

            // Every format except NA is offered, in enum declaration order.
            foreach (DateFormats dbf in Enum.GetValues(typeof(DateFormats)))
            {
                if (dbf != DateFormats.NA)
                {
                    var dfi = new DateFormatItem();
                    dfi.ConversionDateFormat = dbf;
                    retval.Add(dfi);
                }
            }

            return retval;
        }

        /// <summary>
        /// Copies the user property values of a source file onto a published file and returns an
        /// EntityItem built from the file UpdateProperties returns, so callers should use that item
        /// rather than the one they passed in.
        /// </summary>
        public EntityItem CopyProperties(EntityItem soureceEntity, EntityItem publishedFileEntityItem)
        {
            // Only file entities are accepted; any other VdfEntity makes the cast yield null and
            // raises an ArgumentException.
            Autodesk.Connectivity.WebServices.File sourceFile = soureceEntity.VdfEntity as Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.FileIteration;
            if (sourceFile == null)
            {
                throw new ArgumentException(string.Format(Properties.Resources.EntityIsNotFile, soureceEntity));
            }

            // Comment recorded with the update, naming the application and the source file's name,
            // version number, revision label, iteration Id and master Id so the published file can
            // be traced back to its source.
            string comment =
                  string.Format(Properties.Resources.UpdatePropertiesTheFileWasCreatedByFromTheOriginalFileVersionRevisionIterationIdMasterId,
                  PublisherConfigurationCore.AppNameStatic, sourceFile.Name, sourceFile.VerNum, sourceFile.FileRev.Label, sourceFile.Id, sourceFile.MasterId);

            var sourcePopInsts = GetPropertyValuesByVdfEntity(soureceEntity.VdfEntity);
            // Values are reduced to active, non-system file definitions before the update.
            var props = BuildPropsForUpdate(sourcePopInsts);

            Autodesk.Connectivity.WebServices.File fileMaster = publishedFileEntityItem.VdfEntity as Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.FileIteration;
            var file = Ixsato.EVVETIA.Common4VLT.FileMaster.UpdateProperties(VPCCore.Connection, fileMaster, props, comment);

            var entity = new Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.FileIteration(VPCCore.Connection, file);
            return new EntityItem(entity);
        }


        /// <summary>
        /// Maps definition Id to value for every instance whose definition belongs to the file
        /// class, is not a system definition and is active. Example: a source with a user property
        /// and a system property yields one dictionary entry. Two instances with the same
        /// definition Id would make Add throw, and that error is rethrown with its message only.
        /// </summary>
        private Dictionary<long, object> BuildPropsForUpdate(List<Autodesk.Connectivity.WebServices.PropInst> propInsts)
        {
            var propDict = new Dictionary<long, object>();
            try
            {
                // Definitions are loaded once for the file class and reused for every instance,
                // though each instance is still compared against the full definition list.
                var propDefs = VPCCore.Connection.WebServiceManager.PropertyService.GetPropertyDefinitionsByEntityClassId("FILE");
                foreach (var prop in propInsts)
                {
                    foreach (var propDef in propDefs)
                    {
                        if (!propDef.IsSys && propDef.IsAct)
                        {
                            if (propDef.Id == prop.PropDefId)
                            {
                                propDict.Add(propDef.Id, prop.Val);
                            }
                        }

                    }
                }

                return propDict;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Writes one attribute on the entity's current iteration. A null entity or a blank name is
        /// rejected, while namespace and value may be blank.
        /// </summary>
        public void SetEntityAttribute(EntityItem ei, string attributeNamespace, string attributeName, string attributeValue)
        {
            try
            {
                // These ArgumentExceptions are caught by the catch below, so callers receive a
                // plain Exception carrying the composed message, not an ArgumentException.
                if (ei == null)
                {
                    throw new ArgumentException(Properties.Resources.EntityForSetAttributeIsNull);
                }
                if (string.IsNullOrWhiteSpace(attributeName))
                {
                    throw new ArgumentException(Properties.Resources.AttributeNameIsNull);
                }

                VPCCore.Connection.WebServiceManager.PropertyService.SetEntityAttribute(ei.VdfEntity.EntityIterationId, attributeNamespace, attributeName, attributeValue);
            }
            catch (Exception ex)
            {
                // Only non-blank inputs are added to the message. Example: name "Status" with an
                // empty value gives the name part and the namespace part if set, but no value
                // part.
                string messsage = string.Format(Properties.Resources.ErrorWritingAnAttribute, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (!string.IsNullOrWhiteSpace(attributeName))
                {
                    messsage += string.Format(" name '{0}'\r\n", attributeName);
                }
                if (!string.IsNullOrWhiteSpace(attributeValue))
                {
                    messsage += string.Format("with value '{0}'\r\n", attributeValue);
                }
                if (!string.IsNullOrWhiteSpace(attributeNamespace))
                {
                    messsage += string.Format("in namespace\r\n'{0}'", attributeNamespace);
                }

                messsage += string.Format(".\r\n{0}", ex.Message);
                throw new Exception(messsage);
            }
        }

        /// <summary>
        /// Reads every attribute in one namespace from the entity's current iteration and wraps
        /// each name and value with the passed EntityItem; a null entity or blank namespace is
        /// rejected.
        /// </summary>
        public List<EntityAttribute> GetEntityAttribute(EntityItem ei, string attributeNamespace)
        {
            try
            {
                var retval = new List<EntityAttribute>();
                if (ei == null)
                {
                    throw new ArgumentException("Entity for get attribute is NULL");
                }
                if (string.IsNullOrWhiteSpace(attributeNamespace))
                {
                    throw new ArgumentException("Attribute namespace is NULL");
                }

                var attributes = VPCCore.Connection.WebServiceManager.PropertyService.GetEntityAttributes(ei.VdfEntity.EntityIterationId, attributeNamespace);
                // When the server returns null the result is an empty list rather than null.
                if (attributes != null)
                {
                    retval.AddRange(attributes.Select(ea => new EntityAttribute(ei, ea.Attr, ea.Val)));
                }

                return retval;
            }
            catch (Exception ex)
            {
                // As in SetEntityAttribute, the argument checks above end up here, so all failures
                // reach callers as a plain Exception with this prefix.
                string messsage = string.Format("{0}/{1}: Error reading an attribute", GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                messsage += string.Format(".\r\n{0}", ex.Message);
                throw new Exception(messsage);
            }
        }
    }
}

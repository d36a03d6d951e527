/*
 * Holds the ordered list of name segments plus the rename flag. It derives a preview name and the
 * property-based segments from that list. GetExampleName appends each segment's text in list
 * order, reading only the sub-item that matches its NamingType. The property lists and id lists
 * are recomputed on every access and filter segments of type ByVaultProperty, optionally by the
 * file or item entity class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class Namings : ICloneable
    {
        public List<NamingItem> Name { get; set; }

        /// <summary>
        /// Recomputed on each read; for example, segments Custom "PRJ-" and an EplanName left at NA
        /// give "PRJ-&lt;NA&gt;".
        /// </summary>
        public string ExampleName => GetExampleName();

        public bool RenameBeforePublishing { get; set; }

        /// <summary>
        /// Each of these properties builds a new list per access, so edits to the returned list do
        /// not change Name.
        /// </summary>
        public List<NamingItem> FileProperties => GetPropertiesByEntityClassId(EntityClassIds.File);

        public List<NamingItem> ItemProperties => GetPropertiesByEntityClassId(EntityClassIds.Item);

        public List<NamingItem> AllProperties => GetPropertiesByEntityClassId(EntityClassIds.NA);

        public List<long> FilePropertyIds => GetProperyIdsByEntityClassId(EntityClassIds.File);

        public List<long> ItemPropertyIds => GetProperyIdsByEntityClassId(EntityClassIds.Item);

        public Namings()
        {
            Name = new List<NamingItem>();
            RenameBeforePublishing = false;
        }

        /// <summary>
        /// Each part is cloned, and RenameBeforePublishing is copied.
        /// </summary>
        public object Clone()
        {
            // Name must not be null here; each segment is cloned through NamingItem.Clone, so
            // sharing follows that method's rules.
            var retval = new Namings();
            retval.RenameBeforePublishing = RenameBeforePublishing;
            Name.ForEach(n => retval.Name.Add((NamingItem)n.Clone()));
            return retval;
        }
        private string GetExampleName()
        {
            try
            {
                StringBuilder exampleName = new StringBuilder();
                if (Name != null && Name.Any())
                {
                    foreach (var name in Name)
                    {
                        // Naming types not listed here add nothing to the example name.
                        switch (name.NamingType)
                        {
                            case NamingTypes.ByCustomNaming:
                                exampleName.Append(name.CustomProjectName.Value);
                                break;
                            case NamingTypes.ByNumberingScheme:
                                exampleName.Append(name.NumberingScheme.GetNamingInString);
                                break;
                            case NamingTypes.ByVaultProperty:
                                exampleName.Append(name.PropertyProjectName.GetNamingInString);
                                break;
                            case NamingTypes.ByEntityPropInstance:
                                exampleName.Append(name.EntityName.GetNamingInString);
                                break;
                            case NamingTypes.ByInventorRaster:
                                exampleName.Append(name.InventorRasterName.GetNamingInString);
                                break;
                            case NamingTypes.ByEplan:
                                exampleName.Append(name.EplanName.GetNamingInString);
                                break;
                        }
                    }
                }
                return exampleName.ToString();
            }
            catch (Exception e)
            {
                // Rethrows as a plain Exception with a "Namings/GetExampleName:" prefix; only the
                // original message is carried over.
                throw new Exception(string.Format("{0}/{1}:  {2}", GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        private List<NamingItem> GetPropertiesByEntityClassId(EntityClassIds entityClassId)
        {
            List<NamingItem> retval = new List<NamingItem>();
            switch (entityClassId)
            {
                case EntityClassIds.NA:
                    // NA means no filter by entity class, so every vault-property segment is
                    // returned.
                    retval = Name.Where(ni => ni.NamingType == NamingTypes.ByVaultProperty).ToList();
                    break;
                case EntityClassIds.File:
                case EntityClassIds.Item:
                    // Each vault-property segment needs a non-null PropertyProjectName here, or
                    // the filter throws.
                    retval = Name.Where(ni => ni.NamingType == NamingTypes.ByVaultProperty && ni.PropertyProjectName.EntityClassId == entityClassId).ToList();
                    break;
                default:
                    // Reached for any other entity class id.
                    throw new ArgumentOutOfRangeException("entityClassId", entityClassId, null);
            }
            return retval;
        }

        private List<long> GetProperyIdsByEntityClassId(EntityClassIds entityClassId)
        {
            List<long> retVal = new List<long>();
            switch (entityClassId)
            {
                case EntityClassIds.NA:
                    // Each matched segment needs Property and its VdfProperty set, or reading Id
                    // throws. The ids keep segment order and duplicates.
                    AllProperties.ForEach(p => retVal.Add(p.PropertyProjectName.Property.VdfProperty.Id));
                    break;
                case EntityClassIds.File:
                    FileProperties.ForEach(p => retVal.Add(p.PropertyProjectName.Property.VdfProperty.Id));
                    break;
                case EntityClassIds.Item:
                    ItemProperties.ForEach(p => retVal.Add(p.PropertyProjectName.Property.VdfProperty.Id));
                    break;
                default:
                    throw new ArgumentOutOfRangeException("entityClassId", entityClassId, null);
            }

            return retVal;
        }
    }
}

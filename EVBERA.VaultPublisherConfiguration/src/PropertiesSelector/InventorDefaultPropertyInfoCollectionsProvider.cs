/*
 * Supplies a fixed catalogue of Inventor properties grouped into seven named collections.
 * Collection names come from constructor arguments with English defaults, so callers can pass
 * other captions while the property lists stay the same. The lists are static arrays built once
 * per process; each read of PropertySyncCollections wraps them in fresh collection objects but
 * shares the arrays themselves. The set GUID strings match the constants declared in
 * InventorDocumentPropertyInfoCollectionsProvider, so an entry from here equals an entry read from
 * a document when name and set agree.
 */
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.PropertiesSelector
{
    /// <summary>
    /// Holds only the seven collection names; all property data lives in the static arrays below.
    /// </summary>
    public class InventorDefaultPropertyInfoCollectionsProvider
    {
        /// <summary>
        /// Each parameter defaults to the English caption of its group; the parameter order differs
        /// from the order of collections in PropertySyncCollections, so passing names by parameter
        /// name keeps them on the right group.
        /// </summary>
        public InventorDefaultPropertyInfoCollectionsProvider(string summaryCollectionName = "Summary", string projectCollectionName = "Project", string statusCollectionName = "Status", string userCollectionName= "User defined", string bomCollectionName = "Bom", string physicalCollectionName = "Physical", string vaultCollectionName = "Vault")
        {
            // Values are stored as given with no check, so a null or empty name passes straight
            // through to the collection Name.
            SummaryCollectionName = summaryCollectionName;
            ProjectCollectionName = projectCollectionName;
            StatusCollectionName = statusCollectionName;
            UserCollectionName = userCollectionName;
            BomCollectionName = bomCollectionName;
            PhysicalCollectionName = physicalCollectionName;
            VaultCollectionName = vaultCollectionName;
        }

        /// <summary>
        /// Names are public and settable, so changing one after construction changes the Name of
        /// collections produced by later reads of PropertySyncCollections, but not of collections
        /// already returned.
        /// </summary>
        public string ProjectCollectionName { get; set; }
        public string StatusCollectionName { get; set; }
        public string SummaryCollectionName { get; set; }
        public string UserCollectionName { get; set; }
        public string BomCollectionName { get; set; }
        public string PhysicalCollectionName { get; set; }
        public string VaultCollectionName { get; set; }

        /// <summary>
        /// Builds a new array on every read, always in this order: Summary, Project, Status, User,
        /// Bom, Physical, Vault; callers indexing by position rely on that order.
        /// </summary>
        public InventorPropertyInfoCollection[] PropertySyncCollections
        {
            get
            {
                // User and Vault get empty arrays rather than null, so every collection's
                // PropertySyncs can be enumerated without a null check; the other five point at
                // the shared static arrays, so changing an element there, or an
                // InventorPropertyInfo inside one, changes what every provider instance returns.
                return new InventorPropertyInfoCollection[]
                {
                    new InventorPropertyInfoCollection
                    {
                        Name = SummaryCollectionName,
                        PropertySyncs = Summary
                    },
                    new InventorPropertyInfoCollection
                    {
                        Name = ProjectCollectionName,
                        PropertySyncs = Project
                    },
                    new InventorPropertyInfoCollection
                    {
                        Name = StatusCollectionName,
                        PropertySyncs = Status
                    },
                    new InventorPropertyInfoCollection
                    {
                        Name = UserCollectionName,
                        PropertySyncs = new InventorPropertyInfo[0]
                    },
                    new InventorPropertyInfoCollection
                    {
                        Name = BomCollectionName,
                        PropertySyncs = Bom
                    },
                    new InventorPropertyInfoCollection
                    {
                        Name = PhysicalCollectionName,
                        PropertySyncs = Physical
                    },
                    new InventorPropertyInfoCollection
                    {
                        Name = VaultCollectionName,
                        PropertySyncs = new InventorPropertyInfo[0]
                    }
                };
            }
        }

        #region values
        /// <summary>
        /// Eight summary properties over two sets: Category, Manager and Company use the GUID named
        /// DocumentSummaryInformation in the document provider, the other five use
        /// SummaryInformation.
        /// </summary>
        protected static InventorPropertyInfo[] Summary = new InventorPropertyInfo[]
        {
            new InventorPropertyInfo
            {
                // PropertyDisplayName is left unset in every entry, so it reads back as
                // PropertyName, for example Title.
                PropertyName = "Title",
                PropertySetGuid = "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Subject",
                PropertySetGuid = "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Author",
                PropertySetGuid = "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Category",
                PropertySetGuid = "{D5CDD502-2E9C-101B-9397-08002B2CF9AE}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Manager",
                PropertySetGuid = "{D5CDD502-2E9C-101B-9397-08002B2CF9AE}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Company",
                PropertySetGuid = "{D5CDD502-2E9C-101B-9397-08002B2CF9AE}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Keywords",
                PropertySetGuid = "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Comments",
                PropertySetGuid = "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}",
                BomPropertyType = BomPropertyType.InventorProperty
            }
        };
        /// <summary>
        /// Thirteen project properties; all but Revision Number use the DesignTrackingProperties
        /// GUID, while Revision Number uses the SummaryInformation GUID, so it only equals a
        /// document-read Revision Number taken from that set.
        /// </summary>
        protected static InventorPropertyInfo[] Project = new InventorPropertyInfo[]
        {
            new InventorPropertyInfo
            {
                // Names must match the property Name exactly, since equality compares PropertyName
                // with ordinal, case-sensitive string comparison; "part number" would count as a
                // different property.
                PropertyName = "Part Number",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Stock Number",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Description",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Revision Number",
                PropertySetGuid = "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Project",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Designer",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Engineer",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Authority",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Cost Center",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Cost",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Creation Time",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Vendor",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Catalog Web Link",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            }
        };
        /// <summary>
        /// Eight status properties, every one in the DesignTrackingProperties set; date entries
        /// such as Date Checked are listed like text ones, because an entry holds only name, set
        /// and kind, no value type.
        /// </summary>
        protected static InventorPropertyInfo[] Status = new InventorPropertyInfo[]
        {
            new InventorPropertyInfo
            {
                PropertyName = "User Status",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Design Status",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Checked By",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Date Checked",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Engr Approved By",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Engr Date Approved",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Mfg Approved By",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Mfg Date Approved",
                PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                BomPropertyType = BomPropertyType.InventorProperty
            }
        };
        /// <summary>
        /// BOM columns carry a null set GUID and BomPropertyType.BomProperty instead of
        /// InventorProperty; two such entries are equal when their names match, because null equals
        /// null in the GUID comparison, and their hash uses 0 for the GUID part.
        /// </summary>
        protected static InventorPropertyInfo[] Bom = new InventorPropertyInfo[]
        {
            new InventorPropertyInfo
            {
                // For example, a Qty Item entry from here and another built elsewhere with the
                // same name and a null GUID are Equal and share a hash, so a HashSet keeps only
                // one of them.
                PropertyName = "Qty Item",
                PropertySetGuid = null,
                BomPropertyType = BomPropertyType.BomProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Qty Unit",
                PropertySetGuid = null,
                BomPropertyType = BomPropertyType.BomProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Qty Total",
                PropertySetGuid = null,
                BomPropertyType = BomPropertyType.BomProperty
            },
            new InventorPropertyInfo
            {
                PropertyName = "Item",
                PropertySetGuid = null,
                BomPropertyType = BomPropertyType.BomProperty
            }
        };
        /// <summary>
        /// A single Material entry from the DesignTrackingProperties set; the Physical collection
        /// holds nothing else.
        /// </summary>
        protected static InventorPropertyInfo[] Physical = new InventorPropertyInfo[]
        {
            new InventorPropertyInfo
                {
                    PropertyName = "Material",
                    PropertySetGuid = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                    BomPropertyType = BomPropertyType.InventorProperty
                }
        };
        #endregion
    }
}

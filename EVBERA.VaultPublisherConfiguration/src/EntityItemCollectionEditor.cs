/*
 * Wraps a Vault VDF entity in a mutable object whose properties expose its name, version,
 * revision, lifecycle, state, category and ids for binding in dialogs. A small name/value struct
 * points back to the wrapper it came from. Every entity-specific property first resolves the class
 * through GetEntityClassId, then casts VdfEntity to FileIteration or ItemRevision and reads the
 * matching field. Other classes and a null entity fall back to an empty string, 0 or -1. Nothing
 * is cached, so reassigning VdfEntity changes every derived value at once, while SourceVdfEntity
 * keeps its own value unless set separately.
 */
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using ve = Autodesk.DataManagement.Client.Framework.Vault.Currency.VDF;
using ACW = Autodesk.Connectivity.WebServices;

using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;

namespace EVBERA.VaultPublisherConfiguration
{
    /// <summary>
    /// Pairs an attribute name and value with the EntityItem it was read from; being a struct, each
    /// assignment copies it, so setting a property on a copy leaves the original unchanged.
    /// </summary>
    public struct EntityAttribute
    {
        public EntityAttribute(EntityItem sourceEntityItem, string name, string value)
        {
            SourceEntityItem = sourceEntityItem;
            Name = name;
            Value = value;
        }
        public EntityItem SourceEntityItem { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    };

    /// <summary>
    /// Use this class to wrap current IEntity. (IEntity interface doen't implement INotifyPropertyChanged)
    /// </summary>
    public class EntityItem
    {
        /// <summary>
        /// Initializes a new instance of the EntityItem class.
        /// </summary>
        public EntityItem(IEntity vdfEntity, IEntity sourceVdfEntity = null)
        {
            VdfEntity = vdfEntity;
            // When no separate source entity is passed, the wrapped entity serves as its own
            // source, so SourceVdfEntity is non-null whenever vdfEntity is.
            SourceVdfEntity = sourceVdfEntity ?? vdfEntity;
            // New items start selected, so a bound check box column shows every row ticked until
            // the user clears it.
            Checked = true;
        }

        /// <summary>
        /// Evaluates the entity (VDF entity) class Id.
        /// </summary>
        private EntityClassIds GetEntityClassId(IEntity vdfEntity)
        {
            // NA is returned for a null entity, a missing EntityClass or a blank or whitespace
            // class id, so this lookup raises no exception in those cases.
            var result = EntityClassIds.NA;

            if (vdfEntity?.EntityClass is not null && !string.IsNullOrWhiteSpace(vdfEntity.EntityClass.Id))
            {
                // Maps the Vault class id string through the ToEntityClassIdByVaultClassId
                // extension; the result decides which cast the properties below make.
                result = vdfEntity.EntityClass.Id.ToEntityClassIdByVaultClassId();
            }

            return result;
        }

        public override string ToString()
        {
            // List controls display this text; a null entity shows the resource message, while a
            // wrapped entity with a blank name shows an empty string through Name.
            if (VdfEntity is not null)
            {
                return Name;
            }
            else
            {
                return Resources.EntityIsNotDefined;
            }
        }

        #region Properties
        /// <summary>
        /// Recomputed on every read rather than stored, so it always follows the current VdfEntity;
        /// each property below calls it once per read.
        /// </summary>
        public EntityClassIds EntityClassId { get { return GetEntityClassId(VdfEntity); }}

        public IEntity VdfEntity { get; set; }

        /// <summary>
        /// Gets or sets the item Checked state. This property can be bound to DataGridViewCheckBoxCell in order to manage the column selection in the item connection dialogs.
        /// </summary>
        public bool Checked { get; set; }

        #endregion

        #region Read Only Properties
        /// <summary>
        /// Looked up again on every read from the class id and name, with both remaining arguments
        /// passed as the constant false.
        /// </summary>
        public Icon EntityIcon => IconManager.GetEntityIcon(EntityClassId, Name, false, false);

        /// <summary>
        /// Starts as the constructor's source entity or the wrapped entity itself; the setter lets
        /// it diverge from VdfEntity later.
        /// </summary>
        public IEntity SourceVdfEntity { get; set; }

        /// <summary>
        /// Nothing in this class assigns it, so it keeps its default value until a caller sets it.
        /// </summary>
        public ItemFileLinks ItemFileLink { get; set; }

        #endregion


        #region Read Only Properties
        public string Name
        {
            get
            {
                // Returns an empty string rather than null for a missing entity or a blank or
                // whitespace-only name, so callers can format the result without a null check.
                var result = string.Empty;
                if (VdfEntity is not null && !string.IsNullOrWhiteSpace(VdfEntity.EntityName))
                {
                    result = VdfEntity.EntityName;
                }
                return result;
            }
        }

        public int Version 
        {
            get
            {
                // 0 is returned for a null entity and for every class other than File and Item.
                int result = 0;

                if (VdfEntity is null) return result;
                switch (EntityClassId)
                {
                    case EntityClassIds.File:
                        // The cast assumes an entity whose class resolves to File is a
                        // FileIteration; any other concrete type throws InvalidCastException here.
                        result = ((FileIteration)VdfEntity).VersionNumber;
                        break;
                    case EntityClassIds.Item:
                        // The item version is turned into text and parsed back to int, so text
                        // that is not a plain integer in int range makes int.Parse throw
                        // FormatException or OverflowException.
                        result = int.Parse(((ItemRevision)VdfEntity).Version.ToString());
                        break;
                    case EntityClassIds.NA:
                        break;
                    case EntityClassIds.Folder:
                        break;
                    case EntityClassIds.ChangeOrder:
                        break;
                    case EntityClassIds.CustomEntity:
                        break;
                    default:
                        break;
                }
                return result;
            }
        }

        public string RevisionIndex
        {
            get
            {
                // Returns an empty string for a null entity or any class other than File and Item.
                var result = string.Empty;

                if (VdfEntity is null) return result;
                switch (EntityClassId)
                {                    
                    case EntityClassIds.File:
                        result = ((FileIteration)VdfEntity).RevisionInfo.RevisionLabel;
                        break;
                    case EntityClassIds.Item:
                        result = ((ItemRevision)VdfEntity).Revision;
                        break;
                    case EntityClassIds.NA:
                        break;
                    case EntityClassIds.Folder:
                        break;
                    case EntityClassIds.ChangeOrder:
                        break;
                    case EntityClassIds.CustomEntity:
                        break;
                    default:
                        break;
                }
                return result;
            }
        }

        public long RevisionId
        {
            get
            {
                // Returns -1 for a null entity or any class other than File and Item.
                long result = -1;

                if (VdfEntity is null) return result;
                switch (EntityClassId)
                {
                    case EntityClassIds.File:
                        // For files this reads RevSchemaId from the revision info.
                        result = ((FileIteration)VdfEntity).RevisionInfo.RevSchemaId;
                        break;
                    case EntityClassIds.Item:
                        // For items this calls the revision web service with a one-element master
                        // id array and takes the first result, a server round trip on every read;
                        // First throws InvalidOperationException if the returned array is empty.
                        result = ((ItemRevision)VdfEntity).VaultConnection.WebServiceManager.RevisionService.GetRevisionDefinitionIdsByMasterIds(new[] { VdfEntity.EntityMasterId }).First();
                        break;
                    case EntityClassIds.NA:
                        break;
                    case EntityClassIds.Folder:
                        break;
                    case EntityClassIds.ChangeOrder:
                        break;
                    case EntityClassIds.CustomEntity:
                        break;
                    default:
                        break;
                }

                return result;
            }
        }

        public long LifecycleId
        {
            get
            {
                // Returns -1 for a null entity or any class other than File and Item.
                long result = -1;

                if (VdfEntity is null) return result;
                switch (EntityClassId)
                {
                    case EntityClassIds.File:
                        // Files read the definition id from LifecycleInfo, whereas items read
                        // LifecycleID directly from the revision.
                        result = ((FileIteration)VdfEntity).LifecycleInfo.DefinitionId;
                        break;
                    case EntityClassIds.Item:
                        result = ((ItemRevision)VdfEntity).LifecycleID;
                        break;
                    case EntityClassIds.NA:
                        break;
                    case EntityClassIds.Folder:
                        break;
                    case EntityClassIds.ChangeOrder:
                        break;
                    case EntityClassIds.CustomEntity:
                        break;
                    default:
                        break;
                }

                return result;
            }
        }

        public string StateName
        {
            get
            {
                // Only File entities yield a state name; items and all other listed classes,
                // including Document, DesignData and FileAssociation, return an empty string.
                string result = string.Empty;

                if (VdfEntity is null) return result;
                switch (EntityClassId)
                {
                    case EntityClassIds.File:
                        result = ((FileIteration)VdfEntity).LifecycleInfo.StateName;
                        break;
                    case EntityClassIds.NA:
                        break;
                    case EntityClassIds.Folder:
                        break;
                    case EntityClassIds.Document:
                        break;
                    case EntityClassIds.Item:
                        break;
                    case EntityClassIds.DesignData:
                        break;
                    case EntityClassIds.FileAssociation:
                        break;
                    case EntityClassIds.ChangeOrder:
                        break;
                    case EntityClassIds.CustomEntity:
                        break;
                    default:
                        break;
                }

                return result;
            }
        }

        public long StateId
        {
            get
            {
                // Returns -1 for a null entity or any class other than File and Item.
                long result = -1;

                if (VdfEntity is null) return result;
                switch (EntityClassId)
                {
                    case EntityClassIds.File:
                        result = ((FileIteration)VdfEntity).LifecycleInfo.StateId;
                        break;
                    case EntityClassIds.Item:
                        // The item revision is converted to the web service Item type to read
                        // LfCycStateId; that conversion comes from the ItemRevision type, not from
                        // this class.
                        result = ((ACW.Item)(ItemRevision)VdfEntity).LfCycStateId;
                        break;
                    case EntityClassIds.NA:
                        break;
                    case EntityClassIds.Folder:
                        break;
                    case EntityClassIds.ChangeOrder:
                        break;
                    case EntityClassIds.CustomEntity:
                        break;
                    default:
                        break;
                }

                return result;
            }
        }

        public string CategoryName
        {
            get
            {
                // Returns an empty string for unsupported classes; both File and Item read the
                // name from their Category object.
                string result = string.Empty;

                if (VdfEntity is null) return result;
                switch (EntityClassId)
                {
                    case EntityClassIds.File:
                        result = ((FileIteration)VdfEntity).Category.Name;
                        break;
                    case EntityClassIds.Item:
                        result = ((ItemRevision)VdfEntity).Category.Name;
                        break;
                    case EntityClassIds.NA:
                        break;
                    case EntityClassIds.Folder:
                        break;
                    case EntityClassIds.ChangeOrder:
                        break;
                    case EntityClassIds.CustomEntity:
                        break;
                    default:
                        break;
                }

                return result;
            }
        }

        public long CategoryId
        {
            get
            {
                // Returns -1 for unsupported classes; the ID comes from the same Category object
                // that CategoryName reads.
                long result = -1;

                if (VdfEntity is null) return result;
                switch (EntityClassId)
                {
                    case EntityClassIds.File:
                        result = ((FileIteration)VdfEntity).Category.ID;
                        break;
                    case EntityClassIds.Item:
                        result = ((ItemRevision)VdfEntity).Category.ID;
                        break;
                    case EntityClassIds.NA:
                        break;
                    case EntityClassIds.Folder:
                        break;
                    case EntityClassIds.ChangeOrder:
                        break;
                    case EntityClassIds.CustomEntity:
                        break;
                    default:
                        break;
                }

                return result;
            }
        }

        public string Comment
        {
            get
            {
                // For File and Item the comment stored on the entity is returned unchanged; every
                // other class gives an empty string.
                string result = string.Empty;

                if (VdfEntity is null) return result;
                switch (EntityClassId)
                {
                    case EntityClassIds.File:
                        result = ((FileIteration)VdfEntity).Comment;
                        break;
                    case EntityClassIds.Item:
                        result = ((ItemRevision)VdfEntity).Comment;
                        break;
                    case EntityClassIds.NA:
                        break;
                    case EntityClassIds.Folder:
                        break;
                    case EntityClassIds.ChangeOrder:
                        break;
                    case EntityClassIds.CustomEntity:
                        break;
                    default:
                        break;
                }

                return result;
            }
        }

        public string EntityInfo
        {
            get
            {
                // Returns an empty string for a null entity; otherwise it builds one diagnostic
                // line from Name, EntityClassId, Version, RevisionIndex and CategoryName, which
                // repeats the class lookup for each of them.
                string result = string.Empty;
                if (VdfEntity is not null)
                {
                    // Example: a file named A.ipt at version 3, revision B, gives a line starting
                    // "Entity name 'A.ipt', Entity class: 'File', Version: '3', Revision: 'B'".
                    result = string.Format("Entity name '{0}', Entity class: '{1}', Version: '{2}', Revision: '{3}', Category name: '{4}', Iteration ID: '{5}', Master ID '{6}'", Name, EntityClassId, Version, RevisionIndex, CategoryName, VdfEntity.EntityIterationId, VdfEntity.EntityMasterId);
                }
                return result;
            }
        }

        public long IterationId
        {
            get
            {
                // Returns -1 when no entity is wrapped; unlike the properties above, this id and
                // MasterId do not depend on the entity class.
                long result = -1;

                if (VdfEntity is not null)
                {
                    result = VdfEntity.EntityIterationId;
                }

                return result;
            }
        }

        public long MasterId
        {
            get
            {
                long result = -1;

                if (VdfEntity is not null)
                {
                    result = VdfEntity.EntityMasterId;
                }

                return result;
            }
        }

        #endregion

    }
}

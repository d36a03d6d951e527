/*
 * Finds the change order linked to a Vault file or item and wraps it as an EntityItem, or fetches
 * a change order by its id. Each lookup first checks the shared core from BaseService and its
 * input, then asks ChangeOrderService on the core's connection for the change orders tied to the
 * entity's master id and keeps the one most recently modified. Entities of the wrong kind, or with
 * no linked change order, give null rather than an error. Any exception, including the validation
 * ones, is caught and rethrown as a plain Exception whose message adds the class and method name
 * and the inner message.
 */
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.PropertyDefinitions;
using System;
using System.Linq;
using System.Reflection;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    public class ChangeOrderLibrary : BaseService
    {
        #region Constructors

        public ChangeOrderLibrary(PublisherConfigurationCore vpcCore) : base(vpcCore) { }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Returns the change order for a file entity; null comes back when the entity is not a
        /// FileIteration, when the file is not controlled by a change order, or when the service
        /// returns no links.
        /// </summary>
        public EntityItem GetLastChangeOrderItemByFileEntity(IEntity vdfEntity)
        {
            EntityItem vdfChangeOrderItem = null;

            try
            {
                // Validates that the core object is not null
                if (this.VPCCore == null)
                {
                    throw new Exception(VaultPublisherConfiguration.Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);
                }

                // Validates if file item is not null
                if (vdfEntity == null)
                {
                    throw new Exception(VaultPublisherConfiguration.Properties.Resources.FileToObtainChangeOrderIsNull);
                }

                // Validates if file id is not negative
                if (vdfEntity.EntityIterationId < 0)
                {
                    throw new Exception(VaultPublisherConfiguration.Properties.Resources.TheFileIdIsNotValidItMustBeGreaterThan0);
                }

                // The 'as' cast yields null for any entity that is not a file iteration, which
                // skips the lookup below instead of throwing.
                FileIteration fileIteration = vdfEntity as FileIteration;

                // Verify if file is controlled by change order and get change order linked
                if (fileIteration != null && fileIteration.IsControlledByChangeOrder)
                {
                    // Querying by master id gathers the change order links of all versions of the
                    // file, not just this iteration.
                    ChangeOrderFile[] vaultChangeOrderFiles = this.VPCCore.Connection.WebServiceManager.ChangeOrderService.GetChangeOrderFilesByFileMasterId(vdfEntity.EntityMasterId);


                    // With links to change orders last modified at T1 and a later T2, the
                    // descending sort below puts the T2 one first, so First() picks the newest; a
                    // null or empty result leaves the return value null.
                    if (vaultChangeOrderFiles != null && vaultChangeOrderFiles.Length > 0)
                    {
                        // Sort by changeorder last mod date descending
                        vaultChangeOrderFiles = vaultChangeOrderFiles.OrderByDescending(c => c.ChangeOrder.LastModDate).ToArray();

                        // gets last change order item
                        ChangeOrderFile vaultChangeOrderFile = vaultChangeOrderFiles.First();

                        // The raw web service ChangeOrder is wrapped into the framework's
                        // ChangeOrder entity on the same connection before being placed in an
                        // EntityItem.
                        vdfChangeOrderItem = new EntityItem(new Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.ChangeOrder(this.VPCCore.Connection, vaultChangeOrderFile.ChangeOrder));

                    }
                }

                return vdfChangeOrderItem;
            }
            catch (Exception ex)
            {
                // Builds the message from a resource format taking the class and method name, adds
                // the entity name when it has text, then the inner message; only that text is
                // carried into the new exception.
                string errMsg = string.Format(VaultPublisherConfiguration.Properties.Resources.ErrorAcquireChangeOrdersLinkedToFile, this.GetType().Name, MethodInfo.GetCurrentMethod().Name);

                if (vdfEntity != null && vdfEntity.EntityName != null && !string.IsNullOrWhiteSpace(vdfEntity.EntityName))
                {
                    errMsg += string.Format(" '{0}'.", vdfEntity.EntityName);
                }

                errMsg += string.Format(". {0}", ex.Message);

                throw new Exception(errMsg);
            }
        }

        /// <summary>
        /// Same flow as the file lookup but for items: the lookup goes through the item master id,
        /// and the link whose change order was modified last wins.
        /// </summary>
        public EntityItem GetLastChangeOrderItemByItemEntity(IEntity vdfEntity)
        {
            EntityItem vdfChangeOrderItem = null;

            try
            {
                // Validates that the core object is not null
                if (this.VPCCore == null)
                {
                    throw new Exception(VaultPublisherConfiguration.Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);
                }

                // Validates if file item is not null
                if (vdfEntity == null)
                {
                    throw new Exception(VaultPublisherConfiguration.Properties.Resources.FileToObtainChangeOrderIsNull);
                }

                // Validates if file id is not negative
                if (vdfEntity.EntityIterationId < 0)
                {
                    throw new Exception(VaultPublisherConfiguration.Properties.Resources.TheFileIdIsNotValidItMustBeGreaterThan0);
                }

                // Any entity that is not an ItemRevision skips the service call and the method
                // returns null.
                if (vdfEntity is ItemRevision)
                {
                    // Verify if item is controlled by change order and get change order linked
                    ChangeOrderItem[] vaultChangeOrderItems = this.VPCCore.Connection.WebServiceManager.ChangeOrderService.GetChangeOrderItemsByItemMasterId(vdfEntity.EntityMasterId);

                    if (vaultChangeOrderItems != null && vaultChangeOrderItems.Length > 0)
                    {
                        // Sort by changeorder last mod date descending
                        vaultChangeOrderItems = vaultChangeOrderItems.OrderByDescending(c => c.ChangeOrder.LastModDate).ToArray();

                        // gets last change order item
                        ChangeOrderItem vaultChangeOrderItem = vaultChangeOrderItems.First();

                        vdfChangeOrderItem = new EntityItem(new Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.ChangeOrder(this.VPCCore.Connection, vaultChangeOrderItem.ChangeOrder));
                    }
                }

                return vdfChangeOrderItem;
            }
            catch (Exception ex)
            {
                string errMsg = string.Format(VaultPublisherConfiguration.Properties.Resources.ErrorAcquireChangeOrdersLinkedToItem, this.GetType().Name, MethodInfo.GetCurrentMethod().Name);

                if (vdfEntity != null && vdfEntity.EntityName != null && !string.IsNullOrWhiteSpace(vdfEntity.EntityName))
                {
                    errMsg += string.Format(" '{0}'.", vdfEntity.EntityName);
                }

                errMsg += string.Format(". {0}", ex.Message);

                throw new Exception(errMsg);
            }
        }

        /// <summary>
        /// Fetches one change order by its id through GetChangeOrdersByIds and wraps it as an
        /// EntityItem; a negative id or a null array from the service raises an error, and every
        /// error is rethrown with the class, method, id and inner message.
        /// </summary>
        internal EntityItem GetEntityItemByEntityId(long entityId)
        {
            try
            {
                // Validates that the core object is not null
                if (this.VPCCore == null)
                {
                    throw new Exception(VaultPublisherConfiguration.Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);
                }

                if (entityId < 0)
                {
                    throw new Exception(VaultPublisherConfiguration.Properties.Resources.EntityIdIsNotValidMustBeGreaterThan0);
                }

                Autodesk.Connectivity.WebServices.ChangeOrder[] vaultCOBj = this.VPCCore.Connection.WebServiceManager.ChangeOrderService.GetChangeOrdersByIds(new long[] { entityId });

                if (vaultCOBj == null)
                {
                    throw new Exception(string.Format(VaultPublisherConfiguration.Properties.Resources.UnableToGetVaultChangeOrderFromIterationId, entityId));
                }

                // Only the first returned change order is used, since exactly one id was
                // requested.
                Autodesk.Connectivity.WebServices.ChangeOrder vaultCO = vaultCOBj.FirstOrDefault();

                Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.ChangeOrder vdfCO = new Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.ChangeOrder(this.VPCCore.Connection, vaultCO);

                if (vdfCO == null)
                {
                    throw new Exception(string.Format(VaultPublisherConfiguration.Properties.Resources.UnableToGetVdfEntityFromIterationId, entityId));
                }
                // Gets vdf entity
                return new EntityItem(vdfCO);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(VaultPublisherConfiguration.Properties.Resources.rrorGettingChangeOrderEntityByIterationId, GetType().Name, MethodInfo.GetCurrentMethod().Name, entityId, ex.Message));
            }
        }

        #endregion Methods
    }
}

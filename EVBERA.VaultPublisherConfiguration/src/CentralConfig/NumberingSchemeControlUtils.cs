using System;
using System.Collections.Generic;
using System.Reflection;

using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

using Autodesk.Connectivity.WebServices;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    /// <summary>
    /// Internal class that centralizes the mechanisms that allow users to configure the created naming scheme behaviors,
    /// i.e. - embedded configuration unit of the VPC Library that deals with numbering schemes compliant with the
    /// services implemented in the Vault environment.
    /// </summary>
    internal class NumberingSchemeControlUtils
    {
        public NumberingSchemeControlUtils(PublisherConfigurationCore vpcCore)
        {
            this.VPCCore = vpcCore;

            // Initialization runs in the constructor, so the scheme lists are read from the server
            // once per instance and not refreshed afterwards.
            this.InitializeComponents();
        }

        /// <summary>
        /// To initalize the VPC Configurations control.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                this.ControlFactory = new NumberingSchemeControlFactory();
                this.VaultEntitiesItems = this.GetVaultEntitiesItems();
                // There are cases where the number scheme service is not accessible, as it depends on roles configured in Admin console.
                // References: https://www.autodesk.com/support/technical/vault-E, topic 'Vault Explorer doesn't display Numbering Schemes tab for admin'
                try
                {
                    // The -1 passed to UserHasPermissions is used for both permission checks here;
                    // without the permission the list is left empty rather than null, so callers
                    // can iterate without checks.
                    this.FileNumberingSchemes = this.VPCCore.AdminService.UserHasPermissions(Permissions.FileRename, -1L) ?
                    this.VPCCore.NumberingServices.GetNumberSchemes(EntityClassIds.File, NumSchmType.Activated) : new List<NumberingSchemeNamingItem>();
                    // Change order schemes exist only on the Professional edition, so IsVaultPro
                    // is tested before the permission and the service call.
                    this.ChangeOrderNumberingSchemes = this.VPCCore.AdminService.IsVaultPro && this.VPCCore.AdminService.UserHasPermissions(Permissions.ChangeOrderRead, -1L) ?
                    this.VPCCore.NumberingServices.GetNumberSchemes(EntityClassIds.ChangeOrder, NumSchmType.Activated) : new List<NumberingSchemeNamingItem>();
                }
                catch (Exception exp)
                {
                    // A failure reading schemes is shown to the user but not rethrown, so the
                    // utils still construct; the list not yet assigned stays null in that case.
                    Messages.ShowErrorMessageBox(exp.Message);
                }
            }
            catch (Exception exp)
            {
                // Any other initialization failure is wrapped with the class and method names and
                // aborts construction.
                throw new Exception(string.Format(Resources.NumberingSchemeControlUtilsInitializationError, GetType().Name, MethodBase.GetCurrentMethod().Name, exp.Message));
            }
        }

        /// <summary>
        /// Populates the list of entity elements to which the naming schemes will be associated.
        /// This list is populated according to the roles and permissions in the Vault environment.
        /// </summary>
        /// <returns>List of <see cref="VaultEntityItem"/></returns>
        private List<VaultEntityItem> GetVaultEntitiesItems()
        {
            List<VaultEntityItem> vaultEntitiesItems = new List<VaultEntityItem>();
            try
            {
                // The File entity is always listed first; the empty strings leave the item's two
                // text fields blank.
                vaultEntitiesItems.Add(new VaultEntityItem(EntityClassIds.File, string.Empty, string.Empty));

                // If the Vault version is Professional, the list of naming schemes must include the change order entities. 
                if (this.VPCCore.AdminService.IsVaultPro)
                {
                    vaultEntitiesItems.Add(new VaultEntityItem(EntityClassIds.ChangeOrder, string.Empty, string.Empty));
                }
            }
            catch (Exception exp)
            {
                // A failure whose message is exactly "303" is swallowed, returning whatever
                // entities were added before it, at least the File entry when IsVaultPro threw.
                if (!exp.Message.Equals("303"))
                {
                    throw new Exception(string.Format(Resources.TheVaultSourceEntityListCouldNotBeRetrievedDueToPermissions, GetType().Name, MethodBase.GetCurrentMethod().Name, exp.Message));
                }
            }
            return vaultEntitiesItems;
        }

        /// <summary>
        /// Publisher configuration Core Service.
        /// </summary>
        private PublisherConfigurationCore VPCCore { get; set; }

        /// <summary>
        /// The list of the file naming schemes configured identified in Vault environment.
        /// </summary>
        internal List<NumberingSchemeNamingItem> FileNumberingSchemes { get; private set; }

        /// <summary>
        /// The list of the Change Order Numbering schemes configured identified in Vault environment.
        /// </summary>
        internal List<NumberingSchemeNamingItem> ChangeOrderNumberingSchemes { get; private set; }

        /// <summary>
        /// The list of the items of Vault entities with which a naming scheme is associated.
        /// </summary>
        internal List<VaultEntityItem> VaultEntitiesItems { get; set; }

        /// <summary>
        /// Creates a Windows Forms control based on the type of naming scheme field to be created.
        /// </summary>
        internal NumberingSchemeControlFactory ControlFactory { get; private set; }
    }

}

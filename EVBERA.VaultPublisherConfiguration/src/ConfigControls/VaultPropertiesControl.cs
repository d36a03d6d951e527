/*
 * Lets the user pick a Vault file property from a drop-down and pass it to subscribers as a BOM
 * property entry. The full constructor stores the configuration and core, then builds the
 * controls. It clones the configuration into TempSpecificConfig and fills the combo box from the
 * core's property service for the File entity class. UpdateValuesBySaveConfig is then called but
 * has nothing to apply. The Add button turns the current selection into an InventorPropertyInfo
 * and raises ValueChangedVaultProperty; the control keeps no record of what was added.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.PropertiesSelector;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class VaultPropertiesControl : BaseConfigControl
    {
        public VaultPropertiesControl(InventorBomSpecificConfiguration configuration, PublisherConfigurationCore vpcCore)
        {
            Config = configuration;
            VPCCore = vpcCore;
            // VPCCore must be set before this call, because filling the combo box reads its
            // property service.
            InitializeConmponents();
            UpdateValuesBySaveConfig();
        }

        /// <summary>
        /// Builds only the designer controls: Config and TempSpecificConfig stay null and the combo
        /// box stays empty.
        /// </summary>
        public VaultPropertiesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised only by the Add button, once per click, each time with a new
        /// InventorPropertyInfo.
        /// </summary>
        public event EventHandler<InventorPropertyInfo> ValueChangedVaultProperty;

        private InventorCommonSpecificConfigurationControl CommonSpecificConfigurationCtrl { get; set; }

        private InventorPropertyInfo InventorPropertyInfo { get; set; }

        private List<InventorPropertyInfo> InventorPropertyInfoList { get; set; }

        public InventorBomSpecificConfiguration TempSpecificConfig { get; private set; }

        public InventorBomSpecificConfiguration Config { get; private set; }

        public object ValueChangedInventorProperty { get; private set; }

        #region Implementation of BaseConfigControl members

        private void InitializeConmponents()
        {
            try
            {
                InitializeComponent();

                if (Config == null)
                {
                    Config = new InventorBomSpecificConfiguration();
                }
                // The fallback keeps TempSpecificConfig non-null when Clone returns something
                // other than an InventorBomSpecificConfiguration.
                TempSpecificConfig = Config?.Clone() as InventorBomSpecificConfiguration ?? new InventorBomSpecificConfiguration();
                // An exception wrapped and rethrown by this call is caught below and shown in a
                // message box, so the constructor still returns normally.
                InitializeVaultProperties();

            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message));
            }
        }

        private void InitializeVaultProperties()
        {
            try
            {
                cbVaultProperties.Items.Clear();

                var vaultPropertyCollection = VPCCore.VaultPropertiesServices.GetPropertyCollectionByClassId(EntityClassIds.File);
                
                // With a null or empty collection the box is left empty and has no selection.
                if (vaultPropertyCollection != null && vaultPropertyCollection.Any())
                {
                    cbVaultProperties.Items.AddRange(vaultPropertyCollection.ToArray());
                    // Preselecting index 0 gives the Add button an item to use without the user
                    // opening the list.
                    cbVaultProperties.SelectedIndex = 0;
                }             
            }
            catch(Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorWhileFillingTheControlWithAListOfProperties, this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
        }

        #endregion Implementation of BaseConfigControl members

        private void cbVaultProperties_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void lsbBomColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void lsbBomColumns_DataSourceChanged(object sender, EventArgs e)
        {
        }

        private void btnAddVaultProperty_Click(object sender, EventArgs e)
        {
            try
            {
                var selectedItem = cbVaultProperties.SelectedItem as PropertyItemSettingConfiguration;
                var inventorPropertyInfo = new InventorPropertyInfo()
                {
                    PropertyDisplayName = selectedItem.VdfProperty.DisplayName,
                    PropertyName = selectedItem.VdfProperty.SystemName,
                    BomPropertyType = BomPropertyType.VaultProperty,
                };
                // Does nothing when no handler is subscribed.
                ValueChangedVaultProperty?.Invoke(this, inventorPropertyInfo);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Resources.CommonControls_ErrorDuringChangeValueFor, "Vault iProperties control", ex.Message));
            }
        }
    }
}

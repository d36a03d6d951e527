/*
 * Lets the user pick an entity type, one of its properties and a date format, and hands the choice
 * back as a PropertyNamingItem. Construction fills the three combo boxes in order, and setting
 * each SelectedIndex runs the SelectedIndexChanged handlers wired in InitializeComponent. Those
 * handlers cache the current choices in the Selected* properties. They also look up the matching
 * value among the property values fetched for the entity given to the constructor. Reading
 * GetValues copies the cached choices into one PropertyNamingItem that is reused across reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Connectivity.WebServices;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// Used for selecting a property or writing manually
    /// </summary>
    public class PropertiesControl : UserControl, INamingExtension
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox cbProperties;
        private Label lbProperty;
        private ComboBox cbForEntity;
        private Label lbForEntity;
        private ComboBox cbDateFormat;
        private Label lbDateFormat;
        private TableLayoutPanel tlpMain;

        /// <summary>
        /// Supplies the services this control calls: Utils for date formats, AdminService,
        /// VaultPropertiesServices and ToolTips.
        /// </summary>
        private PublisherConfigurationCore VPCCore { get; set; }

        /// <summary>
        /// Get naming setting item from control
        /// </summary>
        public object GetValues
        {
            get
            {
                // UpdateEntityNameValue must run first so the returned item reflects the current
                // combo selections. An exception it throws is not caught here and reaches the
                // caller.
                UpdateEntityNameValue();
                return PropertyNaming;
            }
        }
        /// <summary>
        /// Created on the first read of GetValues and then reused, so every read returns the same
        /// instance with its fields overwritten.
        /// </summary>
        private PropertyNamingItem PropertyNaming { get; set; }
        internal List<DateFormatItem> ConversionDateFormatItems { get; set; }
        /// <summary>
        /// Entity types offered in cbForEntity. File is always listed; Item is added only under the
        /// condition in InitializeCollections.
        /// </summary>
        private List<EntityClassIds> ClassIds { get; set; }
        private PropertyItemSettingConfiguration SelectedPropertyItem { get; set; }
        private EntityClassIds SelectedEntityClassId { get; set; }

        private DateFormatItem SelectedDateFormat { get; set; }

        private PropertyItemSettingConfiguration PropertyItem { get; set; }
        private EntityItem EntityItem { get; set; }
        /// <summary>
        /// Property values of the entity passed to the constructor. The list is empty when there is
        /// no entity or it has no VdfEntity.
        /// </summary>
        private List<PropInst> PropertyValues { get; set; }
        private PropInst SelectedPropertyValue { get; set; }
        private EntityClassIds EntityClassId { get; set; }
        public string DisplayName { get; set; }

        //INIT

        public PropertiesControl(PublisherConfigurationCore vpcCore, EntityItem entityItem, EntityClassIds entityClassId)
        {
            VPCCore = vpcCore;
            EntityItem = entityItem;
            EntityClassId = entityClassId;
            InitializeComponents();
        }

        /// <summary>
        /// Runs the setup steps in a fixed order. Collections must exist before any combo is
        /// filled, and cbForEntity must be filled before cbProperties, because
        /// SetPropertiesCombobox reads the SelectedEntityClassId set by cbForEntity's handler. An
        /// exception from any step is shown in an error box instead of failing the constructor, and
        /// the steps after it do not run.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();
                InitializeCollections();
                SetPropertyTypeCombobox();
                SetPropertiesCombobox();
                SetDatFormatCombobox();
                SetTextInForm();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringInitializationOfControl, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));            }
        }

        private void InitializeCollections()
        {
            try
            {
                ConversionDateFormatItems = VPCCore.Utils.ConversionDateFormatItems;
                ClassIds = new List<EntityClassIds>();
                ClassIds.Add(EntityClassIds.File);

                // Item is offered only when the admin service reports IsVaultPro and the control
                // was created for EntityClassIds.Item. In every other case cbForEntity lists File
                // alone.
                if (VPCCore.AdminService.IsVaultPro && EntityClassId == EntityClassIds.Item)
                {
                    ClassIds.Add(EntityClassIds.Item);
                }

                // Starts as an empty list so the lookup in SetPropertyValueControl has a list even
                // when no entity was given.
                PropertyValues = new List<PropInst>();

                if (EntityItem != null && EntityItem.VdfEntity != null)
                {
                    PropertyValues = VPCCore.VaultPropertiesServices.GetPropertyValuesByVdfEntity(EntityItem.VdfEntity);
                }
            }
            catch (Exception ex)
            {
                // Rethrown with context; InitializeComponents catches it and shows the message.
                throw new Exception(string.Format(Properties.Resources.ErrorDuringListInitialization, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));            }
        }

        //EVENTS

        private void ComboBoxPropertyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Maps the chosen description back to its class id, then reloads cbProperties for
                // that class. Selecting index 0 runs ComboBoxProperty_SelectedIndexChanged, so the
                // selected property, its value and the date format state follow the entity change.
                SelectedEntityClassId = cbForEntity.SelectedItem.ToString().ToEntityClassId();
                var entPropertyCollection = VPCCore.VaultPropertiesServices.GetPropertyCollectionByClassId(SelectedEntityClassId);
                cbProperties.Items.Clear();
                cbProperties.Items.AddRange(entPropertyCollection.ToArray());
                cbProperties.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorWhileSelectingAPropertyFilter, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));            }
        }

        private void ComboBoxProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The as-cast yields null when nothing is selected, and both following steps
                // handle a null selection.
                SelectedPropertyItem = cbProperties.SelectedItem as PropertyItemSettingConfiguration;

                SetPropertyValueControl();
                SetControlsByDateTimePropertyType();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.Errorselectingproperty, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));            }
        }

        private void ComboBoxDateFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Yields null when nothing is selected; UpdateEntityNameValue then copies that
                // null into DateFormat.
                SelectedDateFormat = cbDateFormat.SelectedItem as DateFormatItem;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorWhileSelectingDateFormat, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));            }
        }

        //METHODS
        /// <summary>
        /// Populate combobox from list of available property type types
        /// </summary>
        private void SetPropertyTypeCombobox()
        {
            try
            {
                // Lists descriptions rather than enum values, and
                // ComboBoxPropertyType_SelectedIndexChanged turns them back with ToEntityClassId.
                // Selecting index 0 below raises that handler, which sets SelectedEntityClassId
                // and fills cbProperties.
                ClassIds.ForEach(t => cbForEntity.Items.Add(t.GetDescription()));

                if (cbForEntity.Items.Count > 0)
                    cbForEntity.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorWhenTheControlIsPopulatedWithAListOfCustomEntityFilters, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));            }
        }

        /// <summary>
        /// Fill the control with a list of object properties
        /// </summary>
        private void SetPropertiesCombobox()
        {
            try
            {
                // Refills cbProperties for the class id set by the cbForEntity selection. When the
                // service returns null or an empty collection, the box stays empty and no property
                // is selected.
                cbProperties.Items.Clear();
                var entityCollection = VPCCore.VaultPropertiesServices.GetPropertyCollectionByClassId(SelectedEntityClassId);

                if (entityCollection != null && entityCollection.Any())
                {
                    cbProperties.Items.AddRange(entityCollection.ToArray());
                    cbProperties.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorWhileFillingTheControlWithAListOfProperties, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Populate control with a list of available data formats
        /// </summary>
        private void SetDatFormatCombobox()
        {
            try
            {
                // Runs after the property combo is filled, so the first property selection found
                // cbDateFormat empty and skipped its reset. Selecting index 0 here sets
                // SelectedDateFormat through its handler.
                if (ConversionDateFormatItems != null && ConversionDateFormatItems.Any())
                {
                    cbDateFormat.Items.AddRange(ConversionDateFormatItems.ToArray());
                    cbDateFormat.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.AnErrorOccurredWhileLoadingAControlWithAListOfDataFormats, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));            }
        }

        /// <summary>
        /// Set entity naming type value depending on user settings
        /// </summary>
        private void UpdateEntityNameValue()
        {
            try
            {
                // Created lazily on the first read, then kept and overwritten on later reads.
                if (PropertyNaming == null)
                {
                    PropertyNaming = new PropertyNamingItem();
                }
                
                PropertyNaming.EntityClassId = SelectedEntityClassId;
                PropertyNaming.Property = SelectedPropertyItem;
                PropertyNaming.DateFormat = SelectedDateFormat;
                // Null when no fetched value matched the selected property.
                PropertyNaming.PropertyValue = SelectedPropertyValue?.Val;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorWhileGettingValuesFromTheVaultEntityNamingControl, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Set texts in control
        /// </summary>
        private void SetTextInForm()
        {
            try
            {
                VPCCore.ToolTips.SetToolTip(cbProperties, Properties.Resources.SelectingAPropertyShowOnlyNonListProperties);
                VPCCore.ToolTips.SetToolTip(cbDateFormat, Properties.Resources.SelectDateFormatIfPropertyIsDateType);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorWhileSettingTextsInThe, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Set property value.
        /// </summary>
        private void SetPropertyValueControl()
        {
            try
            {
                // Matches a fetched value to the selected property by its property definition id,
                // and Find yields null when none matches. If there are no values or no selection,
                // SelectedPropertyValue keeps whatever it held before.
                if (PropertyValues != null && PropertyValues.Any() && SelectedPropertyItem != null)
                {
                    SelectedPropertyValue = PropertyValues.Find(i => i.PropDefId.Equals(SelectedPropertyItem.VdfProperty.Id));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CanNotFindValueOfProperty, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, SelectedPropertyItem, ex.Message));
            }
        }

        /// <summary>
        /// Selected property type data manager.Date change controls options in dependency
        /// </summary>
        private void SetControlsByDateTimePropertyType()
        {
            // Only Date properties enable the date format label and combo. For other properties
            // the choice is reset to the first format, so one picked for an earlier date property
            // is not kept. DateFormat in the result then holds that first format rather than null.
            var isDateTime = IsPropertyItemDateTimeType;
            lbDateFormat.Enabled = isDateTime;
            cbDateFormat.Enabled = isDateTime;

            if (!isDateTime && cbDateFormat.Items.Count > 0)
                cbDateFormat.SelectedIndex = 0;
        }

        /// <summary>
        /// Is selected property type datetime.
        /// </summary>
        private bool IsPropertyItemDateTimeType
        {
            get
            {
                var result = false;
                // With no property selected the answer is false, so the date controls are
                // disabled.
                if (SelectedPropertyItem == null) return result;
                if (SelectedPropertyItem.DataType == PropertyTypes.Date)
                    result = true;
                return result;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out labels in column 0 and combos in column 1, in rows for entity, property and
        /// date format. All three combos are DropDownList, so only listed items can be chosen. The
        /// SelectedIndexChanged wiring here is what makes the SelectedIndex assignments elsewhere
        /// run the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesControl));
            cbProperties = new ComboBox();
            lbProperty = new Label();
            cbForEntity = new ComboBox();
            lbForEntity = new Label();
            cbDateFormat = new ComboBox();
            lbDateFormat = new Label();
            tlpMain = new TableLayoutPanel();
            tlpMain.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(cbProperties, "cbProperties");
            cbProperties.DropDownStyle = ComboBoxStyle.DropDownList;
            cbProperties.FormattingEnabled = true;
            cbProperties.Name = "cbProperties";
            cbProperties.SelectedIndexChanged += ComboBoxProperty_SelectedIndexChanged;
            resources.ApplyResources(lbProperty, "lbProperty");
            lbProperty.Name = "lbProperty";
            resources.ApplyResources(cbForEntity, "cbForEntity");
            cbForEntity.DropDownStyle = ComboBoxStyle.DropDownList;
            cbForEntity.FormattingEnabled = true;
            cbForEntity.Name = "cbForEntity";
            cbForEntity.SelectedIndexChanged += ComboBoxPropertyType_SelectedIndexChanged;
            resources.ApplyResources(lbForEntity, "lbForEntity");
            lbForEntity.Name = "lbForEntity";
            resources.ApplyResources(cbDateFormat, "cbDateFormat");
            cbDateFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDateFormat.FormattingEnabled = true;
            cbDateFormat.Name = "cbDateFormat";
            cbDateFormat.SelectedIndexChanged += ComboBoxDateFormat_SelectedIndexChanged;
            resources.ApplyResources(lbDateFormat, "lbDateFormat");
            lbDateFormat.Name = "lbDateFormat";
            resources.ApplyResources(tlpMain, "tlpMain");
            tlpMain.Controls.Add(lbForEntity, 0, 0);
            tlpMain.Controls.Add(cbDateFormat, 1, 2);
            tlpMain.Controls.Add(lbProperty, 0, 1);
            tlpMain.Controls.Add(cbProperties, 1, 1);
            tlpMain.Controls.Add(cbForEntity, 1, 0);
            tlpMain.Controls.Add(lbDateFormat, 0, 2);
            tlpMain.Name = "tlpMain";
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(tlpMain);
            Name = "PropertiesControl";
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}

/*
 * Edits the settings of one Thumbnail job type: whether an icon is written when no thumbnail is
 * available, the raster format, the JPEG quality and the raster size. The constructor stores the
 * passed configuration, builds the controls, works on the result of Clone() as TempSpecificConfig
 * and finally loads the saved values into the controls. Every control has a change handler that
 * writes its value straight into TempSpecificConfig, so the setters run during setup also fill it.
 * GetValues returns that temporary object, and Config itself is only read.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    #region ThumbnailSpecificSettingControl Kontrol

    /// <summary>
    /// Zobrazí nastavení konkrétního typu jobu úlohy Thumbnail
    /// </summary>
    public class ThumbnailSpecificSettingControl : BaseConfigControl
    {
        #region  Components Designer

        /// <summary>
        /// Container for designer components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.CheckBox chbWriteIconWhenThumbnailNotAvailable;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbRasterSettings;
        /// <summary>
        /// Holds the format strings returned by VPCCore.Utils.GetSupportedRasterFormats; a
        /// selection is turned back into the enum with ToSupportedRasterFormatsEnum.
        /// </summary>
        private System.Windows.Forms.ComboBox cbRasterFormat;
        private System.Windows.Forms.Label lbCompresion;
        /// <summary>
        /// JPEG quality; its change handler copies the whole-number value into
        /// TempSpecificConfig.JepgQuality, and it is enabled only while JPG is the selected format.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudCompresion;
        private System.Windows.Forms.Label lbRasterFormat;
        /// <summary>
        /// Velikost rastrových náhledů
        /// </summary>
        private RasterSizeEnumComboBox cbRasterSizeEnum;
        /// <summary>
        /// Štítek Velikost rastrových náhledů
        /// </summary>
        private System.Windows.Forms.Label lblRasterSize;

        #endregion

        #region Konstruktor a inicializace

        /// <summary>
        /// Inicializuje novou instanci třídy <see cref="ThumbnailSpecificSettingControl"/>.
        /// </summary>
        /// <param name="vpcCore">Core nástroje, vyžadován některými kontroly</param>
        /// <param name="config">Konfigurace, avšak pouze specifická z ThumbnailConfiguration</param>
        public ThumbnailSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config)
            : base(vpcCore)
        {
            // Config must be set before InitializeComponents, which reads it to build
            // TempSpecificConfig.
            Config = config;
            InitializeComponents();
            // Runs last so the saved values replace the defaults chosen during setup, and their
            // change handlers write them into TempSpecificConfig.
            UpdateValuesBySaveConfig();
        }

        /// <summary>
        /// Inicializuje novou instanci třídy. 
        /// </summary>
        private void InitializeComponents()
        {
            // Any exception here, including the one rethrown by InitializeRasterSizeResources, is
            // shown in a message box, and the remaining setup steps after the failing one are
            // skipped.
            try
            {
                InitializeComponent();
                this.DisplayName = Resources.ThumbnailSpecificSettingControl_DisplayName;
                this.BaseControl = this;

                // Vytvoři dočasníé konfigurace
                if (Config == null)
                    Config = new ThumbnailSpecificConfiguration();

                // When Config came in as another BaseSpecificConfiguration type, the cast yields
                // null and a default ThumbnailSpecificConfiguration is used instead;
                // UpdateValuesBySaveConfig then leaves the controls at their defaults.
                var conf = Config as ThumbnailSpecificConfiguration;
                // Must be assigned before the combo and numeric setters below, because their
                // change handlers write into TempSpecificConfig.
                TempSpecificConfig = conf != null ? conf.Clone() as ThumbnailSpecificConfiguration : new ThumbnailSpecificConfiguration();

                // Inicializace prostředků typu rastrového náhledu
                InitializeRasterSizeResources();

                // Filling the list and selecting the first item raises SelectedIndexChanged, which
                // stores that format in TempSpecificConfig and sets whether compression is
                // enabled.
                this.cbRasterFormat.Items.AddRange(this.VPCCore.Utils.GetSupportedRasterFormats().ToArray());
                if (this.cbRasterFormat.Items.Count > 0) this.cbRasterFormat.SelectedIndex = 0;
                // Overrides the designer value of 99; ValueChanged then stores 98 in
                // TempSpecificConfig.JepgQuality until saved values are loaded.
                this.nudCompresion.Value = 98;  // Lepší kvalita, větší velikost
            }
            catch (Exception e)
            {
                Messages.ShowErrorMessageBox(String.Format(Resources.CommonControls_InitializeComponents,
                    this.DisplayName, e.Message), String.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Fills the raster size combo with its selectable sizes and their display texts, and
        /// selects the first one.
        /// </summary>
        private void InitializeRasterSizeResources()
        {
            try
            {
                // Without a core the combo stays empty, and UpdateValuesBySaveConfig then skips
                // the raster size because it checks the item count.
                if (VPCCore == null)
                    return;

                // Inicializace možných hodnot a aktivace
                cbRasterSizeEnum.SetItemsWithDisplayNames((new[]
                {
                    new { RS = RasterSize.WH254,    T = Resources.RasterSize_WH254   },
                    new { RS = RasterSize.WH120,    T = Resources.RasterSize_WH120   },
                }).ToDictionary(x => x.RS, x => x.T));

                // Selecting an item raises CbRasterSizeEnum_SelectedIndexChanged, which writes
                // that size into TempSpecificConfig.
                if (cbRasterSizeEnum.Items.Count > 0) cbRasterSizeEnum.SelectedIndex = 0;
            }
            catch (Exception e)
            {
                // Rethrown with the class, method and setting name, so InitializeComponents
                // reports it in a message box.
                throw new Exception(String.Format(Resources.CommonControls_UnableSetValueInCombobox,
                    this.GetType().Name, MethodBase.GetCurrentMethod().Name,
                    Resources.ThumbnailRasterSize, e.Message));
            }
        }

        #endregion

        #region Validace a získání hodnot

        /// <summary>
        /// Aktualizace hodnot kontrol podle uložené konfigurace
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // Does nothing unless Config is a ThumbnailSpecificConfiguration; each assignment
                // below fires the matching change handler, so TempSpecificConfig follows the saved
                // values.
                if (Config != null)
                {
                    var conf = Config as ThumbnailSpecificConfiguration;
                    if (conf != null)
                    {
                        chbWriteIconWhenThumbnailNotAvailable.Checked = conf.WriteIconWhenThumbnailNotAvailable;
                        if (cbRasterFormat.Items.Count > 0)
                            cbRasterFormat.SelectedItem = conf.RasterFormat.GetDescription();
                        // NumericUpDown throws when the saved quality lies outside its Minimum and
                        // Maximum; the catch shows the error, and the raster size below is then
                        // not loaded.
                        nudCompresion.Value = conf.JepgQuality;

                        // Uložená hodnota cbRasterSizeEnum
                        if (cbRasterSizeEnum.Items.Count > 0)
                            cbRasterSizeEnum.SelectedEnumValue = conf.RasterSize;
                    }
                }
            }
            catch (Exception e)
            {
                Messages.ShowErrorMessageBox(String.Format(Resources.CommonControls_UpdateValuesBySaveConfig,
                    this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, e.Message),
                    String.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Získá hodnoty v této kontrole
        /// </summary>
        /// <returns>Hodnoty v této kontrole</returns>
        public sealed override object GetValues()
        {
            try
            {
                // Returns the live temporary object kept current by the change handlers, not a new
                // one, so later edits in the control still show up in it.
                return TempSpecificConfig;
            }
            catch (Exception e)
            {
                throw new Exception(String.Format(Resources.CommonControls_UnableGetValues, this.DisplayName,
                    this.GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        /// <summary>
        /// Validuje hodnoty kontrol
        /// </summary>
        /// <returns>Pokud proběhla validace v pořádku tj. true, false není-li něco v pořádku.</returns>
        public sealed override bool ValidateValues()
        {
            try
            {
                // No checks are made here; the drop-down lists only offer their listed items, and
                // the numeric box keeps the quality within its own range.
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(String.Format(Resources.CommonControls_UnableValidateValues,
                    this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, e.Message));
            }
        }

        #endregion

        #region Control events

        /// <summary>
        /// Při načtení kontroly
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
            // Runs on the Load event wired in InitializeComponent.
            try
            {
                SetTextInControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(String.Format(Resources.CategoryRulesSettingControl_LoadErrorControl,
                    this.DisplayName, ex.Message), String.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// CheckedChanged u checkboxu WriteIconWhenThumbnailNotAvailable
        /// </summary>
        private void CheckBoxWriteIconWhenThumbnailNotAvailable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the checkbox into the temporary configuration on every change, including
                // the change made while saved values are loaded.
                TempSpecificConfig.WriteIconWhenThumbnailNotAvailable = chbWriteIconWhenThumbnailNotAvailable.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(String.Format(Resources.CommonControls_ErrorDuringChangeValueFor,
                    Resources.ThumbnailSpecificSettingControl_WriteIconWhenThumbnailNotAvailable, ex.Message),
                    string.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Event SelectedIndexChanged u comboboxu cbRasterFormat
        /// </summary>
        private void ComboBoxRasterFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null when no item is selected, and nothing is stored then.
                if (cbRasterFormat.SelectedItem == null)
                    return;

                TempSpecificConfig.RasterFormat = cbRasterFormat.SelectedItem.ToString().ToSupportedRasterFormatsEnum();
                // Compression applies only to JPG; any other format disables the box, and the
                // stored JepgQuality keeps its last value.
                nudCompresion.Enabled = cbRasterFormat.SelectedItem.ToString().ToSupportedRasterFormatsEnum().Equals(SupportedRasterFormats.JPG) ? true : false;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(String.Format("{0}.\r\n{1}", Resources.CommonControls_RasterFormat,
                    Resources.CommonControls_DeferUpdates, ex.Message), String.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Event ValueChanged u numericUpAndDownCompresion
        /// </summary>
        private void NumericUpAndDownCompresion_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int i;
                // The decimal value is parsed as text; a whole number such as 98 becomes 98, while
                // a value with a fractional part fails the parse and leaves JepgQuality unchanged.
                if (int.TryParse(nudCompresion.Value.ToString(), out i))
                {
                    TempSpecificConfig.JepgQuality = i;
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(String.Format("{0}.\r\n{1}", Resources.CommonControls_Compresion,
                    Resources.CommonControls_DeferUpdates, ex.Message), String.Empty, MessageBoxButtons.OK);
            }
        }

        #endregion

        #region Vývojka

        /// <summary>
        /// Event SelectedIndexChanged u comboboxu cbRasterSizeEnum
        /// </summary>
        private void CbRasterSizeEnum_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbRasterSizeEnum.SelectedItem == null)
                    return;

                // Stores the enum value behind the selected display text.
                TempSpecificConfig.RasterSize = cbRasterSizeEnum.SelectedEnumValue;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(String.Format("{0}.\r\n{1}", Resources.CommonControls_ErrorDuringChangeValueFor,
                    Resources.ThumbnailRasterSize, ex.Message), string.Empty, MessageBoxButtons.OK);
            }
        }

        #endregion

        #region Ostatní metody

        /// <summary>
        /// Called from LoadControl; it has an empty body.
        /// </summary>
        private void SetTextInControl()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// (Pouze pro výměnu dat s jinými kontrolami) Konfigurační data
        /// </summary>
        private BaseSpecificConfiguration Config { get; set; }

        /// <summary>
        /// Dočasná konfigurace této kontroly
        /// </summary>
        private ThumbnailSpecificConfiguration TempSpecificConfig { get; set; }

        #endregion

        #region Used Designer Code

        /// <summary>
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">Hodnota true, když by se měly spravované prostředky odstranit; jinak za hodnotu false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only when the designer created one, hence the null
            // check before disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Vyžadovaná metoda pro podporu Návrháře
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThumbnailSpecificSettingControl));
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.chbWriteIconWhenThumbnailNotAvailable = new System.Windows.Forms.CheckBox();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbRasterSettings = new System.Windows.Forms.GroupBox();
            this.cbRasterSizeEnum = new EVBERA.VaultPublisherConfiguration.ConfigControls.RasterSizeEnumComboBox();
            this.lblRasterSize = new System.Windows.Forms.Label();
            this.lbRasterFormat = new System.Windows.Forms.Label();
            this.lbCompresion = new System.Windows.Forms.Label();
            this.nudCompresion = new System.Windows.Forms.NumericUpDown();
            this.cbRasterFormat = new System.Windows.Forms.ComboBox();
            this.gbSettings.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.gbRasterSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCompresion)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSettings
            // 
            resources.ApplyResources(this.gbSettings, "gbSettings");
            this.gbSettings.Controls.Add(this.chbWriteIconWhenThumbnailNotAvailable);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.TabStop = false;
            // 
            // chbWriteIconWhenThumbnailNotAvailable
            // 
            resources.ApplyResources(this.chbWriteIconWhenThumbnailNotAvailable, "chbWriteIconWhenThumbnailNotAvailable");
            this.chbWriteIconWhenThumbnailNotAvailable.Name = "chbWriteIconWhenThumbnailNotAvailable";
            this.chbWriteIconWhenThumbnailNotAvailable.UseVisualStyleBackColor = true;
            this.chbWriteIconWhenThumbnailNotAvailable.CheckedChanged += new System.EventHandler(this.CheckBoxWriteIconWhenThumbnailNotAvailable_CheckedChanged);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbSettings, 0, 0);
            this.tlpMain.Controls.Add(this.gbRasterSettings, 0, 1);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbRasterSettings
            // 
            resources.ApplyResources(this.gbRasterSettings, "gbRasterSettings");
            this.gbRasterSettings.Controls.Add(this.cbRasterSizeEnum);
            this.gbRasterSettings.Controls.Add(this.lblRasterSize);
            this.gbRasterSettings.Controls.Add(this.lbRasterFormat);
            this.gbRasterSettings.Controls.Add(this.lbCompresion);
            this.gbRasterSettings.Controls.Add(this.nudCompresion);
            this.gbRasterSettings.Controls.Add(this.cbRasterFormat);
            this.gbRasterSettings.Name = "gbRasterSettings";
            this.gbRasterSettings.TabStop = false;
            // 
            // cbRasterSizeEnum
            // 
            resources.ApplyResources(this.cbRasterSizeEnum, "cbRasterSizeEnum");
            this.cbRasterSizeEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRasterSizeEnum.FormattingEnabled = true;
            this.cbRasterSizeEnum.Name = "cbRasterSizeEnum";
            this.cbRasterSizeEnum.SelectedEnumValue = EVBERA.VaultPublisherConfiguration.Enums.RasterSize.WH32;
            this.cbRasterSizeEnum.SelectedIndexChanged += new System.EventHandler(this.CbRasterSizeEnum_SelectedIndexChanged);
            // 
            // lblRasterSize
            // 
            resources.ApplyResources(this.lblRasterSize, "lblRasterSize");
            this.lblRasterSize.Name = "lblRasterSize";
            // 
            // lbRasterFormat
            // 
            resources.ApplyResources(this.lbRasterFormat, "lbRasterFormat");
            this.lbRasterFormat.Name = "lbRasterFormat";
            // 
            // lbCompresion
            // 
            resources.ApplyResources(this.lbCompresion, "lbCompresion");
            this.lbCompresion.Name = "lbCompresion";
            // 
            // nudCompresion
            // 
            resources.ApplyResources(this.nudCompresion, "nudCompresion");
            this.nudCompresion.Name = "nudCompresion";
            this.nudCompresion.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudCompresion.ValueChanged += new System.EventHandler(this.NumericUpAndDownCompresion_ValueChanged);
            // 
            // cbRasterFormat
            // 
            resources.ApplyResources(this.cbRasterFormat, "cbRasterFormat");
            this.cbRasterFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRasterFormat.FormattingEnabled = true;
            this.cbRasterFormat.Name = "cbRasterFormat";
            this.cbRasterFormat.SelectedIndexChanged += new System.EventHandler(this.ComboBoxRasterFormat_SelectedIndexChanged);
            // 
            // ThumbnailSpecificSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "ThumbnailSpecificSettingControl";
            this.Load += new System.EventHandler(this.LoadControl);
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.gbRasterSettings.ResumeLayout(false);
            this.gbRasterSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCompresion)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion
    }

    #endregion

    #region RasterSizeEnumComboBox Kontrol

    /// <summary>
    /// Generická kontrola pro výběr z hodnot výčtu RasterSize zobrazovaných hodnot přidaných manuálně
    /// </summary>
    public class RasterSizeEnumComboBox : EnumComboBox2<RasterSize>
    {
        /// <summary>
        /// Inicializuje novou instanci třídy <see cref="RasterSizeEnumComboBox"/>.
        /// </summary>
        public RasterSizeEnumComboBox() : base()
        {
        }
    }

    #endregion
}

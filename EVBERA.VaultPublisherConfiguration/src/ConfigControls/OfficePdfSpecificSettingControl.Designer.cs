namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class OfficePdfSpecificSettingControl
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfficePdfSpecificSettingControl));
            this.gbPublishRange = new System.Windows.Forms.GroupBox();
            this.chbOnlyActiveSheets = new System.Windows.Forms.CheckBox();
            this.chbPageAsSeparateFile = new System.Windows.Forms.CheckBox();
            this.gbPublishRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPublishRange
            // 
            resources.ApplyResources(this.gbPublishRange, "gbPublishRange");
            this.gbPublishRange.Controls.Add(this.chbOnlyActiveSheets);
            this.gbPublishRange.Name = "gbPublishRange";
            this.gbPublishRange.TabStop = false;
            // 
            // chbOnlyActiveSheets
            // 
            resources.ApplyResources(this.chbOnlyActiveSheets, "chbOnlyActiveSheets");
            this.chbOnlyActiveSheets.Name = "chbOnlyActiveSheets";
            this.chbOnlyActiveSheets.UseVisualStyleBackColor = true;
            this.chbOnlyActiveSheets.CheckedChanged += new System.EventHandler(this.CheckBoxOnlyActiveSheets_CheckedChanged);
            // 
            // chbPageAsSeparateFile
            // 
            resources.ApplyResources(this.chbPageAsSeparateFile, "chbPageAsSeparateFile");
            this.chbPageAsSeparateFile.Name = "chbPageAsSeparateFile";
            this.chbPageAsSeparateFile.UseVisualStyleBackColor = true;
            this.chbPageAsSeparateFile.CheckedChanged += new System.EventHandler(this.chbPageAsSeparateFile_CheckedChanged);
            // 
            // OfficePdfSpecificSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chbPageAsSeparateFile);
            this.Controls.Add(this.gbPublishRange);
            this.Name = "OfficePdfSpecificSettingControl";
            this.Load += new System.EventHandler(this.LoadControl);
            this.gbPublishRange.ResumeLayout(false);
            this.gbPublishRange.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox gbPublishRange;
        private System.Windows.Forms.CheckBox chbOnlyActiveSheets;
        private System.Windows.Forms.CheckBox chbPageAsSeparateFile;
    }
}

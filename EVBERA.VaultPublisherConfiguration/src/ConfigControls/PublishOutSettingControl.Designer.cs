namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class PublishOutSettingControl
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PublishOutSettingControl));
            this.gbPath = new System.Windows.Forms.GroupBox();
            this.btnRootPath = new System.Windows.Forms.Button();
            this.lbRoot = new System.Windows.Forms.Label();
            this.tbRoot = new System.Windows.Forms.TextBox();
            this.lbPathSetting = new System.Windows.Forms.Label();
            this.cbPathModeSetting = new System.Windows.Forms.ComboBox();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbPath.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPath
            // 
            resources.ApplyResources(this.gbPath, "gbPath");
            this.gbPath.Controls.Add(this.btnRootPath);
            this.gbPath.Controls.Add(this.lbRoot);
            this.gbPath.Controls.Add(this.tbRoot);
            this.gbPath.Controls.Add(this.lbPathSetting);
            this.gbPath.Controls.Add(this.cbPathModeSetting);
            this.gbPath.Name = "gbPath";
            this.gbPath.TabStop = false;
            // 
            // btnRootPath
            // 
            resources.ApplyResources(this.btnRootPath, "btnRootPath");
            this.btnRootPath.Name = "btnRootPath";
            this.btnRootPath.UseVisualStyleBackColor = true;
            this.btnRootPath.Click += new System.EventHandler(this.ButtonRootPath_Click);
            // 
            // lbRoot
            // 
            resources.ApplyResources(this.lbRoot, "lbRoot");
            this.lbRoot.Name = "lbRoot";
            // 
            // tbRoot
            // 
            resources.ApplyResources(this.tbRoot, "tbRoot");
            this.tbRoot.Name = "tbRoot";
            this.tbRoot.TextChanged += new System.EventHandler(this.TextBoxRoot_TextChanged);
            // 
            // lbPathSetting
            // 
            resources.ApplyResources(this.lbPathSetting, "lbPathSetting");
            this.lbPathSetting.Name = "lbPathSetting";
            // 
            // cbPathModeSetting
            // 
            resources.ApplyResources(this.cbPathModeSetting, "cbPathModeSetting");
            this.cbPathModeSetting.BackColor = System.Drawing.Color.White;
            this.cbPathModeSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPathModeSetting.FormattingEnabled = true;
            this.cbPathModeSetting.Name = "cbPathModeSetting";
            this.cbPathModeSetting.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPathModeSetting_SelectedIndexChanged);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbPath, 0, 0);
            this.tlpMain.Name = "tlpMain";
            // 
            // PublishOutSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "PublishOutSettingControl";
            this.Load += new System.EventHandler(this.LoadControl);
            this.gbPath.ResumeLayout(false);
            this.gbPath.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbPath;
        private System.Windows.Forms.Button btnRootPath;
        private System.Windows.Forms.Label lbRoot;
        private System.Windows.Forms.TextBox tbRoot;
        private System.Windows.Forms.Label lbPathSetting;
        private System.Windows.Forms.ComboBox cbPathModeSetting;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
    }
}

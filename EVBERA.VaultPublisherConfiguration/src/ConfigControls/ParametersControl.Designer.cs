namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class ParametersControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParametersControl));
            this.cbParameters = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbParameters
            // 
            resources.ApplyResources(this.cbParameters, "cbParameters");
            this.cbParameters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParameters.FormattingEnabled = true;
            this.cbParameters.Name = "cbParameters";
            this.cbParameters.SelectedIndexChanged += new System.EventHandler(this.cbParameters_SelectedIndexChanged);
            // 
            // ParametersControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.cbParameters);
            this.Name = "ParametersControl";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cbParameters;
    }
}

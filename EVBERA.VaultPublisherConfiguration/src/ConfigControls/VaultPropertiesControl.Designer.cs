namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class VaultPropertiesControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tplMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblVaultProperty = new System.Windows.Forms.Label();
            this.cbVaultProperties = new System.Windows.Forms.ComboBox();
            this.btnAddVaultProperty = new System.Windows.Forms.Button();
            this.lblBomColumns = new System.Windows.Forms.Label();
            this.tplMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tplMain
            // 
            this.tplMain.ColumnCount = 3;
            this.tplMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tplMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tplMain.Controls.Add(this.lblVaultProperty, 0, 0);
            this.tplMain.Controls.Add(this.cbVaultProperties, 1, 0);
            this.tplMain.Controls.Add(this.btnAddVaultProperty, 2, 0);
            this.tplMain.Controls.Add(this.lblBomColumns, 0, 1);
            this.tplMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplMain.Location = new System.Drawing.Point(0, 0);
            this.tplMain.Name = "tplMain";
            this.tplMain.RowCount = 2;
            this.tplMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tplMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tplMain.Size = new System.Drawing.Size(783, 48);
            this.tplMain.TabIndex = 4;
            // 
            // lblVaultProperty
            // 
            this.lblVaultProperty.AutoSize = true;
            this.lblVaultProperty.Location = new System.Drawing.Point(3, 0);
            this.lblVaultProperty.Name = "lblVaultProperty";
            this.lblVaultProperty.Size = new System.Drawing.Size(46, 13);
            this.lblVaultProperty.TabIndex = 0;
            this.lblVaultProperty.Text = "Property";
            // 
            // cbVaultProperties
            // 
            this.cbVaultProperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbVaultProperties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVaultProperties.FormattingEnabled = true;
            this.cbVaultProperties.Location = new System.Drawing.Point(103, 3);
            this.cbVaultProperties.Name = "cbVaultProperties";
            this.cbVaultProperties.Size = new System.Drawing.Size(577, 21);
            this.cbVaultProperties.TabIndex = 1;
            // 
            // btnAddVaultProperty
            // 
            this.btnAddVaultProperty.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddVaultProperty.Location = new System.Drawing.Point(686, 3);
            this.btnAddVaultProperty.Name = "btnAddVaultProperty";
            this.btnAddVaultProperty.Size = new System.Drawing.Size(94, 23);
            this.btnAddVaultProperty.TabIndex = 4;
            this.btnAddVaultProperty.Text = "Add";
            this.btnAddVaultProperty.UseVisualStyleBackColor = true;
            this.btnAddVaultProperty.Click += new System.EventHandler(this.btnAddVaultProperty_Click);
            // 
            // lblBomColumns
            // 
            this.lblBomColumns.AutoSize = true;
            this.lblBomColumns.Location = new System.Drawing.Point(3, 40);
            this.lblBomColumns.Name = "lblBomColumns";
            this.lblBomColumns.Size = new System.Drawing.Size(0, 13);
            this.lblBomColumns.TabIndex = 5;
            // 
            // VaultPropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tplMain);
            this.Name = "VaultPropertiesControl";
            this.Size = new System.Drawing.Size(783, 48);
            this.tplMain.ResumeLayout(false);
            this.tplMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tplMain;
        private System.Windows.Forms.Label lblVaultProperty;
        private System.Windows.Forms.ComboBox cbVaultProperties;
        private System.Windows.Forms.Button btnAddVaultProperty;
        private System.Windows.Forms.Label lblBomColumns;
    }
}

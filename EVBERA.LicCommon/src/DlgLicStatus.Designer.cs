namespace EVBERA.LicCommon
{
    partial class DlgLicStatus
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgLicStatus));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnLoadLicFile = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnSendLicReq = new System.Windows.Forms.Button();
            this.btnResetLicence = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnSwitchDetail = new System.Windows.Forms.Button();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.btnOnlineRegistration = new System.Windows.Forms.Button();
            this.lblAppName = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLoadLicFile
            // 
            resources.ApplyResources(this.btnLoadLicFile, "btnLoadLicFile");
            this.btnLoadLicFile.BackColor = System.Drawing.Color.DarkBlue;
            this.btnLoadLicFile.ForeColor = System.Drawing.Color.White;
            this.btnLoadLicFile.Name = "btnLoadLicFile";
            this.toolTip.SetToolTip(this.btnLoadLicFile, resources.GetString("btnLoadLicFile.ToolTip"));
            this.btnLoadLicFile.UseVisualStyleBackColor = false;
            this.btnLoadLicFile.Click += new System.EventHandler(this.btnLoadLicFile_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            resources.ApplyResources(this.statusLabel, "statusLabel");
            // 
            // btnSendLicReq
            // 
            resources.ApplyResources(this.btnSendLicReq, "btnSendLicReq");
            this.btnSendLicReq.BackColor = System.Drawing.Color.DarkBlue;
            this.btnSendLicReq.ForeColor = System.Drawing.Color.White;
            this.btnSendLicReq.Name = "btnSendLicReq";
            this.toolTip.SetToolTip(this.btnSendLicReq, resources.GetString("btnSendLicReq.ToolTip"));
            this.btnSendLicReq.UseVisualStyleBackColor = false;
            this.btnSendLicReq.Click += new System.EventHandler(this.btnSendLicReq_Click);
            // 
            // btnResetLicence
            // 
            resources.ApplyResources(this.btnResetLicence, "btnResetLicence");
            this.btnResetLicence.BackColor = System.Drawing.Color.DarkBlue;
            this.btnResetLicence.ForeColor = System.Drawing.Color.White;
            this.btnResetLicence.Name = "btnResetLicence";
            this.toolTip.SetToolTip(this.btnResetLicence, resources.GetString("btnResetLicence.ToolTip"));
            this.btnResetLicence.UseVisualStyleBackColor = false;
            this.btnResetLicence.Click += new System.EventHandler(this.btnResetLicence_Click);
            // 
            // btnSwitchDetail
            // 
            resources.ApplyResources(this.btnSwitchDetail, "btnSwitchDetail");
            this.btnSwitchDetail.BackColor = System.Drawing.Color.Transparent;
            this.btnSwitchDetail.ForeColor = System.Drawing.Color.White;
            this.btnSwitchDetail.ImageList = this.imgList;
            this.btnSwitchDetail.Name = "btnSwitchDetail";
            this.btnSwitchDetail.UseVisualStyleBackColor = false;
            this.btnSwitchDetail.Click += new System.EventHandler(this.btnSwitchDetail_Click);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "ArrowDown.gif");
            this.imgList.Images.SetKeyName(1, "ArrowUp.gif");
            this.imgList.Images.SetKeyName(2, "ArrowDownWhite.gif");
            this.imgList.Images.SetKeyName(3, "ArrowUpWhite.gif");
            // 
            // btnOnlineRegistration
            // 
            resources.ApplyResources(this.btnOnlineRegistration, "btnOnlineRegistration");
            this.btnOnlineRegistration.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnOnlineRegistration.ForeColor = System.Drawing.Color.White;
            this.btnOnlineRegistration.Name = "btnOnlineRegistration";
            this.btnOnlineRegistration.UseVisualStyleBackColor = false;
            this.btnOnlineRegistration.Click += new System.EventHandler(this.btnRunRegistration_Click);
            // 
            // lblAppName
            // 
            resources.ApplyResources(this.lblAppName, "lblAppName");
            this.lblAppName.Name = "lblAppName";
            // 
            // pbLogo
            // 
            this.pbLogo.Image = global::EVBERA.LicCommon.Properties.Resources.valrizo210x120;
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.ColumnHeadersVisible = false;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Key,
            this.Value});
            this.dataGridView.GridColor = System.Drawing.Color.LightSteelBlue;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // Key
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Key.DefaultCellStyle = dataGridViewCellStyle1;
            this.Key.Frozen = true;
            resources.ApplyResources(this.Key, "Key");
            this.Key.Name = "Key";
            this.Key.ReadOnly = true;
            this.Key.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Value
            // 
            this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Value, "Value");
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            // 
            // DlgLicStatus
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblAppName);
            this.Controls.Add(this.btnOnlineRegistration);
            this.Controls.Add(this.btnSwitchDetail);
            this.Controls.Add(this.btnResetLicence);
            this.Controls.Add(this.btnSendLicReq);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.btnLoadLicFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgLicStatus";
            this.Load += new System.EventHandler(this.DlgLicStatus_Load);
            this.Shown += new System.EventHandler(this.DlgLicStatus_Shown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnLoadLicFile;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.Button btnSendLicReq;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnResetLicence;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Button btnSwitchDetail;
        private System.Windows.Forms.Button btnOnlineRegistration;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Key;
        private System.Windows.Forms.DataGridView dataGridView;



    }
}

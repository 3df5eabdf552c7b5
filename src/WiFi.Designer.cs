namespace DownUtility
{
    partial class WiFi
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiFi));
            this.labelFileCA = new System.Windows.Forms.Label();
            this.buttonCA = new System.Windows.Forms.Button();
            this.textBoxCA = new System.Windows.Forms.TextBox();
            this.buttonPEM = new System.Windows.Forms.Button();
            this.textBoxPEM = new System.Windows.Forms.TextBox();
            this.labelFilePEM = new System.Windows.Forms.Label();
            this.buttonKey = new System.Windows.Forms.Button();
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.labelFileKey = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.comboBoxEAP = new System.Windows.Forms.ComboBox();
            this.labelEAP = new System.Windows.Forms.Label();
            this.openFileDialogKey = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogWiFi = new System.Windows.Forms.SaveFileDialog();
            this.toolTipWiFi = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // labelFileCA
            // 
            this.labelFileCA.AutoSize = true;
            this.labelFileCA.Location = new System.Drawing.Point(175, 52);
            this.labelFileCA.Name = "labelFileCA";
            this.labelFileCA.Size = new System.Drawing.Size(93, 13);
            this.labelFileCA.TabIndex = 0;
            this.labelFileCA.Text = "Cert Authority (CA)";
            // 
            // buttonCA
            // 
            this.buttonCA.Location = new System.Drawing.Point(144, 48);
            this.buttonCA.Name = "buttonCA";
            this.buttonCA.Size = new System.Drawing.Size(21, 20);
            this.buttonCA.TabIndex = 2;
            this.buttonCA.Text = "..";
            this.buttonCA.UseVisualStyleBackColor = true;
            this.buttonCA.Click += new System.EventHandler(this.buttonCA_Click);
            // 
            // textBoxCA
            // 
            this.textBoxCA.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxCA.Location = new System.Drawing.Point(12, 48);
            this.textBoxCA.Name = "textBoxCA";
            this.textBoxCA.ReadOnly = true;
            this.textBoxCA.Size = new System.Drawing.Size(126, 20);
            this.textBoxCA.TabIndex = 34;
            this.textBoxCA.TabStop = false;
            this.textBoxCA.Text = "<<Required>>";
            this.textBoxCA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxCA.DoubleClick += new System.EventHandler(this.textBoxCA_DoubleClick);
            // 
            // buttonPEM
            // 
            this.buttonPEM.Location = new System.Drawing.Point(144, 84);
            this.buttonPEM.Name = "buttonPEM";
            this.buttonPEM.Size = new System.Drawing.Size(21, 20);
            this.buttonPEM.TabIndex = 3;
            this.buttonPEM.Text = "..";
            this.buttonPEM.UseVisualStyleBackColor = true;
            this.buttonPEM.Click += new System.EventHandler(this.buttonPEM_Click);
            // 
            // textBoxPEM
            // 
            this.textBoxPEM.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxPEM.Location = new System.Drawing.Point(12, 84);
            this.textBoxPEM.Name = "textBoxPEM";
            this.textBoxPEM.ReadOnly = true;
            this.textBoxPEM.Size = new System.Drawing.Size(126, 20);
            this.textBoxPEM.TabIndex = 38;
            this.textBoxPEM.TabStop = false;
            this.textBoxPEM.Text = "<<Required>>";
            this.textBoxPEM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxPEM.DoubleClick += new System.EventHandler(this.textBoxPEM_DoubleClick);
            // 
            // labelFilePEM
            // 
            this.labelFilePEM.AutoSize = true;
            this.labelFilePEM.Location = new System.Drawing.Point(175, 88);
            this.labelFilePEM.Name = "labelFilePEM";
            this.labelFilePEM.Size = new System.Drawing.Size(74, 13);
            this.labelFilePEM.TabIndex = 37;
            this.labelFilePEM.Text = "Client Cert File";
            // 
            // buttonKey
            // 
            this.buttonKey.Location = new System.Drawing.Point(144, 120);
            this.buttonKey.Name = "buttonKey";
            this.buttonKey.Size = new System.Drawing.Size(21, 20);
            this.buttonKey.TabIndex = 4;
            this.buttonKey.Text = "..";
            this.buttonKey.UseVisualStyleBackColor = true;
            this.buttonKey.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // textBoxKey
            // 
            this.textBoxKey.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxKey.Location = new System.Drawing.Point(12, 120);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.ReadOnly = true;
            this.textBoxKey.Size = new System.Drawing.Size(126, 20);
            this.textBoxKey.TabIndex = 41;
            this.textBoxKey.TabStop = false;
            this.textBoxKey.Text = "<<Required>>";
            this.textBoxKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxKey.DoubleClick += new System.EventHandler(this.textBoxKey_DoubleClick);
            // 
            // labelFileKey
            // 
            this.labelFileKey.AutoSize = true;
            this.labelFileKey.Location = new System.Drawing.Point(175, 124);
            this.labelFileKey.Name = "labelFileKey";
            this.labelFileKey.Size = new System.Drawing.Size(73, 13);
            this.labelFileKey.TabIndex = 40;
            this.labelFileKey.Text = "Client Key File";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(12, 163);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(66, 28);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonCreate
            // 
            this.buttonCreate.Enabled = false;
            this.buttonCreate.Location = new System.Drawing.Point(195, 163);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(73, 28);
            this.buttonCreate.TabIndex = 11;
            this.buttonCreate.Text = "Create";
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // comboBoxEAP
            // 
            this.comboBoxEAP.FormattingEnabled = true;
            this.comboBoxEAP.Items.AddRange(new object[] {
            "EAP-PEAP",
            "EAP-TLS"});
            this.comboBoxEAP.Location = new System.Drawing.Point(55, 12);
            this.comboBoxEAP.Name = "comboBoxEAP";
            this.comboBoxEAP.Size = new System.Drawing.Size(83, 21);
            this.comboBoxEAP.TabIndex = 1;
            this.comboBoxEAP.Text = "EAP-PEAP";
            this.comboBoxEAP.SelectedIndexChanged += new System.EventHandler(this.comboBoxEAP_SelectedIndexChanged);
            // 
            // labelEAP
            // 
            this.labelEAP.AutoSize = true;
            this.labelEAP.Location = new System.Drawing.Point(144, 15);
            this.labelEAP.Name = "labelEAP";
            this.labelEAP.Size = new System.Drawing.Size(58, 13);
            this.labelEAP.TabIndex = 46;
            this.labelEAP.Text = "EAP Mode";
            // 
            // openFileDialogKey
            // 
            this.openFileDialogKey.Filter = "All Files|*.*";
            this.openFileDialogKey.InitialDirectory = "./";
            // 
            // saveFileDialogWiFi
            // 
            this.saveFileDialogWiFi.Filter = "PTX File|*.ptx|All Files|*.*";
            this.saveFileDialogWiFi.InitialDirectory = "./";
            // 
            // WiFi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 201);
            this.Controls.Add(this.labelEAP);
            this.Controls.Add(this.comboBoxEAP);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonCreate);
            this.Controls.Add(this.buttonKey);
            this.Controls.Add(this.textBoxKey);
            this.Controls.Add(this.labelFileKey);
            this.Controls.Add(this.buttonPEM);
            this.Controls.Add(this.textBoxPEM);
            this.Controls.Add(this.labelFilePEM);
            this.Controls.Add(this.buttonCA);
            this.Controls.Add(this.textBoxCA);
            this.Controls.Add(this.labelFileCA);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "WiFi";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "WiFi Certificate";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelFileCA;
        private System.Windows.Forms.Label labelFilePEM;
        private System.Windows.Forms.Label labelFileKey;
        private System.Windows.Forms.Label labelEAP;
        private System.Windows.Forms.TextBox textBoxCA;
        private System.Windows.Forms.TextBox textBoxPEM;
        private System.Windows.Forms.TextBox textBoxKey;
        private System.Windows.Forms.Button buttonPEM;
        private System.Windows.Forms.Button buttonCA;
        private System.Windows.Forms.Button buttonKey;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonCreate;
        private System.Windows.Forms.ComboBox comboBoxEAP;
        private System.Windows.Forms.OpenFileDialog openFileDialogKey;
        private System.Windows.Forms.SaveFileDialog saveFileDialogWiFi;
        private System.Windows.Forms.ToolTip toolTipWiFi;
    }
}

namespace DownUtility
{
    public partial class Main
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.Container components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            menuStripMain = new System.Windows.Forms.MenuStrip();
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hexDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pglLogoToolStripItem = new System.Windows.Forms.ToolStripMenuItem();
            dorrafenSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            generalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            fontToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            powerUpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            demoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            headerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            generalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            powerUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            demoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hideToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            wiFiCertificateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            eAPPEAPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            eAPTLSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sOTICertificateLoadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cert802StripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            createCCMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            configModuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fileHeadersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            wiFiCertificateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            viewHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panelProps = new System.Windows.Forms.Panel();
            textBoxProps = new System.Windows.Forms.TextBox();
            labelProps = new System.Windows.Forms.Label();
            textBoxFileSize = new System.Windows.Forms.TextBox();
            labelFileSize = new System.Windows.Forms.Label();
            textBoxFileType = new System.Windows.Forms.TextBox();
            textBoxHW = new System.Windows.Forms.TextBox();
            textBoxFFS = new System.Windows.Forms.TextBox();
            labelFileType = new System.Windows.Forms.Label();
            labelHWType = new System.Windows.Forms.Label();
            labelFlashName = new System.Windows.Forms.Label();
            labelFileName = new System.Windows.Forms.Label();
            textBoxFile = new System.Windows.Forms.TextBox();
            openFileDialogMod = new System.Windows.Forms.OpenFileDialog();
            richTextBoxChar = new System.Windows.Forms.RichTextBox();
            pictureBoxImage = new System.Windows.Forms.PictureBox();
            panelPicture = new System.Windows.Forms.Panel();
            menuStripMain.SuspendLayout();
            panelProps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxImage).BeginInit();
            panelPicture.SuspendLayout();
            SuspendLayout();
            // 
            // menuStripMain
            // 
            menuStripMain.BackgroundImage = (System.Drawing.Image)resources.GetObject("menuStripMain.BackgroundImage");
            menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fileToolStripMenuItem, downloadToolStripMenuItem, configModuleToolStripMenuItem });
            menuStripMain.Location = new System.Drawing.Point(0, 0);
            menuStripMain.Name = "menuStripMain";
            menuStripMain.Size = new System.Drawing.Size(601, 24);
            menuStripMain.TabIndex = 0;
            menuStripMain.Text = "menuStripMain";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { openFileToolStripMenuItem, hexDisplayToolStripMenuItem, exitToolStripMenuItem });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            fileToolStripMenuItem.Text = "File";
            // 
            // openFileToolStripMenuItem
            // 
            openFileToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("openFileToolStripMenuItem.Image");
            openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            openFileToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            openFileToolStripMenuItem.Text = "Open File ...";
            openFileToolStripMenuItem.ToolTipText = "View or Modify Files";
            openFileToolStripMenuItem.Click += openFileToolStripMenuItem_Click;
            // 
            // hexDisplayToolStripMenuItem
            // 
            hexDisplayToolStripMenuItem.Name = "hexDisplayToolStripMenuItem";
            hexDisplayToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            hexDisplayToolStripMenuItem.Text = "Hex Display";
            hexDisplayToolStripMenuItem.Click += hexDisplayToolStripMenuItem_Click;
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            exitToolStripMenuItem.Text = "Exit";
            exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
            // 
            // downloadToolStripMenuItem
            // 
            downloadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { pglLogoToolStripItem, dorrafenSetupToolStripMenuItem, headerToolStripMenuItem, removeToolStripMenuItem, toolStripSeparator2, wiFiCertificateToolStripMenuItem, sOTICertificateLoadToolStripMenuItem, cert802StripMenuItem, toolStripSeparator3, createCCMToolStripMenuItem });
            downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            downloadToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            downloadToolStripMenuItem.Text = "Actions";
            // 
            // pglLogoToolStripItem
            // 
            pglLogoToolStripItem.Enabled = false;
            pglLogoToolStripItem.Image = (System.Drawing.Image)resources.GetObject("pglLogoToolStripItem.Image");
            pglLogoToolStripItem.Name = "pglLogoToolStripItem";
            pglLogoToolStripItem.Size = new System.Drawing.Size(199, 22);
            pglLogoToolStripItem.Text = "PGL Logo Header";
            pglLogoToolStripItem.ToolTipText = "Download PGL Logos";
            pglLogoToolStripItem.Click += pglLogoToolStripItem_Click;
            // 
            // dorrafenSetupToolStripMenuItem
            // 
            dorrafenSetupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { generalToolStripMenuItem1, fontToolStripMenuItem1, powerUpToolStripMenuItem1, demoToolStripMenuItem1, hideToolStripMenuItem });
            dorrafenSetupToolStripMenuItem.Enabled = false;
            dorrafenSetupToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("dorrafenSetupToolStripMenuItem.Image");
            dorrafenSetupToolStripMenuItem.Name = "dorrafenSetupToolStripMenuItem";
            dorrafenSetupToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            dorrafenSetupToolStripMenuItem.Text = "DORRAFEN-SETUP Header";
            dorrafenSetupToolStripMenuItem.ToolTipText = "DORRAFEN-SETUP to Load Online";
            // 
            // generalToolStripMenuItem1
            // 
            generalToolStripMenuItem1.Name = "generalToolStripMenuItem1";
            generalToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
            generalToolStripMenuItem1.Text = "General";
            generalToolStripMenuItem1.Click += generalDorrafenItem_Click;
            // 
            // fontToolStripMenuItem1
            // 
            fontToolStripMenuItem1.Name = "fontToolStripMenuItem1";
            fontToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
            fontToolStripMenuItem1.Text = "Font";
            fontToolStripMenuItem1.Click += fontDorrafenItem_Click;
            // 
            // powerUpToolStripMenuItem1
            // 
            powerUpToolStripMenuItem1.Name = "powerUpToolStripMenuItem1";
            powerUpToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
            powerUpToolStripMenuItem1.Text = "Power-Up";
            powerUpToolStripMenuItem1.Click += powerUpDorrafenItem_Click;
            // 
            // demoToolStripMenuItem1
            // 
            demoToolStripMenuItem1.Name = "demoToolStripMenuItem1";
            demoToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
            demoToolStripMenuItem1.Text = "Demo";
            demoToolStripMenuItem1.Click += demoDorrafenItem_Click;
            // 
            // hideToolStripMenuItem
            // 
            hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            hideToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            hideToolStripMenuItem.Text = "Hide";
            hideToolStripMenuItem.Click += hideToolStripMenuItem_Click;
            // 
            // headerToolStripMenuItem
            // 
            headerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { generalToolStripMenuItem, fontToolStripMenuItem, powerUpToolStripMenuItem, demoToolStripMenuItem, hideToolStripMenuItem1 });
            headerToolStripMenuItem.Enabled = false;
            headerToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("headerToolStripMenuItem.Image");
            headerToolStripMenuItem.Name = "headerToolStripMenuItem";
            headerToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            headerToolStripMenuItem.Text = "Download Header";
            headerToolStripMenuItem.ToolTipText = "Header to Load in Download Mode";
            // 
            // generalToolStripMenuItem
            // 
            generalToolStripMenuItem.Name = "generalToolStripMenuItem";
            generalToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            generalToolStripMenuItem.Text = "General";
            generalToolStripMenuItem.Click += generalDwnItem_Click;
            // 
            // fontToolStripMenuItem
            // 
            fontToolStripMenuItem.Name = "fontToolStripMenuItem";
            fontToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            fontToolStripMenuItem.Text = "Font";
            fontToolStripMenuItem.Click += fontDwnItem_Click;
            // 
            // powerUpToolStripMenuItem
            // 
            powerUpToolStripMenuItem.Name = "powerUpToolStripMenuItem";
            powerUpToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            powerUpToolStripMenuItem.Text = "Power-Up";
            powerUpToolStripMenuItem.Click += powerUpDwnItem_Click;
            // 
            // demoToolStripMenuItem
            // 
            demoToolStripMenuItem.Name = "demoToolStripMenuItem";
            demoToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            demoToolStripMenuItem.Text = "Demo";
            demoToolStripMenuItem.Click += demoDwnItem_Click;
            // 
            // hideToolStripMenuItem1
            // 
            hideToolStripMenuItem1.Name = "hideToolStripMenuItem1";
            hideToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
            hideToolStripMenuItem1.Text = "Hide";
            hideToolStripMenuItem1.Click += hideToolStripMenuItem1_Click;
            // 
            // removeToolStripMenuItem
            // 
            removeToolStripMenuItem.Enabled = false;
            removeToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("removeToolStripMenuItem.Image");
            removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            removeToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            removeToolStripMenuItem.Text = "Remove Header";
            removeToolStripMenuItem.ToolTipText = "Remove Download Header";
            removeToolStripMenuItem.Click += removeToolStripMenuItem_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(196, 6);
            // 
            // wiFiCertificateToolStripMenuItem
            // 
            wiFiCertificateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { eAPPEAPToolStripMenuItem, eAPTLSToolStripMenuItem });
            wiFiCertificateToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("wiFiCertificateToolStripMenuItem.Image");
            wiFiCertificateToolStripMenuItem.Name = "wiFiCertificateToolStripMenuItem";
            wiFiCertificateToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            wiFiCertificateToolStripMenuItem.Text = "WiFi Certificate Load";
            // 
            // eAPPEAPToolStripMenuItem
            // 
            eAPPEAPToolStripMenuItem.Name = "eAPPEAPToolStripMenuItem";
            eAPPEAPToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            eAPPEAPToolStripMenuItem.Text = "EAP-PEAP";
            eAPPEAPToolStripMenuItem.Click += eAPPEAPToolStripMenuItem_Click;
            // 
            // eAPTLSToolStripMenuItem
            // 
            eAPTLSToolStripMenuItem.Name = "eAPTLSToolStripMenuItem";
            eAPTLSToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            eAPTLSToolStripMenuItem.Text = "EAP-TLS";
            eAPTLSToolStripMenuItem.Click += eAPTLSToolStripMenuItem_Click;
            // 
            // sOTICertificateLoadToolStripMenuItem
            // 
            sOTICertificateLoadToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("sOTICertificateLoadToolStripMenuItem.Image");
            sOTICertificateLoadToolStripMenuItem.Name = "sOTICertificateLoadToolStripMenuItem";
            sOTICertificateLoadToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            sOTICertificateLoadToolStripMenuItem.Text = "SOTI Certificate Load";
            sOTICertificateLoadToolStripMenuItem.Click += sOTICertificateLoadToolStripMenuItem_Click;
            // 
            // cert802StripMenuItem
            // 
            cert802StripMenuItem.Image = (System.Drawing.Image)resources.GetObject("cert802StripMenuItem.Image");
            cert802StripMenuItem.Name = "cert802StripMenuItem";
            cert802StripMenuItem.Size = new System.Drawing.Size(199, 22);
            cert802StripMenuItem.Text = "802.1x Certificate Load";
            cert802StripMenuItem.Click += cert802StripMenuItem_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(196, 6);
            // 
            // createCCMToolStripMenuItem
            // 
            createCCMToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("createCCMToolStripMenuItem.Image");
            createCCMToolStripMenuItem.Name = "createCCMToolStripMenuItem";
            createCCMToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            createCCMToolStripMenuItem.Text = "Custom Config Module";
            createCCMToolStripMenuItem.Click += createCCMToolStripMenuItem_Click;
            // 
            // configModuleToolStripMenuItem
            // 
            configModuleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { fileHeadersToolStripMenuItem, wiFiCertificateToolStripMenuItem1, viewHelpToolStripMenuItem, toolStripSeparator1, aboutToolStripMenuItem });
            configModuleToolStripMenuItem.Name = "configModuleToolStripMenuItem";
            configModuleToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            configModuleToolStripMenuItem.Text = "Help";
            // 
            // fileHeadersToolStripMenuItem
            // 
            fileHeadersToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("fileHeadersToolStripMenuItem.Image");
            fileHeadersToolStripMenuItem.Name = "fileHeadersToolStripMenuItem";
            fileHeadersToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            fileHeadersToolStripMenuItem.Text = "Add/Remove Headers";
            fileHeadersToolStripMenuItem.Click += fileHeadersToolStripMenuItem_Click;
            // 
            // wiFiCertificateToolStripMenuItem1
            // 
            wiFiCertificateToolStripMenuItem1.Image = (System.Drawing.Image)resources.GetObject("wiFiCertificateToolStripMenuItem1.Image");
            wiFiCertificateToolStripMenuItem1.Name = "wiFiCertificateToolStripMenuItem1";
            wiFiCertificateToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            wiFiCertificateToolStripMenuItem1.Text = "Certificate Loading";
            wiFiCertificateToolStripMenuItem1.Click += wiFiCertificateToolStripMenuItem1_Click;
            // 
            // viewHelpToolStripMenuItem
            // 
            viewHelpToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("viewHelpToolStripMenuItem.Image");
            viewHelpToolStripMenuItem.Name = "viewHelpToolStripMenuItem";
            viewHelpToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            viewHelpToolStripMenuItem.Text = "Custom Config Module";
            viewHelpToolStripMenuItem.Click += viewHelpToolStripMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(196, 6);
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("aboutToolStripMenuItem.Image");
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            aboutToolStripMenuItem.Text = "About";
            aboutToolStripMenuItem.Click += aboutToolStripMenuItem_Click;
            // 
            // panelProps
            // 
            panelProps.BackColor = System.Drawing.SystemColors.Info;
            panelProps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelProps.Controls.Add(textBoxProps);
            panelProps.Controls.Add(labelProps);
            panelProps.Controls.Add(textBoxFileSize);
            panelProps.Controls.Add(labelFileSize);
            panelProps.Controls.Add(textBoxFileType);
            panelProps.Controls.Add(textBoxHW);
            panelProps.Controls.Add(textBoxFFS);
            panelProps.Controls.Add(labelFileType);
            panelProps.Controls.Add(labelHWType);
            panelProps.Controls.Add(labelFlashName);
            panelProps.Controls.Add(labelFileName);
            panelProps.Controls.Add(textBoxFile);
            panelProps.Location = new System.Drawing.Point(0, 445);
            panelProps.Name = "panelProps";
            panelProps.Size = new System.Drawing.Size(600, 65);
            panelProps.TabIndex = 2;
            // 
            // textBoxProps
            // 
            textBoxProps.Location = new System.Drawing.Point(423, 24);
            textBoxProps.Name = "textBoxProps";
            textBoxProps.ReadOnly = true;
            textBoxProps.Size = new System.Drawing.Size(47, 20);
            textBoxProps.TabIndex = 12;
            textBoxProps.Text = "N/A";
            textBoxProps.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            textBoxProps.Visible = false;
            // 
            // labelProps
            // 
            labelProps.AutoSize = true;
            labelProps.Location = new System.Drawing.Point(430, 8);
            labelProps.Name = "labelProps";
            labelProps.Size = new System.Drawing.Size(34, 13);
            labelProps.TabIndex = 11;
            labelProps.Text = "Props";
            labelProps.Visible = false;
            // 
            // textBoxFileSize
            // 
            textBoxFileSize.Location = new System.Drawing.Point(184, 24);
            textBoxFileSize.Name = "textBoxFileSize";
            textBoxFileSize.ReadOnly = true;
            textBoxFileSize.Size = new System.Drawing.Size(47, 20);
            textBoxFileSize.TabIndex = 10;
            textBoxFileSize.Text = "0";
            textBoxFileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelFileSize
            // 
            labelFileSize.AutoSize = true;
            labelFileSize.Location = new System.Drawing.Point(181, 8);
            labelFileSize.Name = "labelFileSize";
            labelFileSize.Size = new System.Drawing.Size(50, 13);
            labelFileSize.TabIndex = 9;
            labelFileSize.Text = "Size (KB)";
            // 
            // textBoxFileType
            // 
            textBoxFileType.Location = new System.Drawing.Point(486, 24);
            textBoxFileType.Name = "textBoxFileType";
            textBoxFileType.ReadOnly = true;
            textBoxFileType.Size = new System.Drawing.Size(47, 20);
            textBoxFileType.TabIndex = 8;
            textBoxFileType.Text = "N/A";
            textBoxFileType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            textBoxFileType.Visible = false;
            // 
            // textBoxHW
            // 
            textBoxHW.Location = new System.Drawing.Point(548, 24);
            textBoxHW.Name = "textBoxHW";
            textBoxHW.ReadOnly = true;
            textBoxHW.Size = new System.Drawing.Size(39, 20);
            textBoxHW.TabIndex = 7;
            textBoxHW.Text = "N/A";
            textBoxHW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            textBoxHW.Visible = false;
            // 
            // textBoxFFS
            // 
            textBoxFFS.Location = new System.Drawing.Point(249, 24);
            textBoxFFS.Name = "textBoxFFS";
            textBoxFFS.ReadOnly = true;
            textBoxFFS.Size = new System.Drawing.Size(153, 20);
            textBoxFFS.TabIndex = 6;
            textBoxFFS.Text = "N/A";
            textBoxFFS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            textBoxFFS.Visible = false;
            // 
            // labelFileType
            // 
            labelFileType.AutoSize = true;
            labelFileType.Location = new System.Drawing.Point(492, 8);
            labelFileType.Name = "labelFileType";
            labelFileType.Size = new System.Drawing.Size(31, 13);
            labelFileType.TabIndex = 5;
            labelFileType.Text = "Type";
            labelFileType.Visible = false;
            // 
            // labelHWType
            // 
            labelHWType.AutoSize = true;
            labelHWType.Location = new System.Drawing.Point(545, 8);
            labelHWType.Name = "labelHWType";
            labelHWType.Size = new System.Drawing.Size(42, 13);
            labelHWType.TabIndex = 4;
            labelHWType.Text = "HDWR";
            labelHWType.Visible = false;
            // 
            // labelFlashName
            // 
            labelFlashName.AutoSize = true;
            labelFlashName.Location = new System.Drawing.Point(298, 8);
            labelFlashName.Name = "labelFlashName";
            labelFlashName.Size = new System.Drawing.Size(57, 13);
            labelFlashName.TabIndex = 3;
            labelFlashName.Text = "FFS Name";
            labelFlashName.Visible = false;
            // 
            // labelFileName
            // 
            labelFileName.AutoSize = true;
            labelFileName.Location = new System.Drawing.Point(45, 8);
            labelFileName.Name = "labelFileName";
            labelFileName.Size = new System.Drawing.Size(62, 13);
            labelFileName.TabIndex = 2;
            labelFileName.Text = "File Loaded";
            // 
            // textBoxFile
            // 
            textBoxFile.Location = new System.Drawing.Point(10, 24);
            textBoxFile.Name = "textBoxFile";
            textBoxFile.ReadOnly = true;
            textBoxFile.Size = new System.Drawing.Size(153, 20);
            textBoxFile.TabIndex = 1;
            textBoxFile.Text = "<None>";
            textBoxFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // openFileDialogMod
            // 
            openFileDialogMod.InitialDirectory = "./";
            openFileDialogMod.Title = "Open File";
            // 
            // richTextBoxChar
            // 
            richTextBoxChar.BackColor = System.Drawing.Color.MintCream;
            richTextBoxChar.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            richTextBoxChar.Location = new System.Drawing.Point(0, 25);
            richTextBoxChar.Name = "richTextBoxChar";
            richTextBoxChar.ReadOnly = true;
            richTextBoxChar.Size = new System.Drawing.Size(600, 420);
            richTextBoxChar.TabIndex = 1;
            richTextBoxChar.Text = "";
            richTextBoxChar.WordWrap = false;
            // 
            // pictureBoxImage
            // 
            pictureBoxImage.Location = new System.Drawing.Point(0, 0);
            pictureBoxImage.Name = "pictureBoxImage";
            pictureBoxImage.Size = new System.Drawing.Size(300, 210);
            pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxImage.TabIndex = 3;
            pictureBoxImage.TabStop = false;
            // 
            // panelPicture
            // 
            panelPicture.AutoScroll = true;
            panelPicture.Controls.Add(pictureBoxImage);
            panelPicture.Location = new System.Drawing.Point(0, 25);
            panelPicture.Name = "panelPicture";
            panelPicture.Size = new System.Drawing.Size(600, 420);
            panelPicture.TabIndex = 3;
            panelPicture.Visible = false;
            // 
            // Main
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(601, 512);
            Controls.Add(panelPicture);
            Controls.Add(panelProps);
            Controls.Add(menuStripMain);
            Controls.Add(richTextBoxChar);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStripMain;
            MaximizeBox = false;
            Name = "Main";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "PSA File Utility";
            menuStripMain.ResumeLayout(false);
            menuStripMain.PerformLayout();
            panelProps.ResumeLayout(false);
            panelProps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxImage).EndInit();
            panelPicture.ResumeLayout(false);
            panelPicture.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem headerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dorrafenSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configModuleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generalToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fontToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fontToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem powerUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powerUpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem demoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem demoToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem viewHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createCCMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wiFiCertificateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eAPPEAPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eAPTLSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hexDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wiFiCertificateToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pglLogoToolStripItem;
        private System.Windows.Forms.ToolStripMenuItem fileHeadersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sOTICertificateLoadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cert802StripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel panelProps;
        private System.Windows.Forms.OpenFileDialog openFileDialogMod;
        private System.Windows.Forms.RichTextBox richTextBoxChar;
        private System.Windows.Forms.PictureBox pictureBoxImage;
        private System.Windows.Forms.Panel panelPicture;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.Label labelFileSize;
        private System.Windows.Forms.Label labelFileType;
        private System.Windows.Forms.Label labelHWType;
        private System.Windows.Forms.Label labelFlashName;
        private System.Windows.Forms.Label labelProps;
        private System.Windows.Forms.TextBox textBoxFileSize;
        private System.Windows.Forms.TextBox textBoxFile;
        private System.Windows.Forms.TextBox textBoxFileType;
        private System.Windows.Forms.TextBox textBoxHW;
        private System.Windows.Forms.TextBox textBoxFFS;
        private System.Windows.Forms.TextBox textBoxProps;
    }
}

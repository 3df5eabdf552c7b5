/*
 * A dialog that copies a source file to an output file with a printer header added, either a
 * download header or, in PTX mode, a PTX-setup header. The constructor fixes the mode and file
 * type, then setInput fills in an output path and a file-system name. checkFFS enforces the name
 * rules for the chosen type, and checkReady enables Save once neither field shows its placeholder.
 * Every type change, Enter key or focus loss re-runs checkFFS and checkReady in that order. Save
 * calls Module1 to write the file and leaves the output path in strResults for the caller.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DownUtility {
    /// <summary>
    /// Summary description for Download.
    /// </summary>
    public class Download : System.Windows.Forms.Form {
        private System.Windows.Forms.SaveFileDialog saveFileDialogOutput;
        private System.Windows.Forms.Label labelFFS;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelLoc;
        private System.Windows.Forms.Label labelOutput;
        private System.Windows.Forms.Label labelInput;
        private System.Windows.Forms.Label labelPrt;
        private System.Windows.Forms.TextBox textBoxInput;
        private System.Windows.Forms.TextBox textBoxOutput;
        private System.Windows.Forms.TextBox textBoxFFS;
        private System.Windows.Forms.CheckBox checkBoxReboot;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.ComboBox comboBoxLoc;
        private System.Windows.Forms.ComboBox comboBoxPtr;
        private System.Windows.Forms.Button buttonCreate;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOutput;
        private System.Windows.Forms.ToolTip toolTipDwn;
        /// <summary>
        /// Full path of the source file; Save compares it with the dialog's full output path.
        /// </summary>
        private string	strInputFile;
        /// <summary>
        /// Output path after a successful Save, for the caller to read; empty otherwise.
        /// </summary>
        public string strResults;
        /// <summary>
        /// True selects the .dwn download header, false the .ptx setup header; fixed for the form's
        /// lifetime.
        /// </summary>
        private bool boolDownload;

        private System.ComponentModel.IContainer components;
		
        public Download(bool boolHeader, string strFile, int intType) {
            InitializeComponent();
            ToolTips();
            strResults = "";
            boolDownload = boolHeader;	// False= Header with .PTX setup file
            // The reboot option is offered only in PTX mode.
            checkBoxReboot.Visible = !boolHeader;
			
            if (!boolHeader) {
                this.Text = "PTX-SETUP Header";
                saveFileDialogOutput.Filter = "PTX Files|*.ptx|ALL Files|*.*";
            }
            // Set before setInput so checkFFS sees the type; setting it can raise
            // comboBoxType_SelectedIndexChanged, which runs checkFFS before any input is set.
            comboBoxType.SelectedIndex = intType;
            setInput(strFile);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // Disposing components also disposes toolTipDwn, which was created inside that
            // container.
            if( disposing ) {
				
                try {
					if (components != null) { components.Dispose(); }
					
                } finally {
                    // Dispose of base resources
                    //
                    base.Dispose( true );
                }
            } else {
                base.Dispose( false );
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Download ) );
            this.saveFileDialogOutput = new System.Windows.Forms.SaveFileDialog();
            this.textBoxInput = new System.Windows.Forms.TextBox();
            this.textBoxOutput = new System.Windows.Forms.TextBox();
            this.textBoxFFS = new System.Windows.Forms.TextBox();
            this.labelFFS = new System.Windows.Forms.Label();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelType = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.labelLoc = new System.Windows.Forms.Label();
            this.comboBoxLoc = new System.Windows.Forms.ComboBox();
            this.labelOutput = new System.Windows.Forms.Label();
            this.labelInput = new System.Windows.Forms.Label();
            this.buttonOutput = new System.Windows.Forms.Button();
            this.checkBoxReboot = new System.Windows.Forms.CheckBox();
            this.toolTipDwn = new System.Windows.Forms.ToolTip( this.components );
            this.labelPrt = new System.Windows.Forms.Label();
            this.comboBoxPtr = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // saveFileDialogOutput
            // 
            this.saveFileDialogOutput.Filter = "DWN Files|*.dwn|FLS Files|*.fls|ALL Files|*.*";
            // 
            // textBoxInput
            // 
            this.textBoxInput.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxInput.Location = new System.Drawing.Point( 12, 12 );
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.ReadOnly = true;
            this.textBoxInput.Size = new System.Drawing.Size( 160, 20 );
            this.textBoxInput.TabIndex = 0;
            this.textBoxInput.TabStop = false;
            this.textBoxInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxOutput
            // 
            this.textBoxOutput.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxOutput.Location = new System.Drawing.Point( 12, 78 );
            this.textBoxOutput.Name = "textBoxOutput";
            this.textBoxOutput.ReadOnly = true;
            this.textBoxOutput.Size = new System.Drawing.Size( 160, 20 );
            this.textBoxOutput.TabIndex = 2;
            this.textBoxOutput.TabStop = false;
            this.textBoxOutput.Text = "<Double Click>";
            this.textBoxOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxOutput.DoubleClick += new System.EventHandler( this.textBoxOutput_DoubleClick );
            // 
            // textBoxFFS
            // 
            this.textBoxFFS.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxFFS.Location = new System.Drawing.Point( 12, 45 );
            this.textBoxFFS.MaxLength = 128;
            this.textBoxFFS.Name = "textBoxFFS";
            this.textBoxFFS.Size = new System.Drawing.Size( 160, 20 );
            this.textBoxFFS.TabIndex = 2;
            this.textBoxFFS.Text = "<Enter Name>";
            this.textBoxFFS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxFFS.Enter += new System.EventHandler( this.textBoxFFS_Enter );
            this.textBoxFFS.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.textBoxFFS_KeyPress );
            this.textBoxFFS.Leave += new System.EventHandler( this.textBoxFFS_Leave );
            // 
            // labelFFS
            // 
            this.labelFFS.AutoSize = true;
            this.labelFFS.Location = new System.Drawing.Point( 178, 48 );
            this.labelFFS.Name = "labelFFS";
            this.labelFFS.Size = new System.Drawing.Size( 68, 13 );
            this.labelFFS.TabIndex = 5;
            this.labelFFS.Text = "Printer Name";
            // 
            // buttonCreate
            // 
            this.buttonCreate.Location = new System.Drawing.Point( 174, 166 );
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size( 73, 28 );
            this.buttonCreate.TabIndex = 7;
            this.buttonCreate.Text = "Save";
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += new System.EventHandler( this.buttonCreate_Click );
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point( 12, 166 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 66, 28 );
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point( 28, 113 );
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size( 50, 13 );
            this.labelType.TabIndex = 10;
            this.labelType.Text = "File Type";
            // 
            // comboBoxType
            // 
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Items.AddRange( new object[] {
            "General",
            "Font",
            "Power-Up",
            "Demo",
            "Hide"} );
            this.comboBoxType.Location = new System.Drawing.Point( 12, 129 );
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size( 77, 21 );
            this.comboBoxType.TabIndex = 3;
            this.comboBoxType.Text = "Font";
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler( this.comboBoxType_SelectedIndexChanged );
            // 
            // labelLoc
            // 
            this.labelLoc.AutoSize = true;
            this.labelLoc.Location = new System.Drawing.Point( 188, 113 );
            this.labelLoc.Name = "labelLoc";
            this.labelLoc.Size = new System.Drawing.Size( 48, 13 );
            this.labelLoc.TabIndex = 13;
            this.labelLoc.Text = "Location";
            // 
            // comboBoxLoc
            // 
            this.comboBoxLoc.FormattingEnabled = true;
            this.comboBoxLoc.Items.AddRange( new object[] {
            "Flash",
            "SD Card"} );
            this.comboBoxLoc.Location = new System.Drawing.Point( 174, 129 );
            this.comboBoxLoc.Name = "comboBoxLoc";
            this.comboBoxLoc.Size = new System.Drawing.Size( 73, 21 );
            this.comboBoxLoc.TabIndex = 4;
            this.comboBoxLoc.Text = "Flash";
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.Location = new System.Drawing.Point( 205, 81 );
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size( 39, 13 );
            this.labelOutput.TabIndex = 16;
            this.labelOutput.Text = "Output";
            // 
            // labelInput
            // 
            this.labelInput.AutoSize = true;
            this.labelInput.Location = new System.Drawing.Point( 187, 15 );
            this.labelInput.Name = "labelInput";
            this.labelInput.Size = new System.Drawing.Size( 60, 13 );
            this.labelInput.TabIndex = 17;
            this.labelInput.Text = "Source File";
            // 
            // buttonOutput
            // 
            this.buttonOutput.Location = new System.Drawing.Point( 178, 78 );
            this.buttonOutput.Name = "buttonOutput";
            this.buttonOutput.Size = new System.Drawing.Size( 21, 20 );
            this.buttonOutput.TabIndex = 1;
            this.buttonOutput.Text = "..";
            this.buttonOutput.UseVisualStyleBackColor = true;
            this.buttonOutput.Click += new System.EventHandler( this.buttonOutput_Click );
            // 
            // checkBoxReboot
            // 
            this.checkBoxReboot.AutoSize = true;
            this.checkBoxReboot.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBoxReboot.Location = new System.Drawing.Point( 94, 163 );
            this.checkBoxReboot.Name = "checkBoxReboot";
            this.checkBoxReboot.Size = new System.Drawing.Size( 71, 31 );
            this.checkBoxReboot.TabIndex = 5;
            this.checkBoxReboot.Text = "Auto Reboot";
            this.checkBoxReboot.UseVisualStyleBackColor = true;
            // 
            // labelPrt
            // 
            this.labelPrt.AutoSize = true;
            this.labelPrt.Location = new System.Drawing.Point( 110, 113 );
            this.labelPrt.Name = "labelPrt";
            this.labelPrt.Size = new System.Drawing.Size( 37, 13 );
            this.labelPrt.TabIndex = 18;
            this.labelPrt.Text = "Printer";
            // 
            // comboBoxPtr
            // 
            this.comboBoxPtr.FormattingEnabled = true;
            this.comboBoxPtr.Items.AddRange( new object[] {
            "T2N",
            "T4M",
            "T5R",
            "T800",
            "T4000",
            "T6000",
            "T8000"} );
            this.comboBoxPtr.Location = new System.Drawing.Point( 102, 129 );
            this.comboBoxPtr.Name = "comboBoxPtr";
            this.comboBoxPtr.Size = new System.Drawing.Size( 57, 21 );
            this.comboBoxPtr.TabIndex = 19;
            this.comboBoxPtr.Text = "T8000";
            // 
            // Download
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 259, 212 );
            this.Controls.Add( this.comboBoxPtr );
            this.Controls.Add( this.labelPrt );
            this.Controls.Add( this.checkBoxReboot );
            this.Controls.Add( this.buttonOutput );
            this.Controls.Add( this.labelInput );
            this.Controls.Add( this.labelOutput );
            this.Controls.Add( this.comboBoxLoc );
            this.Controls.Add( this.labelLoc );
            this.Controls.Add( this.comboBoxType );
            this.Controls.Add( this.labelType );
            this.Controls.Add( this.buttonCancel );
            this.Controls.Add( this.buttonCreate );
            this.Controls.Add( this.labelFFS );
            this.Controls.Add( this.textBoxFFS );
            this.Controls.Add( this.textBoxOutput );
            this.Controls.Add( this.textBoxInput );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ));
            this.MaximizeBox = false;
            this.Name = "Download";
            this.Text = "Download Header";
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Hover help for each input control.
        /// </summary>
        private void ToolTips() {
            this.toolTipDwn.SetToolTip(this.textBoxInput, "Source File to add header");
            this.toolTipDwn.SetToolTip(this.textBoxOutput, "Output File with Header (send to printer)");
            this.toolTipDwn.SetToolTip(this.textBoxFFS, "Name of File as it appears in File System");
            this.toolTipDwn.SetToolTip(this.checkBoxReboot, "After File is Loaded, Printer will Reboot");
            this.toolTipDwn.SetToolTip(this.comboBoxType, "Type of file (Properties) to be Loaded");
            this.toolTipDwn.SetToolTip(this.comboBoxLoc, "Location or Drive in File System");
            this.toolTipDwn.SetToolTip(this.buttonCreate, "Create the File with Download Header");
            this.toolTipDwn.SetToolTip(this.buttonCancel, "Cancel this Operation");
            this.toolTipDwn.SetToolTip(this.buttonOutput, "Select Output File with Header");
        }

        private void setInput(string strInput) {
            strInputFile = strInput;
            // The box shows only the value from getPathContent, while strInputFile keeps the full
            // path.
            textBoxInput.Text = Module1.getPathContent(strInput, true);

            checkOutput(strInput);

            // A name the user already typed is checked again; otherwise the shown source name is
            // proposed as the file-system name.
            if (textBoxFFS.Text == "<Enter Name>") { checkFFS(textBoxInput.Text); } else { checkFFS(textBoxFFS.Text); }

            checkReady();
        }

        private void checkReady() {
            bool boolOldStatus = buttonCreate.Enabled;

            // Save needs both a file-system name and an output file; either placeholder text means
            // that value is missing.
            buttonCreate.Enabled = !(textBoxFFS.Text == "<Enter Name>" || textBoxOutput.Text == "<Double Click>");
            // Focus jumps to Save only on the change from disabled to enabled, not on every
            // recheck.
            if (!boolOldStatus && buttonCreate.Enabled) { buttonCreate.Focus(); }
        }

        // First check that we have an input /output file name...
		
        private void checkOutput(string strInputName) {

            int index;
            // An output name is proposed only while none has been chosen.
            if (textBoxOutput.Text == "<Double Click>") {
                index = strInputName.LastIndexOf(".");
                // The extension is removed only if the last dot lies inside the file name. For
                // "C:\fonts\a.ttf" (length 14, name length 5) the dot at 10 is past 9, giving
                // "C:\fonts\a". For "C:\dir.v1\font" the dot at 6 is not past 10, so the whole
                // path is kept.
                if (index > strInputName.Length - Path.GetFileName(strInputName).Length) { saveFileDialogOutput.FileName = strInputName.Substring(0, index); } else { saveFileDialogOutput.FileName = strInputName; }

                if (boolDownload) {	// DownType files
                    saveFileDialogOutput.FileName = saveFileDialogOutput.FileName + ".dwn";
                } else { saveFileDialogOutput.FileName = saveFileDialogOutput.FileName + ".ptx"; }
                textBoxOutput.Text = Module1.getPathContent(saveFileDialogOutput.FileName, true);
            }

            // An output that would show the same name as the input is rejected and goes back to
            // the placeholder.
            if (textBoxInput.Text == textBoxOutput.Text) { textBoxOutput.Text = "<Double Click>"; }

            // The Info color marks a value the user still has to supply.
            if (textBoxOutput.Text == "<Double Click>") { textBoxOutput.BackColor = SystemColors.Info; } else { textBoxOutput.BackColor = SystemColors.Window; }
        }

        private string getProps() {
            // Shifting by one maps the list so that Font (1) is case 0, Power-Up 2, Demo 3 and
            // Hide 4; General (0) and no selection (-1) fall to default.
            switch (comboBoxType.SelectedIndex - 1) {
            case 0:		// Font
                // Printer indexes above 2 (T800, T4000, T6000, T8000) give "Lfon" instead of
                // "Font".
                if (comboBoxPtr.SelectedIndex > 2) { return "Lfon"; }
				
                return "Font";
			
            case 1:		// Power-Up
                return "FILE";
            case 2:		// Demo
                return "Demo";
			
            case 3:		// Hidden
                return "HIDE";
			
            case 4:		// Feature
                return "FEAT";
			
            default:
                return "FILE";
            }
        }

        // Check FileSystem Names (if it's PTX-Setup, Hide (features) ...

        private void checkFFS(string strFFSname) {

            // Surrounding spaces are dropped before any comparison.
            strFFSname = strFFSname.Trim();
            // These types get a fixed name, and their location is locked to Flash.
            if (comboBoxType.SelectedIndex == 2 || comboBoxType.SelectedIndex == 5) {	// 'Power-Up or Hide'
                if (comboBoxType.SelectedIndex == 2) { textBoxFFS.Text = "SETUP.PTX"; } else { textBoxFFS.Text = "features"; }
				
                textBoxFFS.ReadOnly = true;
                comboBoxLoc.Enabled = false;
                comboBoxLoc.SelectedIndex = 0;
            } else {												// Other Files...
                if (comboBoxType.SelectedIndex == 3) {	// Demo exten .dmo
                    if ((strFFSname != "<Enter Name>") && (strFFSname.Length > 0)) {
                        int index = strFFSname.LastIndexOf(".");
                        // Demo names take the .dmo extension: "logo.pcx" becomes "logo.dmo" and
                        // "logo" becomes "logo.dmo".
                        if (index < 0) { strFFSname = strFFSname + ".dmo"; } else { strFFSname = strFFSname.Substring(0, index) + ".dmo"; }
                    }
                    comboBoxLoc.Enabled = false;
                    comboBoxLoc.SelectedIndex = 0;
                } else { comboBoxLoc.Enabled = true; }
                textBoxFFS.ReadOnly = false;
                // The fixed names and the placeholder count as empty, so leaving a fixed-name type
                // clears them instead of keeping them.
                if ((strFFSname == "features") || (strFFSname == "SETUP.PTX") || (strFFSname == "<Enter Name>")) { strFFSname = ""; }
                // A name longer than MaxLength (128) also goes back to the placeholder.
                if ((strFFSname != "") && (strFFSname.Length <= textBoxFFS.MaxLength)) {
                    textBoxFFS.Text = strFFSname;
                    textBoxFFS.BackColor = SystemColors.Window;
                } else {
                    textBoxFFS.Text = "<Enter Name>";
                    textBoxFFS.BackColor = SystemColors.Info;
                }
            }
        }

        // End the form and return to the File Manager...

        private void buttonCancel_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void buttonCreate_Click(object sender, System.EventArgs e) {
            // Writing over the source is refused before any overwrite prompt.
            if (strInputFile == saveFileDialogOutput.FileName) {
                MessageBox.Show("File " + this.strInputFile + " is in use", "ERROR");
                return;
            } else {
                if (File.Exists(saveFileDialogOutput.FileName)) {
                    if (MessageBox.Show("File " + this.textBoxOutput.Text + " already exists." + "\n\n" + "  Overwrite?", "Overwrite", MessageBoxButtons.YesNo) != DialogResult.Yes) { return; } else {
                        // If the old file can't be deleted, Save stops and the form stays open.
                        if (!Module1.delFile(saveFileDialogOutput.FileName)) { return; }
                    }
                }
            }
            String strNameFS = null;
            // Flash gets the "A:" prefix and SD Card "B:"; with no location selected the name
            // stays null.
            if (comboBoxLoc.SelectedIndex == 0) {
                strNameFS = "A:" + textBoxFFS.Text;
            } else if (comboBoxLoc.SelectedIndex == 1) {
                strNameFS = "B:" + textBoxFFS.Text;
            }
            bool boolChecked;
            if (boolDownload) {
                boolChecked = Module1.addDwnHeader(strInputFile, saveFileDialogOutput.FileName, strNameFS, getProps());
            } else {
                boolChecked = Module1.addPtxHeader(strInputFile, saveFileDialogOutput.FileName, strNameFS, getProps(), checkBoxReboot.Checked);
            }
            if (!boolChecked) {
                MessageBox.Show("Could not create" + "\n" + "File " + this.textBoxOutput.Text, "ERROR");
                // On failure the form stays open so the user can change the settings and try
                // again.
                strResults = "";
            } else {
                strResults = saveFileDialogOutput.FileName;
                Close();
            }
        }

        private void comboBoxType_SelectedIndexChanged(object sender, System.EventArgs e) {

            // The reboot box is ticked for index 5 only in PTX mode; any other type clears it.
            if (comboBoxType.SelectedIndex == 5) {	// Hide
                checkBoxReboot.Checked = !boolDownload;
            } else {
                checkBoxReboot.Checked = false;
            }
            checkFFS(textBoxFFS.Text);
            checkReady();
        }

        private void textBoxFFS_Enter(object sender, System.EventArgs e) {
            // Clears the placeholder so typing starts in an empty box.
            if (textBoxFFS.Text == "<Enter Name>") { textBoxFFS.Text = ""; }
        }

        private void textBoxFFS_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // Only Enter (CR or LF) is acted on; other keys type normally.
            if ((e.KeyChar != '\r') && (e.KeyChar != 10)) { return; }
            // Marks the Enter key as handled, so it goes no further.
            e.Handled = true;
            checkFFS(textBoxFFS.Text);
            // A rejected name sends focus to Cancel; otherwise Save may become enabled and take
            // focus.
            if (textBoxFFS.Text == "<Enter Name>") { buttonCancel.Focus(); } else { checkReady(); }
        }

        private void textBoxFFS_Leave(object sender, System.EventArgs e) {
            checkFFS(textBoxFFS.Text);
            checkReady();
        }

        private void textBoxOutput_DoubleClick(object sender, System.EventArgs e) {
            string strExtn;
            if (boolDownload) {
                strExtn = ".dwn";
            } else { strExtn = ".ptx"; }
			
            // A new suggestion is built from the shown input name each time, using the extension
            // that matches the header kind. On cancel the chosen output stays.
            string strOutput = saveFileDialogOutput.FileName;
            // Uses the shown input name; with index > 0, a name that starts with its only dot,
            // such as ".cfg", keeps it and gets the extension appended.
            int index = textBoxInput.Text.LastIndexOf(".");
            // Selects the first filter, which is .dwn or .ptx depending on the mode.
            saveFileDialogOutput.FilterIndex = 1;
            if (index > 0) {
                saveFileDialogOutput.FileName = textBoxInput.Text.Substring(0, index) + strExtn;
            } else saveFileDialogOutput.FileName = textBoxInput.Text + strExtn;
			
            if (saveFileDialogOutput.ShowDialog() == DialogResult.OK) {
                textBoxOutput.Text = Module1.getPathContent(saveFileDialogOutput.FileName, true);
                textBoxOutput.BackColor = SystemColors.Window;
                checkReady();
            } else { saveFileDialogOutput.FileName = strOutput; }
        }

        private void buttonOutput_Click(object sender, System.EventArgs e) {
            // The ".." button opens the same save dialog as double-clicking the output box.
            textBoxOutput_DoubleClick(sender, e);
        }
    }
}

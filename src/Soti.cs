/*
 * Lets the user pick up to four files: an MQTT CA, a printer certificate, a private key and a file
 * store file. Each pick goes through one shared open dialog, is kept in a path field and re-checks
 * whether Create may be enabled. Create passes createFile as a callback to Module1.saveCertFile,
 * together with the save dialog. createFile then gives the four paths and fixed target names to
 * Module1.addCertFiles.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DownUtility
{
	public partial class Soti : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelFileStore;
		private System.Windows.Forms.Button buttonPrinter;
		private System.Windows.Forms.TextBox textBoxFileStore;
		private System.Windows.Forms.Button buttonFileStore;
		private System.Windows.Forms.TextBox textBoxPrinter;
		private System.Windows.Forms.Label labelFilePrinter;
		private System.Windows.Forms.Button buttonKey;
		private System.Windows.Forms.TextBox textBoxKey;
		private System.Windows.Forms.Label labelFileKey;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonCreate;
		private System.Windows.Forms.OpenFileDialog openFileDialogSoti;
		private System.Windows.Forms.SaveFileDialog saveFileDialogSoti;
		private System.Windows.Forms.ToolTip toolTipSoti;
		private System.Windows.Forms.Button buttonMQTT;
		private System.Windows.Forms.TextBox textBoxMQTT;
		private System.Windows.Forms.Label labelMQTT;
		private System.ComponentModel.IContainer components;

		// File
		string strFileMQTT;
		/// <summary>
		/// Each path stays empty until a file is picked, and File.Exists returns false for an empty
		/// string.
		/// </summary>
		string strFileStore;
		string strFilePrint;
		string strFileKey;

		/// <summary>
		/// initVars must run after InitializeComponent, because ToolTips uses toolTipSoti and the
		/// controls created there.
		/// </summary>
		public Soti()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			initVars();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		void ReleaseComponents()
		{
			if( components != null )
				components.Dispose();
		}

		/// <summary>
		/// When disposing, base.Dispose sits in a finally block, so it still runs if releasing the
		/// components throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Soti));
			this.labelFileStore = new System.Windows.Forms.Label();
			this.buttonFileStore = new System.Windows.Forms.Button();
			this.textBoxFileStore = new System.Windows.Forms.TextBox();
			this.buttonPrinter = new System.Windows.Forms.Button();
			this.textBoxPrinter = new System.Windows.Forms.TextBox();
			this.labelFilePrinter = new System.Windows.Forms.Label();
			this.buttonKey = new System.Windows.Forms.Button();
			this.textBoxKey = new System.Windows.Forms.TextBox();
			this.labelFileKey = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonCreate = new System.Windows.Forms.Button();
			this.openFileDialogSoti = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialogSoti = new System.Windows.Forms.SaveFileDialog();
			this.toolTipSoti = new System.Windows.Forms.ToolTip(this.components);
			this.buttonMQTT = new System.Windows.Forms.Button();
			this.textBoxMQTT = new System.Windows.Forms.TextBox();
			this.labelMQTT = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// labelFileStore
			//
			this.labelFileStore.AutoSize = true;
			this.labelFileStore.Location = new System.Drawing.Point(175, 125);
			this.labelFileStore.Name = "labelFileStore";
			this.labelFileStore.Size = new System.Drawing.Size(70, 13);
			this.labelFileStore.TabIndex = 0;
			this.labelFileStore.Text = "File Store File";
			//
			// buttonFileStore
			//
			this.buttonFileStore.Location = new System.Drawing.Point(144, 121);
			this.buttonFileStore.Name = "buttonFileStore";
			this.buttonFileStore.Size = new System.Drawing.Size(21, 20);
			this.buttonFileStore.TabIndex = 8;
			this.buttonFileStore.Text = "..";
			this.buttonFileStore.UseVisualStyleBackColor = true;
			this.buttonFileStore.Click += new System.EventHandler(this.buttonFileStore_Click);
			//
			// textBoxFileStore
			//
			this.textBoxFileStore.BackColor = System.Drawing.SystemColors.Info;
			this.textBoxFileStore.Location = new System.Drawing.Point(12, 121);
			this.textBoxFileStore.Name = "textBoxFileStore";
			this.textBoxFileStore.ReadOnly = true;
			this.textBoxFileStore.Size = new System.Drawing.Size(126, 20);
			this.textBoxFileStore.TabIndex = 7;
			this.textBoxFileStore.Text = "<<Optional>>";
			this.textBoxFileStore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxFileStore.DoubleClick += new System.EventHandler(this.textBoxFileStore_DoubleClick);
			//
			// buttonPrinter
			//
			this.buttonPrinter.Location = new System.Drawing.Point(144, 47);
			this.buttonPrinter.Name = "buttonPrinter";
			this.buttonPrinter.Size = new System.Drawing.Size(21, 20);
			this.buttonPrinter.TabIndex = 4;
			this.buttonPrinter.Text = "..";
			this.buttonPrinter.UseVisualStyleBackColor = true;
			this.buttonPrinter.Click += new System.EventHandler(this.buttonPrinter_Click);
			//
			// textBoxPrinter
			//
			this.textBoxPrinter.BackColor = System.Drawing.SystemColors.Info;
			this.textBoxPrinter.Location = new System.Drawing.Point(12, 47);
			this.textBoxPrinter.Name = "textBoxPrinter";
			this.textBoxPrinter.ReadOnly = true;
			this.textBoxPrinter.Size = new System.Drawing.Size(126, 20);
			this.textBoxPrinter.TabIndex = 3;
			this.textBoxPrinter.Text = "<<Optional>>";
			this.textBoxPrinter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxPrinter.DoubleClick += new System.EventHandler(this.textBoxPrinter_DoubleClick);
			//
			// labelFilePrinter
			//
			this.labelFilePrinter.AutoSize = true;
			this.labelFilePrinter.Location = new System.Drawing.Point(175, 51);
			this.labelFilePrinter.Name = "labelFilePrinter";
			this.labelFilePrinter.Size = new System.Drawing.Size(78, 13);
			this.labelFilePrinter.TabIndex = 37;
			this.labelFilePrinter.Text = "Printer Cert File";
			//
			// buttonKey
			//
			this.buttonKey.Location = new System.Drawing.Point(144, 83);
			this.buttonKey.Name = "buttonKey";
			this.buttonKey.Size = new System.Drawing.Size(21, 20);
			this.buttonKey.TabIndex = 6;
			this.buttonKey.Text = "..";
			this.buttonKey.UseVisualStyleBackColor = true;
			this.buttonKey.Click += new System.EventHandler(this.buttonKey_Click);
			//
			// textBoxKey
			//
			this.textBoxKey.BackColor = System.Drawing.SystemColors.Info;
			this.textBoxKey.Location = new System.Drawing.Point(12, 83);
			this.textBoxKey.Name = "textBoxKey";
			this.textBoxKey.ReadOnly = true;
			this.textBoxKey.Size = new System.Drawing.Size(126, 20);
			this.textBoxKey.TabIndex = 5;
			this.textBoxKey.Text = "<<Optional>>";
			this.textBoxKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxKey.DoubleClick += new System.EventHandler(this.textBoxKey_DoubleClick);
			//
			// labelFileKey
			//
			this.labelFileKey.AutoSize = true;
			this.labelFileKey.Location = new System.Drawing.Point(175, 87);
			this.labelFileKey.Name = "labelFileKey";
			this.labelFileKey.Size = new System.Drawing.Size(80, 13);
			this.labelFileKey.TabIndex = 40;
			this.labelFileKey.Text = "Private Key File";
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
			// openFileDialogSoti
			//
			this.openFileDialogSoti.Filter = "All Files|*.*";
			this.openFileDialogSoti.InitialDirectory = "./";
			//
			// saveFileDialogSoti
			//
			this.saveFileDialogSoti.Filter = "PTX File|*.ptx|All Files|*.*";
			this.saveFileDialogSoti.InitialDirectory = "./";
			//
			// buttonMQTT
			//
			this.buttonMQTT.Location = new System.Drawing.Point(144, 12);
			this.buttonMQTT.Name = "buttonMQTT";
			this.buttonMQTT.Size = new System.Drawing.Size(21, 20);
			this.buttonMQTT.TabIndex = 2;
			this.buttonMQTT.Text = "..";
			this.buttonMQTT.UseVisualStyleBackColor = true;
			this.buttonMQTT.Click += new System.EventHandler(this.buttonMQTT_Click);
			//
			// textBoxMQTT
			//
			this.textBoxMQTT.BackColor = System.Drawing.SystemColors.Info;
			this.textBoxMQTT.Location = new System.Drawing.Point(12, 12);
			this.textBoxMQTT.Name = "textBoxMQTT";
			this.textBoxMQTT.ReadOnly = true;
			this.textBoxMQTT.Size = new System.Drawing.Size(126, 20);
			this.textBoxMQTT.TabIndex = 1;
			this.textBoxMQTT.Text = "<<Optional>>";
			this.textBoxMQTT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxMQTT.DoubleClick += new System.EventHandler(this.textBoxMQTT_DoubleClick);
			//
			// labelMQTT
			//
			this.labelMQTT.AutoSize = true;
			this.labelMQTT.Location = new System.Drawing.Point(175, 16);
			this.labelMQTT.Name = "labelMQTT";
			this.labelMQTT.Size = new System.Drawing.Size(74, 13);
			this.labelMQTT.TabIndex = 42;
			this.labelMQTT.Text = "MQTT CA File";
			//
			// Soti
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(280, 201);
			this.Controls.Add(this.buttonMQTT);
			this.Controls.Add(this.textBoxMQTT);
			this.Controls.Add(this.labelMQTT);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonCreate);
			this.Controls.Add(this.buttonKey);
			this.Controls.Add(this.textBoxKey);
			this.Controls.Add(this.labelFileKey);
			this.Controls.Add(this.buttonPrinter);
			this.Controls.Add(this.textBoxPrinter);
			this.Controls.Add(this.labelFilePrinter);
			this.Controls.Add(this.buttonFileStore);
			this.Controls.Add(this.textBoxFileStore);
			this.Controls.Add(this.labelFileStore);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Soti";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Soti Certificates";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Starts all four paths at string.Empty rather than null, so checkReady and createFile get
		/// a string before any pick.
		/// </summary>
		void initVars()
		{
			strFileMQTT = string.Empty;
			strFileStore = string.Empty;
			strFileKey = string.Empty;
			strFilePrint = string.Empty;

			ToolTips();
		}

		void ToolTips()
		{
			// Tool Tips
			toolTipSoti.SetToolTip(textBoxMQTT, "MQTT Cert File");
			toolTipSoti.SetToolTip(textBoxFileStore, "File Store File");
			toolTipSoti.SetToolTip(textBoxPrinter, "Printer Cert File");
			toolTipSoti.SetToolTip(textBoxKey, "Private Key File");
			toolTipSoti.SetToolTip(buttonFileStore, "Select File Store File");
			toolTipSoti.SetToolTip(buttonPrinter, "Select PEM File");
			toolTipSoti.SetToolTip(buttonKey, "Select Key File");
			toolTipSoti.SetToolTip(buttonCreate, "Create the Certificate File to Load to Printer");
			toolTipSoti.SetToolTip(buttonCancel, "Cancel this Operation");
		}

		/// <summary>
		/// Ready means at least one chosen file exists on disk; the checks stop at the first hit.
		/// For example, with only a key picked, the three earlier checks fail and the key check
		/// enables Create. Existence is checked again at each pick, so a file deleted after it was
		/// chosen no longer counts.
		/// </summary>
		bool checkReady()
		{
			bool fReady = File.Exists(strFileMQTT);

			if (!fReady)
			{
				fReady = File.Exists(strFileStore);
				if (!fReady)
				{
					fReady = File.Exists(strFilePrint);
					if (!fReady)
					{
						fReady = File.Exists(strFileKey);
					}
				}
			}

			buttonCreate.Enabled = fReady;

			return fReady;
		}
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		string strSetCertFile(TextBox textBox, string strSearch)
		{
			// Stays null when the dialog is cancelled. The caller then keeps any file chosen
			// before, which the text box still shows.
			string strReturn = null ;
			// strSearch must end in "|". For example, "Key Files|*.key|" gives "Key
			// Files|*.key|All Files|*.*", and FilterIndex 1 (one-based) selects the key filter.
			openFileDialogSoti.Filter = strSearch + "All Files|*.*";
			openFileDialogSoti.FilterIndex = 1;
			// Clears the name left over from the previous pick of any field.
			openFileDialogSoti.FileName = "";

			if (openFileDialogSoti.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				strReturn = openFileDialogSoti.FileName;
				textBox.Text = Module1.getPathContent(strReturn, true);
				// Switching from the Info color to the Window color marks the field as chosen.
				textBox.BackColor = System.Drawing.SystemColors.Window;
			}
			return strReturn;
		}

		private void textBoxMQTT_DoubleClick(object sender, EventArgs e)
		{
			strFileMQTT = strSetCertFile(textBoxMQTT, "PEM Files|*.pem|CRT Files|*.crt|") ?? strFileMQTT;
			checkReady();
		}

		private void buttonMQTT_Click(object sender, EventArgs e)
		{
			// Each button reuses its text box's double-click handler, so both paths behave the
			// same.
			textBoxMQTT_DoubleClick(sender, e);
		}

		private void textBoxFileStore_DoubleClick(object sender, System.EventArgs e)
		{
			strFileStore = strSetCertFile(textBoxFileStore, "PEM Files|*.pem|CRT Files|*.crt|") ?? strFileStore;
			checkReady();
		}

		private void buttonFileStore_Click(object sender, System.EventArgs e)
		{
			textBoxFileStore_DoubleClick(sender, e);
		}

		private void textBoxPrinter_DoubleClick(object sender, EventArgs e)
		{
			strFilePrint = strSetCertFile(textBoxPrinter, "PEM Files|*.pem|CRT Files|*.crt|") ?? strFilePrint;
			checkReady();
		}

		private void buttonPrinter_Click(object sender, EventArgs e)
		{
			textBoxPrinter_DoubleClick(sender, e);
		}

		private void textBoxKey_DoubleClick(object sender, EventArgs e)
		{
			strFileKey = strSetCertFile(textBoxKey, "Key Files|*.key|") ?? strFileKey;
			checkReady();
		}

		private void buttonKey_Click(object sender, EventArgs e)
		{
			textBoxKey_DoubleClick(sender, e);
		}

		private void buttonCreate_Click(object sender, EventArgs e)
		{
			// createFile is passed as a delegate and runs with whatever output path saveCertFile
			// gives it.
			Module1.saveCertFile(this, saveFileDialogSoti, createFile);
		}

		/// <summary>
		/// Writes output as the PTX-SETUP file that loads the chosen MQTT CA, printer certificate,
		/// private key and file store files.
		/// </summary>
		bool createFile(string output)
		{
			// The two arrays are paired by index, so their order must match. A field never picked
			// passes an empty string.
			return Module1.addCertFiles(output, new string[] { strFileMQTT, strFilePrint, strFileKey, strFileStore },
				new string[] { "A:soti-mqtt-ca.pem", "A:soti-printer.pem", "A:soti-printer.key", "A:soti-filestore.pem" });
		}
	}
}

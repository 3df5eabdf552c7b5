/*
 * A dialog collects up to three file paths (a CA certificate, a printer certificate and a private
 * key) through an open-file dialog, showing each choice in a read-only box and keeping the full
 * path in a matching string field. Every selection reruns checkReady, which enables Create once
 * any of the three paths names an existing file. Create hands createFile and the save dialog to
 * Module1.saveCertFile, and createFile passes the three paths in fixed order, paired with their
 * target names, to Module1.addCertFiles.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DownUtility
{
	public partial class cert802 : Form
	{
		private Label labelCertCA;

		private Label labelFilePrinter;

		private Label labelFileKey;

		private TextBox textBoxCertCA;

		private TextBox textBoxPrinter;

		private TextBox textBoxKey;

		private Button buttonPrinter;

		private Button buttonCertCA;

		private Button buttonKey;

		private Button buttonCancel;

		private Button buttonCreate;

		private ToolTip toolTip802;

		private OpenFileDialog openFileDialog802;

		private SaveFileDialog saveFileDialog802;

		private string strCertCA;

		private string strFilePrint;

		private string strFileKey;

		private IContainer components;

		public cert802()
		{
			// flag becomes true only after both setup calls finish. If either throws, the finally
			// block disposes the form so partly built controls are released before the exception
			// leaves the constructor.
			bool flag = false;
			try
			{
				InitializeComponent();
				initVars();
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}

		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DownUtility.cert802));
			labelCertCA = new System.Windows.Forms.Label();
			buttonCertCA = new System.Windows.Forms.Button();
			textBoxCertCA = new System.Windows.Forms.TextBox();
			buttonPrinter = new System.Windows.Forms.Button();
			textBoxPrinter = new System.Windows.Forms.TextBox();
			labelFilePrinter = new System.Windows.Forms.Label();
			buttonKey = new System.Windows.Forms.Button();
			textBoxKey = new System.Windows.Forms.TextBox();
			labelFileKey = new System.Windows.Forms.Label();
			buttonCancel = new System.Windows.Forms.Button();
			buttonCreate = new System.Windows.Forms.Button();
			openFileDialog802 = new System.Windows.Forms.OpenFileDialog();
			saveFileDialog802 = new System.Windows.Forms.SaveFileDialog();
			toolTip802 = new System.Windows.Forms.ToolTip(components);
			SuspendLayout();
			labelCertCA.AutoSize = true;
			labelCertCA.Location = new System.Drawing.Point(175, 16);
			labelCertCA.Name = "labelCertCA";
			labelCertCA.Size = new System.Drawing.Size(93, 13);
			labelCertCA.TabIndex = 0;
			labelCertCA.Text = "Cert Authority (CA)";
			buttonCertCA.Location = new System.Drawing.Point(144, 12);
			buttonCertCA.Name = "buttonCertCA";
			buttonCertCA.Size = new System.Drawing.Size(21, 20);
			buttonCertCA.TabIndex = 4;
			buttonCertCA.Text = "..";
			buttonCertCA.UseVisualStyleBackColor = true;
			buttonCertCA.Click += new System.EventHandler(buttonCertCA_Click);
			textBoxCertCA.BackColor = System.Drawing.SystemColors.Info;
			textBoxCertCA.Location = new System.Drawing.Point(12, 12);
			textBoxCertCA.Name = "textBoxCertCA";
			textBoxCertCA.ReadOnly = true;
			textBoxCertCA.Size = new System.Drawing.Size(126, 20);
			textBoxCertCA.TabIndex = 3;
			textBoxCertCA.Text = "<<Optional>>";
			textBoxCertCA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			textBoxCertCA.DoubleClick += new System.EventHandler(textBoxCertCA_DoubleClick);
			buttonPrinter.Location = new System.Drawing.Point(144, 48);
			buttonPrinter.Name = "buttonPrinter";
			buttonPrinter.Size = new System.Drawing.Size(21, 20);
			buttonPrinter.TabIndex = 6;
			buttonPrinter.Text = "..";
			buttonPrinter.UseVisualStyleBackColor = true;
			buttonPrinter.Click += new System.EventHandler(buttonPrinter_Click);
			textBoxPrinter.BackColor = System.Drawing.SystemColors.Info;
			textBoxPrinter.Location = new System.Drawing.Point(12, 48);
			textBoxPrinter.Name = "textBoxPrinter";
			textBoxPrinter.ReadOnly = true;
			textBoxPrinter.Size = new System.Drawing.Size(126, 20);
			textBoxPrinter.TabIndex = 5;
			textBoxPrinter.Text = "<<Optional>>";
			textBoxPrinter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			textBoxPrinter.DoubleClick += new System.EventHandler(textBoxPrinter_DoubleClick);
			labelFilePrinter.AutoSize = true;
			labelFilePrinter.Location = new System.Drawing.Point(175, 52);
			labelFilePrinter.Name = "labelFilePrinter";
			labelFilePrinter.Size = new System.Drawing.Size(78, 13);
			labelFilePrinter.TabIndex = 37;
			labelFilePrinter.Text = "Printer Cert File";
			buttonKey.Location = new System.Drawing.Point(144, 84);
			buttonKey.Name = "buttonKey";
			buttonKey.Size = new System.Drawing.Size(21, 20);
			buttonKey.TabIndex = 8;
			buttonKey.Text = "..";
			buttonKey.UseVisualStyleBackColor = true;
			buttonKey.Click += new System.EventHandler(buttonKey_Click);
			textBoxKey.BackColor = System.Drawing.SystemColors.Info;
			textBoxKey.Location = new System.Drawing.Point(12, 84);
			textBoxKey.Name = "textBoxKey";
			textBoxKey.ReadOnly = true;
			textBoxKey.Size = new System.Drawing.Size(126, 20);
			textBoxKey.TabIndex = 7;
			textBoxKey.Text = "<<Optional>>";
			textBoxKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			textBoxKey.DoubleClick += new System.EventHandler(textBoxKey_DoubleClick);
			labelFileKey.AutoSize = true;
			labelFileKey.Location = new System.Drawing.Point(175, 88);
			labelFileKey.Name = "labelFileKey";
			labelFileKey.Size = new System.Drawing.Size(80, 13);
			labelFileKey.TabIndex = 40;
			labelFileKey.Text = "Private Key File";
			buttonCancel.Location = new System.Drawing.Point(12, 127);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(66, 28);
			buttonCancel.TabIndex = 10;
			buttonCancel.Text = "Cancel";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
			buttonCreate.Enabled = false;
			buttonCreate.Location = new System.Drawing.Point(195, 127);
			buttonCreate.Name = "buttonCreate";
			buttonCreate.Size = new System.Drawing.Size(73, 28);
			buttonCreate.TabIndex = 11;
			buttonCreate.Text = "Create";
			buttonCreate.UseVisualStyleBackColor = true;
			buttonCreate.Click += new System.EventHandler(buttonCreate_Click);
			openFileDialog802.Filter = "All Files|*.*";
			openFileDialog802.InitialDirectory = "./";
			saveFileDialog802.Filter = "PTX File|*.ptx|All Files|*.*";
			saveFileDialog802.InitialDirectory = "./";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(280, 163);
			Controls.Add(buttonCancel);
			Controls.Add(buttonCreate);
			Controls.Add(buttonKey);
			Controls.Add(textBoxKey);
			Controls.Add(labelFileKey);
			Controls.Add(buttonPrinter);
			Controls.Add(textBoxPrinter);
			Controls.Add(labelFilePrinter);
			Controls.Add(buttonCertCA);
			Controls.Add(textBoxCertCA);
			Controls.Add(labelCertCA);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			MaximizeBox = false;
			Name = "cert802";
			SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			Text = "802.1x Certificates";
			ResumeLayout(false);
			PerformLayout();
		}

		private void initVars()
		{
			strCertCA = "";
			strFileKey = "";
			strFilePrint = "";
			ToolTips();
		}

		private void ToolTips()
		{
			toolTip802.SetToolTip(textBoxCertCA, "Certificate Authority (CA) File");
			toolTip802.SetToolTip(textBoxPrinter, "Printer Cert File");
			toolTip802.SetToolTip(textBoxKey, "Private Key File");
			toolTip802.SetToolTip(buttonCertCA, "Select Cert Authority (CA) File");
			toolTip802.SetToolTip(buttonPrinter, "Select PEM File");
			toolTip802.SetToolTip(buttonKey, "Select Key File");
			toolTip802.SetToolTip(buttonCreate, "Create the Certificate File to Load to Printer");
			toolTip802.SetToolTip(buttonCancel, "Cancel this Operation");
		}

		private bool checkReady()
		{
			// The checks short-circuit in the order CA, printer, key, and any single existing file
			// is enough. The empty strings set by initVars fail File.Exists, so Create stays
			// disabled until a file is picked. For example, with only a key chosen, the first two
			// checks are false, the third is true, and the button is enabled.
			bool ready = File.Exists(strCertCA);
			if (!ready)
			{
				ready = File.Exists(strFilePrint);
				if (!ready)
				{
					ready = File.Exists(strFileKey);
				}
			}
			buttonCreate.Enabled = ready;
			return ready;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private string strSetCertFile(TextBox textBox, string strSearch)
		{
			// Stays null when the dialog is cancelled, and callers then keep any earlier selection.
			string text = null;
			// strSearch must end with a bar for the joined filter to stay valid. For example, "Key
			// Files|*.key|" becomes "Key Files|*.key|All Files|*.*", and FilterIndex 1 selects the
			// specific type first.
			openFileDialog802.Filter = strSearch + "All Files|*.*";
			openFileDialog802.FilterIndex = 1;
			openFileDialog802.FileName = "";
			if (openFileDialog802.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				text = openFileDialog802.FileName;
				textBox.Text = Module1.getPathContent(text, true);
				textBox.BackColor = System.Drawing.SystemColors.Window;
			}
			return text;
		}

		private void textBoxCertCA_DoubleClick(object sender, System.EventArgs e)
		{
			strCertCA = strSetCertFile(textBoxCertCA, "PEM Files|*.pem|CRT Files|*.crt|") ?? strCertCA;
			checkReady();
		}

		private void buttonCertCA_Click(object sender, System.EventArgs e)
		{
			// The button and the double-click share one selection path.
			textBoxCertCA_DoubleClick(sender, e);
		}

		private void textBoxPrinter_DoubleClick(object sender, System.EventArgs e)
		{
			strFilePrint = strSetCertFile(textBoxPrinter, "PEM Files|*.pem|CRT Files|*.crt|") ?? strFilePrint;
			checkReady();
		}

		private void buttonPrinter_Click(object sender, System.EventArgs e)
		{
			textBoxPrinter_DoubleClick(sender, e);
		}

		private void textBoxKey_DoubleClick(object sender, System.EventArgs e)
		{
			strFileKey = strSetCertFile(textBoxKey, "Key Files|*.key|") ?? strFileKey;
			checkReady();
		}

		private void buttonKey_Click(object sender, System.EventArgs e)
		{
			textBoxKey_DoubleClick(sender, e);
		}

		private void buttonCreate_Click(object sender, System.EventArgs e)
		{
			Module1.saveCertFile(this, saveFileDialog802, createFile);
		}

		/// <summary>
		/// Writes output as the PTX-SETUP file that loads the chosen CA, printer certificate and
		/// private key files.
		/// </summary>
		private bool createFile(string output)
		{
			return Module1.addCertFiles(output, new string[] { strCertCA, strFilePrint, strFileKey },
				new string[] { "A:dot1x-ca.pem", "A:dot1x-printer.pem", "A:dot1x-printer.key" });
		}
	}
}

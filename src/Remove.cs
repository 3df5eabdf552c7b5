/*
 * Shows a dialog that writes a copy of a file without its download header. The constructor fills
 * the read-only input box and presets the save path from the input's folder and a suggested name;
 * browsing or double-clicking the output box replaces it. Save confirms any overwrite, deletes the
 * old file and calls remDwnHeader. After the form closes, strResults holds the output path only if
 * the user chose to open it, otherwise an empty string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DownUtility
{
	public partial class Remove :Form
	{
		private Button buttonOutput;

		private Button buttonCancel;

		private Button buttonCreate;

		private Label labelOutput;

		private Label labelInput;

		private TextBox textBoxOutput;

		private TextBox textBoxInput;

		private SaveFileDialog saveFileDialogOutput;

		private string strInputFile;

		public string strResults;
		
		private  Container components;

		public Remove(string strFile, string strFFS)
		{
			bool flag = false;
			try
			{
				InitializeComponent();
				if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile))
				{
					// Close disposes the form, which has no window yet; the caller then does not
					// show it, and strResults stays empty.
					strResults = "";
					flag = true;
					Close();
					return;
				}
				strInputFile = strFile;
				textBoxInput.Text = Module1.getPathContent(strFile, true);
				// Keeps strFile up to where the shown name last occurs; if C:\d\a.dwn shows as
				// a.dwn, the default becomes C:\d\ plus strFFS.
				saveFileDialogOutput.FileName = strFile.Substring(0, strFile.LastIndexOf(textBoxInput.Text));
				saveFileDialogOutput.FileName = saveFileDialogOutput.FileName + strFFS;
				textBoxOutput.Text = strFFS;
				strResults = "";
				flag = true;
			}
			finally
			{
				// flag is still false only if an exception escaped, so the half-built form is
				// disposed before it propagates.
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Remove));
			buttonOutput = new System.Windows.Forms.Button();
			labelOutput = new System.Windows.Forms.Label();
			labelInput = new System.Windows.Forms.Label();
			buttonCancel = new System.Windows.Forms.Button();
			buttonCreate = new System.Windows.Forms.Button();
			textBoxOutput = new System.Windows.Forms.TextBox();
			textBoxInput = new System.Windows.Forms.TextBox();
			saveFileDialogOutput = new System.Windows.Forms.SaveFileDialog();
			base.SuspendLayout();
			buttonOutput.Location = new System.Drawing.Point(178, 48);
			buttonOutput.Name = "buttonOutput";
			buttonOutput.Size = new System.Drawing.Size(21, 20);
			buttonOutput.TabIndex = 1;
			buttonOutput.Text = "..";
			buttonOutput.UseVisualStyleBackColor = true;
			buttonOutput.Click+=new System.EventHandler(buttonOutput_Click);
			labelOutput.AutoSize = true;
			labelOutput.Location = new System.Drawing.Point(209, 52);
			labelOutput.Name = "labelOutput";
			labelOutput.Size = new System.Drawing.Size(58, 13);
			labelOutput.TabIndex = 31;
			labelOutput.Text = "Output File";
			labelInput.AutoSize = true;
			labelInput.Location = new System.Drawing.Point(199, 15);
			labelInput.Name = "labelInput";
			labelInput.Size = new System.Drawing.Size(83, 13);
			labelInput.TabIndex = 30;
			labelInput.Text = "File with Header";
			buttonCancel.Location = new System.Drawing.Point(12, 89);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(66, 28);
			buttonCancel.TabIndex = 2;
			buttonCancel.Text = "Cancel";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click+=new System.EventHandler(buttonCancel_Click);
			buttonCreate.Location = new System.Drawing.Point(212, 90);
			buttonCreate.Name = "buttonCreate";
			buttonCreate.Size = new System.Drawing.Size(70, 28);
			buttonCreate.TabIndex = 3;
			buttonCreate.Text = "Save";
			buttonCreate.UseVisualStyleBackColor = true;
			buttonCreate.Click+=new System.EventHandler(buttonCreate_Click);
			textBoxOutput.BackColor = System.Drawing.SystemColors.Window;
			textBoxOutput.Location = new System.Drawing.Point(12, 48);
			textBoxOutput.Name = "textBoxOutput";
			textBoxOutput.ReadOnly = true;
			textBoxOutput.Size = new System.Drawing.Size(160, 20);
			textBoxOutput.TabIndex = 21;
			textBoxOutput.TabStop = false;
			textBoxOutput.TextAlign = HorizontalAlignment.Center;
			textBoxOutput.DoubleClick+=new System.EventHandler(textBoxOutput_DoubleClick);
			textBoxInput.BackColor = System.Drawing.SystemColors.Window;
			textBoxInput.Location = new System.Drawing.Point(12, 12);
			textBoxInput.Name = "textBoxInput";
			textBoxInput.ReadOnly = true;
			textBoxInput.Size = new System.Drawing.Size(160, 20);
			textBoxInput.TabIndex = 20;
			textBoxInput.TabStop = false;
			textBoxInput.TextAlign = HorizontalAlignment.Center;
			saveFileDialogOutput.Filter = "All Files|*.*";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(294, 130);
			base.Controls.Add(buttonOutput);
			base.Controls.Add(labelOutput);
			base.Controls.Add(labelInput);
			base.Controls.Add(buttonCancel);
			base.Controls.Add(buttonCreate);
			base.Controls.Add(textBoxOutput);
			base.Controls.Add(textBoxInput);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			MaximizeBox = false;
			base.Name = "Remove";
			Text = "Remove Header";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void buttonOutput_Click(object sender, EventArgs e)
		{
			if (saveFileDialogOutput.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				textBoxOutput.Text = Module1.getPathContent(saveFileDialogOutput.FileName, true);
			}
		}

		private void textBoxOutput_DoubleClick(object sender, EventArgs e)
		{
			buttonOutput_Click(sender, e);
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void buttonCreate_Click(object sender, EventArgs e)
		{
			// The dialog's FileName, not the box text, is the real target; buttonOutput_Click
			// keeps both in step.
			if (File.Exists(saveFileDialogOutput.FileName))
			{
				if (MessageBox.Show("File " + textBoxOutput.Text + " already exists.\n\n  Overwrite?", "Overwrite", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}
				if (!Module1.delFile(saveFileDialogOutput.FileName))
				{
					return;
				}
			}
			// Reset so a declined or failed save leaves the caller nothing to open.
			strResults = "";
			if (remDwnHeader(strInputFile, saveFileDialogOutput.FileName))
			{
				if (MessageBox.Show("File " + textBoxOutput.Text + " created successfully.\n\n     Open File?", "Success", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
				{
					strResults = saveFileDialogOutput.FileName;
				}
				Close();
			}
			else
			{
				MessageBox.Show("Could not create\nFile " + textBoxOutput.Text, "ERROR");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
					// The finally block still runs after this return, so base.Dispose(true)
					// happens exactly once.
					return;
				}
				finally
				{
					base.Dispose(true);
				}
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

		/// <summary>
		/// Writes output as the input's data without its download header; false for a file with no
		/// header or when a file can't be read or written.
		/// </summary>
		public bool remDwnHeader(string input, string output)
		{
			byte[] data = Module1.readFile(input);
			int headerLength;
			if (data == null || Module1.readDwnHeader(data, out headerLength) == null)
			{
				return false;
			}
			// With a 100-byte file and a 16-byte header, bytes 16 to 99 become the 84-byte output.
			byte[] content = new byte[data.Length - headerLength];
			Array.Copy(data, headerLength, content, 0, content.Length);
			return Module1.writeFile(output, FileMode.Create, content);
		}
	}
}

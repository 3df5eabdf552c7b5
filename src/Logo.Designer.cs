using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace DownUtility
{
	public partial class Logo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds the dialog controls; the placeholder texts set here are the sentinels the logic
		/// in Logo.cs compares against.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Logo));
			this.saveFileDialogOutput = new System.Windows.Forms.SaveFileDialog();
			this.textBoxInput = new System.Windows.Forms.TextBox();
			this.textBoxOutput = new System.Windows.Forms.TextBox();
			this.textBoxLogo = new System.Windows.Forms.TextBox();
			this.labelFFS = new System.Windows.Forms.Label();
			this.buttonCreate = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelOrient = new System.Windows.Forms.Label();
			this.comboBoxOrient = new System.Windows.Forms.ComboBox();
			this.labelLoc = new System.Windows.Forms.Label();
			this.comboBoxLoc = new System.Windows.Forms.ComboBox();
			this.labelOutput = new System.Windows.Forms.Label();
			this.labelInput = new System.Windows.Forms.Label();
			this.buttonOutput = new System.Windows.Forms.Button();
			this.toolTipDwn = new System.Windows.Forms.ToolTip(this.components);
			this.labelSFCC = new System.Windows.Forms.Label();
			this.numericSFCC = new System.Windows.Forms.NumericUpDown();
			this.checkBoxTrim = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.numericSFCC)).BeginInit();
			this.SuspendLayout();
			this.saveFileDialogOutput.Filter = "PGL Files|*.pgl|ALL Files|*.*";
			this.textBoxInput.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxInput.Location = new System.Drawing.Point(12, 12);
			this.textBoxInput.Name = "textBoxInput";
			this.textBoxInput.ReadOnly = true;
			this.textBoxInput.Size = new System.Drawing.Size(160, 20);
			this.textBoxInput.TabIndex = 0;
			this.textBoxInput.TabStop = false;
			this.textBoxInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxOutput.BackColor = System.Drawing.SystemColors.Info;
			this.textBoxOutput.Location = new System.Drawing.Point(12, 78);
			this.textBoxOutput.Name = "textBoxOutput";
			this.textBoxOutput.ReadOnly = true;
			this.textBoxOutput.Size = new System.Drawing.Size(160, 20);
			this.textBoxOutput.TabIndex = 2;
			this.textBoxOutput.TabStop = false;
			this.textBoxOutput.Text = "<Double Click>";
			this.textBoxOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxOutput.DoubleClick += new System.EventHandler(this.textBoxOutput_DoubleClick);
			this.textBoxLogo.BackColor = System.Drawing.SystemColors.Info;
			this.textBoxLogo.Location = new System.Drawing.Point(12, 45);
			this.textBoxLogo.MaxLength = 12;
			this.textBoxLogo.Name = "textBoxLogo";
			this.textBoxLogo.Size = new System.Drawing.Size(160, 20);
			this.textBoxLogo.TabIndex = 2;
			this.textBoxLogo.Text = "<Enter Name>";
			this.textBoxLogo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxLogo.Enter += new System.EventHandler(this.textBoxLogo_Enter);
			this.textBoxLogo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxLogo_KeyPress);
			this.textBoxLogo.Leave += new System.EventHandler(this.textBoxLogo_Leave);
			this.labelFFS.AutoSize = true;
			this.labelFFS.Location = new System.Drawing.Point(178, 48);
			this.labelFFS.Name = "labelFFS";
			this.labelFFS.Size = new System.Drawing.Size(62, 13);
			this.labelFFS.TabIndex = 5;
			this.labelFFS.Text = "Logo Name";
			this.buttonCreate.Location = new System.Drawing.Point(174, 166);
			this.buttonCreate.Name = "buttonCreate";
			this.buttonCreate.Size = new System.Drawing.Size(73, 28);
			this.buttonCreate.TabIndex = 7;
			this.buttonCreate.Text = "Save";
			this.buttonCreate.UseVisualStyleBackColor = true;
			this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
			this.buttonCancel.Location = new System.Drawing.Point(12, 166);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(66, 28);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			this.labelOrient.AutoSize = true;
			this.labelOrient.Location = new System.Drawing.Point(15, 113);
			this.labelOrient.Name = "labelOrient";
			this.labelOrient.Size = new System.Drawing.Size(58, 13);
			this.labelOrient.TabIndex = 10;
			this.labelOrient.Text = "Orientation";
			this.comboBoxOrient.FormattingEnabled = true;
			this.comboBoxOrient.Items.AddRange(new object[] {
																"None",
																"CW",
																"INV",
																"CCW"});
			this.comboBoxOrient.Location = new System.Drawing.Point(12, 129);
			this.comboBoxOrient.Name = "comboBoxOrient";
			this.comboBoxOrient.Size = new System.Drawing.Size(61, 21);
			this.comboBoxOrient.TabIndex = 3;
			this.comboBoxOrient.Text = "None";
			this.labelLoc.AutoSize = true;
			this.labelLoc.Location = new System.Drawing.Point(188, 113);
			this.labelLoc.Name = "labelLoc";
			this.labelLoc.Size = new System.Drawing.Size(48, 13);
			this.labelLoc.TabIndex = 13;
			this.labelLoc.Text = "Location";
			this.comboBoxLoc.FormattingEnabled = true;
			this.comboBoxLoc.Items.AddRange(new object[] {
															 "RAM",
															 "Flash",
															 "SD Card"});
			this.comboBoxLoc.Location = new System.Drawing.Point(181, 129);
			this.comboBoxLoc.Name = "comboBoxLoc";
			this.comboBoxLoc.Size = new System.Drawing.Size(66, 21);
			this.comboBoxLoc.TabIndex = 4;
			this.comboBoxLoc.Text = "Flash";
			this.labelOutput.AutoSize = true;
			this.labelOutput.Location = new System.Drawing.Point(205, 81);
			this.labelOutput.Name = "labelOutput";
			this.labelOutput.Size = new System.Drawing.Size(39, 13);
			this.labelOutput.TabIndex = 16;
			this.labelOutput.Text = "Output";
			this.labelInput.AutoSize = true;
			this.labelInput.Location = new System.Drawing.Point(187, 15);
			this.labelInput.Name = "labelInput";
			this.labelInput.Size = new System.Drawing.Size(55, 13);
			this.labelInput.TabIndex = 17;
			this.labelInput.Text = "Image File";
			this.buttonOutput.Location = new System.Drawing.Point(178, 78);
			this.buttonOutput.Name = "buttonOutput";
			this.buttonOutput.Size = new System.Drawing.Size(21, 20);
			this.buttonOutput.TabIndex = 1;
			this.buttonOutput.Text = "..";
			this.buttonOutput.UseVisualStyleBackColor = true;
			this.buttonOutput.Click += new System.EventHandler(this.buttonOutput_Click);
			this.labelSFCC.AutoSize = true;
			this.labelSFCC.Location = new System.Drawing.Point(114, 113);
			this.labelSFCC.Name = "labelSFCC";
			this.labelSFCC.Size = new System.Drawing.Size(62, 13);
			this.labelSFCC.TabIndex = 18;
			this.labelSFCC.Text = "SFCC (Hex)";
			this.numericSFCC.Hexadecimal = true;
			this.numericSFCC.Location = new System.Drawing.Point(117, 129);
			this.numericSFCC.Maximum = new decimal(new int[] {
																126,
																0,
																0,
																0});
			this.numericSFCC.Minimum = new decimal(new int[] {
																1,
																0,
																0,
																0});
			this.numericSFCC.Name = "numericSFCC";
			this.numericSFCC.Size = new System.Drawing.Size(42, 20);
			this.numericSFCC.TabIndex = 19;
			this.numericSFCC.Value = new decimal(new int[] {
																126,
																0,
																0,
																0});
			this.checkBoxTrim.AutoSize = true;
			this.checkBoxTrim.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.checkBoxTrim.Location = new System.Drawing.Point(79, 113);
			this.checkBoxTrim.Name = "checkBoxTrim";
			this.checkBoxTrim.Size = new System.Drawing.Size(31, 31);
			this.checkBoxTrim.TabIndex = 20;
			this.checkBoxTrim.Text = "Trim";
			this.checkBoxTrim.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(259, 212);
			this.Controls.Add(this.checkBoxTrim);
			this.Controls.Add(this.numericSFCC);
			this.Controls.Add(this.labelSFCC);
			this.Controls.Add(this.buttonOutput);
			this.Controls.Add(this.labelInput);
			this.Controls.Add(this.labelOutput);
			this.Controls.Add(this.comboBoxLoc);
			this.Controls.Add(this.labelLoc);
			this.Controls.Add(this.comboBoxOrient);
			this.Controls.Add(this.labelOrient);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonCreate);
			this.Controls.Add(this.labelFFS);
			this.Controls.Add(this.textBoxLogo);
			this.Controls.Add(this.textBoxOutput);
			this.Controls.Add(this.textBoxInput);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Logo";
			this.Text = "PGL Logo";
			((System.ComponentModel.ISupportInitialize)(this.numericSFCC)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

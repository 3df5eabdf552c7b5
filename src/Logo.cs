/*
 * Dialog that turns one image file into a PGL logo output file. The constructor runs the designer
 * setup, sets the title from the image type and calls setInput, which proposes an output path
 * ending in .pgl through checkOutput and a logo name through checkLogoName. The logo box is
 * checked again on Enter and on leaving it, and the output path can be chosen again through the
 * save dialog. Each of these paths ends in checkReady, which enables Save only when neither
 * "<Enter Name>" nor "<Double Click>" remains. Save passes the input path, name, output path,
 * type, orientation index, trim flag, SFCC value and location index to Module1.addPGLimage, and on
 * success it stores the output path in strResults and closes.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace DownUtility
{
	public partial class Logo : System.Windows.Forms.Form
	{
		System.Windows.Forms.SaveFileDialog saveFileDialogOutput;
		System.Windows.Forms.Label labelFFS;
		System.Windows.Forms.Label labelOrient;
		System.Windows.Forms.Label labelLoc;
		System.Windows.Forms.Label labelOutput;
		System.Windows.Forms.Label labelInput;
		System.Windows.Forms.Label labelSFCC;
		System.Windows.Forms.TextBox textBoxInput;
		System.Windows.Forms.TextBox textBoxOutput;
		System.Windows.Forms.TextBox textBoxLogo;
		System.Windows.Forms.ComboBox comboBoxOrient;
		System.Windows.Forms.ComboBox comboBoxLoc;
		/// <summary>
		/// The designer limits this to 1 through 126 (0x01 to 0x7E in the hex display) and starts
		/// it at 126.
		/// </summary>
		System.Windows.Forms.NumericUpDown numericSFCC;
		System.Windows.Forms.CheckBox checkBoxTrim;
		System.Windows.Forms.Button buttonCreate;
		System.Windows.Forms.Button buttonCancel;
		System.Windows.Forms.Button buttonOutput;
		System.Windows.Forms.ToolTip toolTipDwn;
		/// <summary>
		/// Stays "" unless addPGLimage succeeds, in which case it holds the full output path.
		/// </summary>
		public string strResults;
		string strInputFile;
		/// <summary>
		/// Passed unchanged to addPGLimage; only the values 0 to 3 change the title.
		/// </summary>
		int intImageType;
		public Logo(string strFile, int intType) : base()
		{
			// Set only after every setup step finishes, so the finally block can tell that an
			// exception escaped.
			bool flag = false;
			try
			{
				// This call is required by the designer.
				InitializeComponent();
				ToolTips();
				strResults = "";
				intImageType = intType;
				// Any other type keeps the designer title "PGL Logo".
				switch (intType)
				{
					// Set the Dialog box title based upon the type of image
					case 0:
						Text = "PGL Logo (PCX)";
						break;
					case 1:
						Text = "PGL Logo (TIFF)";
						break;
					case 2:
						Text = "PGL Logo (PNG)";
						break;
					case 3:
						Text = "PGL Logo (BMP)";
						break;
				}
				setInput(strFile);
				flag = true;
			}
			finally
			{
				if (flag == false)
				{
					// Setup threw, so the half-built form is released before the exception reaches
					// the caller.
					base.Dispose(true);
				}
			}
		}
		// Clean up any resources being used.
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				// The return still runs the finally block, so base.Dispose is called once after
				// components are disposed.
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
					return;
				}
				finally
				{
					base.Dispose(Disposing);
				}
			}
			base.Dispose(Disposing);
		}
		// Required by the Windows Form Designer
		IContainer components;
		private void ToolTips()
		{
			this.toolTipDwn.SetToolTip(this.textBoxInput, "Image File for PGL Logo");
			this.toolTipDwn.SetToolTip(this.textBoxOutput, "Output File to send to printer");
			this.toolTipDwn.SetToolTip(this.textBoxLogo, "Name of Logo referenced with PGL commands");
			this.toolTipDwn.SetToolTip(this.comboBoxOrient, "Orientation of the given Image");
			this.toolTipDwn.SetToolTip(this.checkBoxTrim, "Select to trim off whitespace");
			this.toolTipDwn.SetToolTip(this.comboBoxLoc, "Location to Store the Logo");
			this.toolTipDwn.SetToolTip(this.numericSFCC, "The SFCC for PGL in the printer");
			this.toolTipDwn.SetToolTip(this.buttonCreate, "Create the PGL Logo File");
			this.toolTipDwn.SetToolTip(this.buttonCancel, "Cancel this Operation");
			this.toolTipDwn.SetToolTip(this.buttonOutput, "Select Output File Name to send to printer");
		}
		private void setInput(string strInput)
		{
			strInputFile = strInput;
			// 
			// Set Input Directory/Name
			// 
			textBoxInput.Text = Module1.getPathContent(strInput, true);
			// Output is proposed first, so its placeholder state is settled before checkReady runs
			// below.
			checkOutput(strInput);
			// With Report false, a proposed name that fails the check quietly becomes "<Enter
			// Name>" with no message box. Text before the first dot is used, and a leading dot
			// (start 0) keeps the whole text.
			if (textBoxLogo.Text == "<Enter Name>")
			{
				int start = textBoxInput.Text.IndexOf(".");
				if (start > 0)
				{
					checkLogoName(textBoxInput.Text.Substring(0, start), false);
				}
				else
				{
					checkLogoName(textBoxInput.Text, false);
				}
			}
			else
			{
				checkLogoName(textBoxLogo.Text, true);
			}
			checkReady();
		}
		private void checkReady()
		{
			// 
			// Check if Ready
			// 
			bool blnWasEnabled = buttonCreate.Enabled;
			buttonCreate.Enabled = (textBoxLogo.Text != "<Enter Name>" && textBoxOutput.Text != "<Double Click>");
			// Focus moves to Save only on the change from disabled to enabled, not on every call.
			if (!blnWasEnabled && buttonCreate.Enabled)
			{
				buttonCreate.Focus();
			}
		}
		private void checkOutput(string strInputName)
		{
			int start;
			// 
			// Check Output Name
			// 
			if (textBoxOutput.Text == "<Double Click>")
			{
				start = strInputName.LastIndexOf(".");
				// The extension is dropped only when the last dot lies inside the file name. For
				// "C:\img\logo.pcx" the name starts at 15 - 8 = 7 and the dot is at 11, which
				// gives "C:\img\logo.pgl". For "C:\a.b\logo" the dot is at 4 ≤ 7, and for no dot
				// it is -1, so ".pgl" is appended to the whole path.
				if (start <= strInputName.Length - System.IO.Path.GetFileName(strInputName).Length)
				{
					saveFileDialogOutput.FileName = strInputName;
				}
				else
				{
					saveFileDialogOutput.FileName = strInputName.Substring(0, start);
				}
				saveFileDialogOutput.FileName = saveFileDialogOutput.FileName + ".pgl";
				textBoxOutput.Text = Module1.getPathContent(saveFileDialogOutput.FileName, true);
			}
			// If the shown output text equals the shown input text, the proposal is dropped and
			// the user has to pick an output.
			if (textBoxInput.Text == textBoxOutput.Text)
			{
				textBoxOutput.Text = "<Double Click>";
			}
			if (textBoxOutput.Text == "<Double Click>")
			{
				textBoxOutput.BackColor = System.Drawing.SystemColors.Info;
			}
			else
			{
				textBoxOutput.BackColor = System.Drawing.SystemColors.Window;
			}
		}
		private void checkLogoName(string strLogoName, bool Report)
		{
			string strMsg = null;
			
			if (strLogoName == "<Enter Name>")
			{
				textBoxLogo.Text = "<Enter Name>";
				textBoxLogo.BackColor = System.Drawing.SystemColors.Info;
				return;
			}
			strLogoName = strLogoName.ToUpper();
			// The uppercased name is copied into unmanaged ANSI memory so that it can be scanned
			// byte by byte until the terminating zero.
			IntPtr ptrTemp = Marshal.StringToHGlobalAnsi(strLogoName);
			unsafe
			{
				sbyte* tempPtr = (sbyte*) ptrTemp.ToPointer();
				sbyte* temp = tempPtr;
				if (*tempPtr != 0)
				{
					while (*temp != 0)
					{
						// A byte that Module1.isalnum reports as zero must be one of the listed
						// symbols; otherwise the name is cleared and the scan stops with temp on
						// that byte.
						if (Module1.isalnum(*temp) == 0)
						{
							char chTemp = (char) *temp;
							if (chTemp != '$' && chTemp != '%' && chTemp != '-' && chTemp != '@' && chTemp != '{' && chTemp != '}' && chTemp != '(' && chTemp != ')' && chTemp != '~' && chTemp != '\'' && chTemp != '!' && chTemp != '#' && chTemp != '&')
							{
								strLogoName = "";
								break;
							}
						}
						temp = temp + 1;
					}
				}
				if (Report == true)
				{
					// temp is nonzero only when the scan stopped early, so the message appears for
					// a rejected character or for more than 8 characters. The box allows 12
					// characters, so 9 to 12 reach this case.
					if (*temp != 0 || strLogoName.Length > 8)
					{
						strMsg = "Logo Name (8 maximum) is invalid\n\n"
							+ "Alphanumerics plus these are OK:\n"
							+ "        $ % - @ { } ( ) ~ ' ! # &";
						MessageBox.Show(strMsg, "ERROR");
					}
				}
				// Freed only after both the scan and the report check have read through the
				// pointer.
				Marshal.FreeHGlobal(ptrTemp);
			}
			// A rejected name, or one over 8 characters, falls back to the placeholder so
			// checkReady keeps Create disabled.
			if (strLogoName == "" || strLogoName.Length > 8)
			{
				textBoxLogo.Text = "<Enter Name>";
				textBoxLogo.BackColor = System.Drawing.SystemColors.Info;
			}
			else
			{
				textBoxLogo.Text = strLogoName;
				textBoxLogo.BackColor = System.Drawing.SystemColors.Window;
			}
		}
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void buttonCreate_Click(object sender, EventArgs e)
		{
			string strMsg = null;
			// 
			// Save the file if it does not exist, prompt to overwrite if
			// it does
			// Check for illegal file names
			// 
			if (strInputFile == saveFileDialogOutput.FileName)
			{
				strMsg = "File " + strInputFile + " is in use";
				MessageBox.Show(strMsg, "ERROR");
				return;
			}
			if (System.IO.File.Exists(saveFileDialogOutput.FileName))
			{
				strMsg = "File " + textBoxOutput.Text + " already exists.";
				strMsg = strMsg + "\n\n" + "  Overwrite?";
				if (MessageBox.Show(strMsg, "Overwrite", MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					return;
				}
				// If the delete fails, Save stops here with no message of its own.
				if (!Module1.delFile(saveFileDialogOutput.FileName))
				{
					return;
				}
			}
			// The orientation and location are passed as list positions, and the SFCC is cast from
			// decimal to int.
			if (Module1.addPGLimage(strInputFile, textBoxLogo.Text, saveFileDialogOutput.FileName, intImageType, comboBoxOrient.SelectedIndex, checkBoxTrim.Checked, (int)numericSFCC.Value, comboBoxLoc.SelectedIndex) == false)
			{
				// Could not save file!
				strResults = "";
				strMsg = "Could not create" +
				         "\nFile " + textBoxOutput.Text;
				MessageBox.Show(strMsg, "ERROR");
			}
			else
			{
				strResults = saveFileDialogOutput.FileName;
				Close();
			}
		}
		private void textBoxLogo_Enter(object sender, EventArgs e)
		{
			if (textBoxLogo.Text == "<Enter Name>")
			{
				textBoxLogo.Text = "";
			}
		}
		private void textBoxLogo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r' && e.KeyChar != '\n')
			{
				return;
			}
			// Handled stops Enter from being processed as typed input; only Enter or newline gets
			// past the check above.
			e.Handled = true;
			checkLogoName(textBoxLogo.Text, true);
			if (textBoxLogo.Text == "<Enter Name>")
			{
				// Moving focus fires Leave, which gets the placeholder; checkLogoName returns
				// early on it and checkReady keeps Save disabled.
				buttonCancel.Focus();
			}
			else
			{
				checkReady();
			}
		}
		private void textBoxLogo_Leave(object sender, EventArgs e)
		{
			// Leaving an empty box gives an empty name, which passes the report check with no
			// message and then turns back into "<Enter Name>".
			checkLogoName(textBoxLogo.Text, true);
			checkReady();
		}
		private void textBoxOutput_DoubleClick(object sender, EventArgs e)
		{
			// On cancel the chosen output stays.
			string strOutput = saveFileDialogOutput.FileName;
			int index = textBoxInput.Text.LastIndexOf(".");
			// FilterIndex is 1-based, so 1 selects the "PGL Files" filter.
			saveFileDialogOutput.FilterIndex = 1;
			if (index > 0)
			{
				saveFileDialogOutput.FileName = textBoxInput.Text.Substring(0, index) + ".pgl";
			}
			else
			{
				saveFileDialogOutput.FileName = textBoxInput.Text + ".pgl";
			}
			if (saveFileDialogOutput.ShowDialog() == DialogResult.OK)
			{
				textBoxOutput.Text = Module1.getPathContent(saveFileDialogOutput.FileName, true);
				textBoxOutput.BackColor = System.Drawing.SystemColors.Window;
				checkReady();
			}
			else
			{
				// The earlier output path is restored, so the name that was proposed just for the
				// dialog does not replace it.
				saveFileDialogOutput.FileName = strOutput;
			}
		}
		private void buttonOutput_Click(object sender, EventArgs e)
		{
			textBoxOutput_DoubleClick(sender, e);
		}
	}
}

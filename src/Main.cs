/*
 * Runs the main window of a file utility. A chosen file is parsed into a FileData instance and
 * then shown as a hex dump, a picture or plain text, and its properties fill the bottom panel and
 * decide which header menu items are enabled. openFileDialogMod.FileName serves as the current
 * file for every handler: showFile sets it, and the hex toggle, header, remove and logo actions
 * read it. The header, logo and remove dialogs report a created file path in strResults, which
 * goes back through showFile. The other items open modal dialogs or help PDFs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DownUtility
{
	public partial class Main : Form
	{
		/// <summary>
		/// Created once in the constructor and reused. A modally shown form is hidden rather than
		/// disposed on close, so each Custom Config Module click reopens the same instance with
		/// whatever it still holds.
		/// </summary>
		private LoadCCM frmCCM;

		/// <summary>
		/// Holds the parsed state of the last file that openFile accepted. showFile reads its
		/// fields, and it is disposed together with the form.
		/// </summary>
		private readonly FileData filedata;

		public Main()
		{
			InitializeComponent();
			this.filedata = new FileData();
			this.frmCCM = new LoadCCM();
		}

		/// <summary>
		/// The nested finally blocks make sure filedata is disposed even if disposing the
		/// components or the base form throws. On the finalizer path (disposing false) only the
		/// base is released, and managed objects are left alone.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!disposing)
			{
				base.Dispose(false);
			}
			else
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						this.filedata.Dispose();
					}
				}
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		/// <summary>
		/// Clears only the text view and the file name. The property boxes, their visibility and
		/// the menu enables keep the values set for the previous file.
		/// </summary>
		private void resetFile()
		{
			this.richTextBoxChar.Text = "";
			this.textBoxFile.Text = "<None>";
		}

		private void checkHexWarn()
		{
			// The notice is shown only in hex mode, and only while Module1.hexNoticeShown is false.
			if (this.hexDisplayToolStripMenuItem.Checked && this.filedata.intSize > 64 && !Module1.hexNoticeShown)
			{
				MessageBox.Show("Hex Data is limited to 65536 bytes", "Info");
				Module1.hexNoticeShown = true;
			}
		}

		private void showFile(string strFileName)
		{
			if (!File.Exists(strFileName))
			{
				this.resetFile();
			}
			else
			{
				// Recorded before openFile runs, so later actions target this path even if parsing
				// fails.
				this.openFileDialogMod.FileName = strFileName;
				// On false, nothing on screen is updated, and the panel and menus keep showing the
				// previous file's values.
				if (this.filedata.openFile(strFileName))
				{
					if (this.hexDisplayToolStripMenuItem.Checked)
					{
						this.panelPicture.Visible = false;
						this.richTextBoxChar.Visible = true;
						this.richTextBoxChar.Text = this.filedata.cnvtFileHex();
					}
					else
					{
						// Zero and negative values fall through to the text view.
						if (this.filedata.intImage > 0)
						{
							this.panelPicture.Visible = true;
							this.richTextBoxChar.Visible = false;
							// Mono paints some TIFFs only from a copy made in memory; disposing the
							// loaded image leaves the file unlocked.
							using (System.Drawing.Image image = System.Drawing.Image.FromFile(strFileName))
							{
								this.pictureBoxImage.Image = new System.Drawing.Bitmap(image);
							}
						}
						else
						{
							// An intImage of 0 marks a PCX file, which the picture box cannot
							// display. It is shown as plain text instead, with the notice gated by
							// Module1.pcxNoticeDue, which is cleared here.
							if (this.filedata.intImage == 0 && Module1.pcxNoticeDue)
							{
								Module1.pcxNoticeDue = false;
								MessageBox.Show("Cannot view PCX Images", "Info");
							}
							this.panelPicture.Visible = false;
							this.richTextBoxChar.Visible = true;
							this.richTextBoxChar.LoadFile(strFileName, RichTextBoxStreamType.PlainText);
						}
					}
					this.textBoxFile.Text = Module1.getPathContent(strFileName, true);
					this.textBoxFileSize.Text = this.filedata.strSize;
					this.textBoxFileType.Text = this.filedata.strType;
					this.textBoxHW.Text = this.filedata.strHDWR;
					this.textBoxFFS.Text = this.filedata.strFFS;
					this.textBoxProps.Text = this.filedata.strProps;
					// The two header menus are offered only for files without a header, and
					// removal only for files where boolUser is set.
					this.headerToolStripMenuItem.Enabled = !this.filedata.boolHeader;
					this.dorrafenSetupToolStripMenuItem.Enabled = !this.filedata.boolHeader;
					this.removeToolStripMenuItem.Enabled = this.filedata.boolUser;
					// A negative intImage disables the logo action, while 0 (the PCX case above)
					// or any positive value enables it.
					this.pglLogoToolStripItem.Enabled = this.filedata.intImage >= 0;
					this.labelHWType.Visible = this.filedata.boolHeader;
					this.textBoxHW.Visible = this.filedata.boolHeader;
					this.labelFileType.Visible = (this.filedata.boolHeader || this.filedata.intImage >= 0);
					this.textBoxFileType.Visible = (this.filedata.boolHeader || this.filedata.intImage >= 0);
					// The label is built from strDrive; for example, "FFS" gives "FFS Name".
					this.labelFlashName.Text = this.filedata.strDrive + " Name";
					this.labelFlashName.Visible = this.filedata.boolUser;
					this.labelProps.Visible = this.filedata.boolUser;
					this.textBoxFFS.Visible = this.filedata.boolUser;
					this.textBoxProps.Visible = this.filedata.boolUser;
				}
			}
		}

		private void hexDisplayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The toggle flips first so that showFile reads the new mode. checkHexWarn runs
			// afterwards, against the size of the file just reloaded.
			this.hexDisplayToolStripMenuItem.Checked = !this.hexDisplayToolStripMenuItem.Checked;
			this.showFile(this.openFileDialogMod.FileName);
			this.checkHexWarn();
		}

		private void openFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.openFileDialogMod.ShowDialog() == DialogResult.OK)
			{
				this.showFile(this.openFileDialogMod.FileName);
				this.checkHexWarn();
			}
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// boolHeader chooses between a download header (true) and a DORRAFEN-SETUP header (false).
		/// intType runs 0 to 4 for General, Font, Power-Up, Demo and Hide.
		/// </summary>
		private void actionLoad(bool boolHeader, int intType)
		{
			// The dialog is given the current file path plus the header kind and type chosen by
			// the menu.
			Download download = new Download(boolHeader, this.openFileDialogMod.FileName, intType);
			download.ShowDialog();
			// A non-empty strResults is the path of the file the dialog created. When it is empty,
			// nothing was made and the user is not prompted.
			if (download.strResults.Length > 0)
			{
				if (MessageBox.Show("File " + download.strResults + " created successfully.\n\n     Open File?", "Success", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					this.showFile(download.strResults);
				}
			}
			// Disposed explicitly because closing a modal dialog does not release it.
			download.Dispose();
		}

		private void generalDwnItem_Click(object sender, EventArgs e)
		{
			this.actionLoad(true, 0);
		}

		private void fontDwnItem_Click(object sender, EventArgs e)
		{
			this.actionLoad(true, 1);
		}

		private void powerUpDwnItem_Click(object sender, EventArgs e)
		{
			this.actionLoad(true, 2);
		}

		private void demoDwnItem_Click(object sender, EventArgs e)
		{
			this.actionLoad(true, 3);
		}

		private void hideToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			this.actionLoad(true, 4);
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Remove remove = new Remove(this.openFileDialogMod.FileName, this.filedata.strFFS);
			// The dialog is shown only if it was not already disposed while it was being
			// constructed.
			if (!remove.IsDisposed)
			{
				remove.ShowDialog();
			}
			// Unlike the create paths, a result here is displayed at once without asking.
			if (remove.strResults.Length > 0)
			{
				this.showFile(remove.strResults);
			}
		}

		private void generalDorrafenItem_Click(object sender, EventArgs e)
		{
			this.actionLoad(false, 0);
		}

		private void fontDorrafenItem_Click(object sender, EventArgs e)
		{
			this.actionLoad(false, 1);
		}

		private void powerUpDorrafenItem_Click(object sender, EventArgs e)
		{
			this.actionLoad(false, 2);
		}

		private void demoDorrafenItem_Click(object sender, EventArgs e)
		{
			this.actionLoad(false, 3);
		}

		private void hideToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.actionLoad(false, 4);
		}

		private void pglLogoToolStripItem_Click(object sender, EventArgs e)
		{
			// intImage is passed along so the logo dialog knows the image kind found by FileData.
			Logo logo = new Logo(this.openFileDialogMod.FileName, this.filedata.intImage);
			logo.ShowDialog();
			if (logo.strResults.Length > 0)
			{
				if (MessageBox.Show("File " + logo.strResults + " created successfully.\n\n     Open File?", "Success", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					this.showFile(logo.strResults);
				}
			}
		}

		private void createCCMToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.frmCCM.ShowDialog();
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new About().ShowDialog();
		}

		private void eAPPEAPToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The argument picks the EAP variant: 0 for the EAP-PEAP item and 1 for EAP-TLS.
			new WiFi(0).ShowDialog();
		}

		private void eAPTLSToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new WiFi(1).ShowDialog();
		}

		private void sOTICertificateLoadToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new Soti().ShowDialog();
		}

		private void cert802StripMenuItem_Click(object sender, EventArgs e)
		{
			new cert802().ShowDialog();
		}

		private void viewHelpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The help PDF is looked up by a relative path, so it resolves against the current
			// working directory. Module1.openDocument hands it to the default viewer.
			if (File.Exists("CCMHelp.pdf"))
			{
				Module1.openDocument("CCMHelp.pdf");
			}
			else
			{
				MessageBox.Show("Help Not Available", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void wiFiCertificateToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// The same working-directory lookup and fallback message as the Custom Config Module
			// help.
			if (File.Exists("WiFiHelp.pdf"))
			{
				Module1.openDocument("WiFiHelp.pdf");
			}
			else
			{
				MessageBox.Show("Help Not Available", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void fileHeadersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (File.Exists("HeaderHelp.pdf"))
			{
				Module1.openDocument("HeaderHelp.pdf");
			}
			else
			{
				MessageBox.Show("Help Not Available", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
	}
}

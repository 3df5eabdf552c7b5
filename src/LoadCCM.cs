/*
 * Collects files into nine fixed groups in a tree view and writes them into a chosen folder as
 * numbered CCM files. The right-click menu adds a file through a filtered open dialog, and
 * checkFileType validates it by its download header, which may first mean running an .exe or
 * building a header through Download. Create copies the program file to CCMLOAD.000 and each file
 * of groups 1–5 to the next CCMLOAD number, then joins groups 6–8 into one CCMHOST.000. The tree's
 * top-level index (0–8) is the shared key for filters, validation rules and per-group limits, and
 * several steps change the process current directory.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DownUtility
{
	public partial class LoadCCM : Form
	{
		/// <summary>
		/// addItem rewrites this dialog's filter for the selected group before each use, and
		/// strFileName reads its FileName.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialogAdd;
		/// <summary>
		/// After an .exe has been run, this dialog lets the user pick the unpacked file.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialogTmp;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.Label labelLoaded;
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonCreate;
		private System.Windows.Forms.TreeView treeViewFiles;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripCCM;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAdd;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorRem;
		private System.Windows.Forms.ToolStripMenuItem addItemToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeItemToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem resetAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expandAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		/// <summary>
		/// Hidden except while Create runs; updateProgressBar steps it.
		/// </summary>
		private System.Windows.Forms.ProgressBar progressBarAction;
		private System.ComponentModel.IContainer components;

		public LoadCCM()
		{
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(LoadCCM));
			this.openFileDialogAdd = new System.Windows.Forms.OpenFileDialog();
			this.labelLoaded = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.treeViewFiles = new System.Windows.Forms.TreeView();
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Program File");
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Feature File");
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("CST File");
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("GPIO File");
			System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Fonts");
			System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("File System");
			System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Network Config");
			System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Emulation Setup");
			System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Printer Config");
			this.contextMenuStripCCM = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorAdd = new System.Windows.Forms.ToolStripSeparator();
			this.removeItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resetAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorRem = new System.Windows.Forms.ToolStripSeparator();
			this.expandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonCreate = new System.Windows.Forms.Button();
			this.labelInfo = new System.Windows.Forms.Label();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialogTmp = new System.Windows.Forms.OpenFileDialog();
			this.progressBarAction = new System.Windows.Forms.ProgressBar();
			this.contextMenuStripCCM.SuspendLayout();
			this.SuspendLayout();
			this.openFileDialogAdd.Filter = "ALL Files|*.*";
			this.openFileDialogAdd.InitialDirectory = "./";
			this.openFileDialogAdd.RestoreDirectory = true;
			this.openFileDialogAdd.Title = "CCM Content";
			this.labelLoaded.Anchor = AnchorStyles.Top;
			this.labelLoaded.AutoSize = true;
			this.labelLoaded.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.labelLoaded.Location = new System.Drawing.Point(88, 9);
			this.labelLoaded.Name = "labelLoaded";
			this.labelLoaded.Size = new System.Drawing.Size(104, 16);
			this.labelLoaded.TabIndex = 33;
			this.labelLoaded.Text = "CCM Contents";
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonCancel.Location = new System.Drawing.Point(17, 347);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(71, 28);
			this.buttonCancel.TabIndex = 40;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			this.treeViewFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.treeViewFiles.ContextMenuStrip = this.contextMenuStripCCM;
			this.treeViewFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.treeViewFiles.HideSelection = false;
			this.treeViewFiles.Location = new System.Drawing.Point(17, 28);
			this.treeViewFiles.Name = "treeViewFiles";
			treeNode1.Name = "NodePrg";
			treeNode1.Text = "Program File";
			treeNode1.ToolTipText = "Printer Firmware / Release";
			treeNode2.Name = "NodeFeat";
			treeNode2.Text = "Feature File";
			treeNode2.ToolTipText = "Feature File";
			treeNode3.Name = "NodeCST";
			treeNode3.Text = "CST File";
			treeNode3.ToolTipText = "Character Substitution Table";
			treeNode4.Name = "NodeGPIO";
			treeNode4.Text = "GPIO File";
			treeNode4.ToolTipText = "GPIO Table";
			treeNode5.Name = "NodeFont";
			treeNode5.Text = "Fonts";
			treeNode5.ToolTipText = "Fonts (Intellifont, Truetype)";
			treeNode6.Name = "NodeUser";
			treeNode6.Text = "File System";
			treeNode6.ToolTipText = "Load into File System";
			treeNode7.Name = "NodeNIC";
			treeNode7.Text = "Network Config";
			treeNode7.ToolTipText = "NIC Config";
			treeNode8.Name = "NodeJob";
			treeNode8.Text = "Emulation Setup";
			treeNode8.ToolTipText = "Data to Send Active IGP";
			treeNode9.Name = "NodeCfg";
			treeNode9.Text = "Printer Config";
			treeNode9.ToolTipText = "PTX-SETUP Config Data";
			this.treeViewFiles.Nodes.AddRange(new System.Windows.Forms.TreeNode[9]
			{
				treeNode1,
				treeNode2,
				treeNode3,
				treeNode4,
				treeNode5,
				treeNode6,
				treeNode7,
				treeNode8,
				treeNode9
			});
			this.treeViewFiles.ShowNodeToolTips = true;
			this.treeViewFiles.Size = new System.Drawing.Size(248, 256);
			this.treeViewFiles.TabIndex = 41;
			this.contextMenuStripCCM.Items.AddRange(new ToolStripItem[10]
			{
				this.addItemToolStripMenuItem,
				this.toolStripSeparatorAdd,
				this.removeItemToolStripMenuItem,
				this.clearAllToolStripMenuItem,
				this.resetAllToolStripMenuItem,
				this.toolStripSeparatorRem,
				this.expandAllToolStripMenuItem,
				this.collapseAllToolStripMenuItem,
				this.toolStripSeparator1,
				this.helpToolStripMenuItem
			});
			this.contextMenuStripCCM.Name = "contextMenuStripCCM";
			this.contextMenuStripCCM.Size = new System.Drawing.Size(153, 198);
			this.contextMenuStripCCM.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripCCM_Opening);
			this.addItemToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("addItemToolStripMenuItem.Image");
			this.addItemToolStripMenuItem.Name = "addItemToolStripMenuItem";
			this.addItemToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.addItemToolStripMenuItem.Text = "Add Item";
			this.addItemToolStripMenuItem.Click += new System.EventHandler(this.addItemToolStripMenuItem_Click);
			this.toolStripSeparatorAdd.Name = "toolStripSeparatorAdd";
			this.toolStripSeparatorAdd.Size = new System.Drawing.Size(149, 6);
			this.removeItemToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("removeItemToolStripMenuItem.Image");
			this.removeItemToolStripMenuItem.Name = "removeItemToolStripMenuItem";
			this.removeItemToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.removeItemToolStripMenuItem.Text = "Remove Item";
			this.removeItemToolStripMenuItem.Click += new System.EventHandler(this.removeItemToolStripMenuItem_Click);
			this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
			this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.clearAllToolStripMenuItem.Text = "Clear Group";
			this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
			this.resetAllToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("resetAllToolStripMenuItem.Image");
			this.resetAllToolStripMenuItem.Name = "resetAllToolStripMenuItem";
			this.resetAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.resetAllToolStripMenuItem.Text = "Clear All";
			this.resetAllToolStripMenuItem.Click += new System.EventHandler(this.resetAllToolStripMenuItem_Click);
			this.toolStripSeparatorRem.Name = "toolStripSeparatorRem";
			this.toolStripSeparatorRem.Size = new System.Drawing.Size(149, 6);
			this.expandAllToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("expandAllToolStripMenuItem.Image");
			this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
			this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.expandAllToolStripMenuItem.Text = "Expand All";
			this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
			this.collapseAllToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("collapseAllToolStripMenuItem.Image");
			this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
			this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.collapseAllToolStripMenuItem.Text = "Collapse All";
			this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
			this.helpToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("helpToolStripMenuItem.Image");
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.helpToolStripMenuItem.Text = "Help";
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			this.buttonCreate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCreate.Enabled = false;
			this.buttonCreate.Location = new System.Drawing.Point(194, 347);
			this.buttonCreate.Name = "buttonCreate";
			this.buttonCreate.Size = new System.Drawing.Size(71, 28);
			this.buttonCreate.TabIndex = 43;
			this.buttonCreate.Text = "Create";
			this.buttonCreate.UseVisualStyleBackColor = true;
			this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
			this.labelInfo.Anchor = AnchorStyles.Bottom;
			this.labelInfo.AutoSize = true;
			this.labelInfo.Location = new System.Drawing.Point(37, 294);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(205, 13);
			this.labelInfo.TabIndex = 44;
			this.labelInfo.Text = "Select Item and Right-Click to Add/Modify";
			this.labelInfo.TextAlign = ContentAlignment.MiddleCenter;
			this.folderBrowserDialog.Description = "Save CCM Files";
			this.openFileDialogTmp.Filter = "All Files|*.*";
			this.openFileDialogTmp.InitialDirectory = "./tmp";
			this.openFileDialogTmp.RestoreDirectory = true;
			this.openFileDialogTmp.ShowReadOnly = true;
			this.openFileDialogTmp.Title = "Unzipped File";
			this.progressBarAction.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.progressBarAction.Location = new System.Drawing.Point(34, 310);
			this.progressBarAction.Name = "progressBarAction";
			this.progressBarAction.Size = new System.Drawing.Size(208, 22);
			this.progressBarAction.TabIndex = 45;
			this.progressBarAction.Visible = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 387);
			this.Controls.Add(this.progressBarAction);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.buttonCreate);
			this.Controls.Add(this.treeViewFiles);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelLoaded);
			this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			this.MinimumSize = new System.Drawing.Size(300, 400);
			this.Name = "LoadCCM";
			this.Text = "Create CCM";
			this.contextMenuStripCCM.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Only meaningful after openFileDialogAdd.ShowDialog returned OK; otherwise it holds a
		/// stale or empty name.
		/// </summary>
		private string strFileName()
		{
			return openFileDialogAdd.FileName;
		}

		/// <summary>
		/// Adds one file under the selected group, or under the parent group when a file node is
		/// selected. It does not check the group limit itself; contextMenuStripCCM_Opening disables
		/// Add when the group is full.
		/// </summary>
		private void addItem()
		{
			if (treeViewFiles.SelectedNode == null)
			{
				return;
			}

			TreeNode treeNode;
			if (treeViewFiles.SelectedNode.Level == 0)
			{
				treeNode = treeViewFiles.SelectedNode;
			}
			else
			{
				treeNode = treeViewFiles.SelectedNode.Parent;
			}

			openFileDialogAdd.Filter = getExtension(treeNode.Index);
			openFileDialogAdd.FilterIndex = 1;
			// Clearing FileName keeps the previous choice from prefilling the dialog.
			openFileDialogAdd.FileName = "";
			if (openFileDialogAdd.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			string text = checkFileType(treeNode.Index, strFileName());
			if (string.IsNullOrEmpty(text))
			{
				return;
			}

			treeNode.Nodes.Add(text);
			treeNode.Expand();
		}

		/// <summary>
		/// Each case ends with "|" so the appended all-files pair still parses; for example, index
		/// 2 gives "BND Files|*.bnd|ALL Files|*.*". Index 7 and unknown indexes get only the
		/// all-files entry.
		/// </summary>
		private string getExtension(int Index)
		{
			string filter;
			switch (Index)
			{
				case 0:
					filter = "PRG Files|*.prg|EXE Files|*.exe|";
					break;
				case 1:
					filter = "FLS Files|*.fls|DWN Files|*.dwn|EXE Files|*.exe|";
					break;
				case 2:
					filter = "BND Files|*.bnd|";
					break;
				case 3:
					filter = "GPF Files|*.gpf|";
					break;
				case 4:
				case 5:
					filter = "FLS Files|*.fls|DWN Files|*.dwn|";
					break;
				case 6:
					filter = "NCG Files|*.ncg|";
					break;
				case 7:
					filter = "";
					break;
				case 8:
					filter = "PTX Files|*.ptx|";
					break;
				default:
					filter = "";
					break;
			}
			filter += "ALL Files|*.*";
			return filter;
		}

		/// <summary>
		/// Runs the .exe from its own folder after the user confirms, then asks which unpacked file
		/// to use. Returns "" when the user declines or cancels the pick.
		/// </summary>
		private string expandExe(string strFileName)
		{
			string fileName = Module1.getPathContent(strFileName, true);
			string folder = Module1.getPathContent(strFileName, false);
			if (MessageBox.Show("File " + fileName + " will be unzipped\n\nProceed?", "Attention", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return "";
			}
			string currentDirectory = Directory.GetCurrentDirectory();
			Directory.SetCurrentDirectory(folder);
			Module1.runSystem(strFileName);
			if (openFileDialogTmp.ShowDialog() != DialogResult.OK)
			{
				fileName = "";
			}
			else
			{
				fileName = openFileDialogTmp.FileName;
			}
			// Restores the directory that was current before the .exe ran.
			Directory.SetCurrentDirectory(currentDirectory);
			return fileName;
		}

		/// <summary>
		/// Returns the path to add, or "" to reject. Any path containing ".exe" anywhere, in any
		/// case, is expanded first. Groups 0–3 need a header, groups 4–5 may get one built, groups
		/// 6–8 must have none, and then each group runs its own content check.
		/// </summary>
		private string checkFileType(int Index, string strFileName)
		{
			string text;
			if (strFileName.ToLower().Contains(".exe"))
			{
				text = expandExe(strFileName);
			}
			else
			{
				text = strFileName;
			}
			if (string.IsNullOrEmpty(text))
			{
				return "";
			}
			using (FileData fData = new FileData())
			{
				if (!fData.openFile(text))
				{
					return "";
				}
				// Because this test runs first, the next branch only ever sees groups 4 and 5.
				if (!fData.boolHeader && Index <= 3)
				{
					MessageBox.Show("No Download Header Present", "Invalid Selection");
					text = "";
					return text;
				}
				if (!fData.boolHeader && Index <= 5)
				{
					if (MessageBox.Show("This file needs a download header.\n\nCreate One?", "Attention", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						// Fonts (group 4) pass port 1 to Download; File System (group 5) passes 0.
						int portNum = ((Index == 4) ? 1 : 0);
						Download download = new Download(true, text, portNum);
						download.ShowDialog();
						if (download.strResults.Length > 0)
						{
							// The file built by Download goes back through the same checks, so a
							// file that now has a header falls through to the group tests.
							text = checkFileType(Index, download.strResults);
						}
						else
						{
							text = "";
						}
					}
					else
					{
						text = "";
					}
					return text;
				}
				// Past this point, a file in groups 0–5 has a header and a file in groups 6–8 has
				// none.
				if (fData.boolHeader && Index > 5)
				{
					MessageBox.Show("This file should not have a\ndownload header", "Invalid Selection");
					text = "";
				}
				else if (Index == 0)
				{
					// A file that fails boolProg is still offered to the user if its strType is
					// "DWNL"; otherwise it is rejected.
					if (!fData.boolProg)
					{
						if (fData.strType.Equals("DWNL"))
						{
							if (MessageBox.Show("This Program File is not Official\n\nUse Anyway?", "Attention", MessageBoxButtons.YesNo) != DialogResult.Yes)
							{
								text = "";
							}
						}
						else
						{
							MessageBox.Show("Not a valid Program File", "Invalid Selection");
							text = "";
						}
					}
				}
				else if (Index == 1)
				{
					if (!(fData.strProps == "FEAT"))
					{
						MessageBox.Show("Not a valid Feature File", "Invalid Selection");
						text = "";
					}
				}
				else if (Index == 2)
				{
					if (!(fData.strProps == "CSTF"))
					{
						MessageBox.Show("Not a valid CST File", "Invalid Selection");
						text = "";
					}
				}
				else if (Index == 3)
				{
					if (!(fData.strProps == "GPIO"))
					{
						MessageBox.Show("Not a valid GPIO File", "Invalid Selection");
						text = "";
					}
				}
				else if (Index == 4 && !fData.strFFS.Contains(".SF") && !fData.strFFS.Contains(".TTF") && !fData.strFFS.Contains(".sf") && !fData.strFFS.Contains(".ttf"))
				{
					// Only all-upper or all-lower .SF and .TTF pass the check; a mixed-case name
					// such as ".Ttf" is rejected.
					MessageBox.Show("INVALID SELECTION:\n\nFFS name = \"" + fData.strFFS + "\" but\nextension must be .sf or .ttf", "Invalid Selection");
					text = "";
				}
				return text;
			}
		}

		/// <summary>
		/// Fonts, File System, Emulation Setup and Printer Config take up to 25 files; every other
		/// group takes one.
		/// </summary>
		private int getNumAllowed(int Index)
		{
			switch (Index)
			{
				case 4:
				case 5:
				case 7:
				case 8:
					return 25;
				default:
					return 1;
			}
		}

		/// <summary>
		/// With nothing selected this returns 0, so menu actions fall back to the Program File
		/// group.
		/// </summary>
		private int getGroupIndex()
		{
			if (treeViewFiles.SelectedNode == null)
			{
				return 0;
			}
			if (treeViewFiles.SelectedNode.Level == 0)
			{
				return treeViewFiles.SelectedNode.Index;
			}
			return treeViewFiles.SelectedNode.Parent.Index;
		}

		/// <summary>
		/// Sums the child counts of all nine groups, indexes 0 to 8.
		/// </summary>
		private int getCount()
		{
			int count = 0;
			int i = 0;
			do
			{
				count += getCount(i);
				i++;
			}
			while (i <= 8);
			return count;
		}

		/// <summary>
		/// Walks the sibling chain from FirstNode; with three children it counts 1, 2, 3 and stops
		/// when NextNode is null.
		/// </summary>
		private int getCount(int Index)
		{
			TreeNode treeNode = treeViewFiles.Nodes[Index].FirstNode;
			int count = 0;
			if (treeNode != null)
			{
				do
				{
					treeNode = treeNode.NextNode;
					count++;
				}
				while (treeNode != null);
			}
			return count;
		}

		/// <summary>
		/// Returns the Index-th child (0-based) of group Type, or null past the end. For Index 2 it
		/// steps to the second child (count 1), then the third (count 2), and breaks. A negative
		/// Index returns the first child.
		/// </summary>
		private TreeNode getNode(int Type, int Index)
		{
			TreeNode treeNode = treeViewFiles.Nodes[Type].FirstNode;
			if (treeNode != null && Index != 0)
			{
				if (Index > 0)
				{
					int count = 0;
					while (treeNode != null)
					{
						treeNode = treeNode.NextNode;
						count++;
						if (count >= Index)
						{
							break;
						}
					}
				}
			}
			return treeNode;
		}

		private void delItem()
		{
			if (treeViewFiles.SelectedNode != null && treeViewFiles.SelectedNode.Level != 0)
			{
				treeViewFiles.SelectedNode.Remove();
			}
		}

		private void delGroup(int Index)
		{
			// FirstNode is re-read after each removal, so the loop ends exactly when the group is
			// empty.
			for (TreeNode treeNode = treeViewFiles.Nodes[Index].FirstNode; treeNode != null; treeNode = treeViewFiles.Nodes[Index].FirstNode)
			{
				treeNode.Remove();
			}
		}

		private void delAll()
		{
			int i = 0;
			do
			{
				delGroup(i);
				i++;
			}
			while (i <= 8);
		}

		/// <summary>
		/// Create is enabled only when the Program File group holds a file and Reset is false.
		/// </summary>
		private void checkReady(bool Reset)
		{
			buttonCreate.Enabled = false;
			buttonCreate.BackColor = SystemColors.Control;
			if (getNode(0, 0) != null && !Reset)
			{
				buttonCreate.Enabled = true;
			}
		}

		/// <summary>
		/// Checks the current directory for CCMLOAD.000 through CCMLOAD.255 and CCMHOST.000. With
		/// killfile false it returns true at the first match. With killfile true it deletes every
		/// match and returns false.
		/// </summary>
		private bool checkPrevCCM(bool killfile)
		{
			for (int i = 0; i < 256; i++)
			{
				string text = makeCCMname("CCMLOAD", i);
				if (File.Exists(text))
				{
					if (!killfile)
					{
						return true;
					}
					Module1.delFile(text);
				}
			}
			if (File.Exists("CCMHOST.000"))
			{
				if (!killfile)
				{
					return true;
				}
				Module1.delFile("CCMHOST.000");
			}
			return false;
		}

		/// <summary>
		/// Clears every group and disables Create, in the same way as the Clear All menu item.
		/// </summary>
		private void buttonReset_Click(object sender, EventArgs e)
		{
			delAll();
			checkReady(Reset: true);
		}

		/// <summary>
		/// Reset hides and zeroes the bar and restores the hint text. Otherwise the bar steps by
		/// one, wrapping to Minimum once it reaches Maximum, and "Completed" fills it. Refresh
		/// repaints mid-operation because the work runs on the UI thread.
		/// </summary>
		private void updateProgressBar(string strComment, bool Reset)
		{
			progressBarAction.Visible = !Reset;
			if (Reset)
			{
				progressBarAction.Value = 0;
				labelInfo.Text = "Select Item and Right-Click to Add/Modify";
				return;
			}
			labelInfo.Text = strComment;
			if (progressBarAction.Value == progressBarAction.Maximum)
			{
				progressBarAction.Value = progressBarAction.Minimum;
			}
			if (strComment == "Completed")
			{
				progressBarAction.Value = progressBarAction.Maximum;
			}
			else
			{
				progressBarAction.Value = progressBarAction.Value + 1;
			}
			this.Refresh();
		}

		private void buttonCreate_Click(object sender, EventArgs e)
		{
			// The button is enabled only when group 0 has a node (see checkReady), so node is not
			// null here.
			TreeNode node = getNode(0, 0);
			folderBrowserDialog.SelectedPath = Module1.getPathContent(node.Text, false);
			if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string currentDirectory = Directory.GetCurrentDirectory();
			// After this call, the relative CCM names from makeCCMname land in the chosen folder.
			Directory.SetCurrentDirectory(folderBrowserDialog.SelectedPath);
			bool flag = checkPrevCCM(killfile: false);
			if (flag)
			{
				if (MessageBox.Show("This directory has CCM files\n\nDelete?", "Attention", MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					Directory.SetCurrentDirectory(currentDirectory);
					return;
				}
			}
			updateProgressBar("Building CCM ... ", Reset: false);
			buttonCreate.Enabled = false;
			buttonCancel.Enabled = false;
			if (flag)
			{
				// Old CCM files are deleted only after the user has agreed and the progress
				// display has started.
				checkPrevCCM(killfile: true);
			}
			// Numbering example: the program file becomes 000. With one feature file and two
			// fonts, those become 001, 002 and 003, leaving fileCount at 4.
			int fileCount = makeCCMprogram(node.Text);
			int loadGroup = 1;
			do
			{
				int loadIndex = 0;
				node = getNode(loadGroup, 0);
				if (node != null)
				{
					do
					{
						string text = makeCCMname("CCMLOAD", fileCount);
						updateProgressBar("Creating " + text, Reset: false);
						File.Copy(node.Text, text);
						fileCount++;
						loadIndex++;
						node = getNode(loadGroup, loadIndex);
					}
					while (node != null);
				}
				loadGroup++;
			}
			while (loadGroup <= 5);
			// flag now means "host file started". The header is written lazily, so no CCMHOST.000
			// is created when groups 6–8 are empty.
			flag = false;
			int hostGroup = 6;
			do
			{
				int hostIndex = 0;
				node = getNode(hostGroup, 0);
				if (node != null)
				{
					do
					{
						if (!flag)
						{
							updateProgressBar("Creating CCMHOST.000", Reset: false);
							makeCCMheader("CCMHOST.000", true);
							flag = true;
						}
						makeCCMappend("CCMHOST.000", node.Text);
						hostIndex++;
						node = getNode(hostGroup, hostIndex);
					}
					while (node != null);
				}
				hostGroup++;
			}
			while (hostGroup < 9);
			if (flag)
			{
				// Appends the closing line; the host file counts as one created file.
				makeCCMheader("CCMHOST.000", false);
				fileCount++;
			}
			Directory.SetCurrentDirectory(currentDirectory);
			updateProgressBar("Completed", Reset: false);
			MessageBox.Show("Total " + fileCount.ToString() + " Files Created", "Success");
			updateProgressBar("", Reset: true);
			buttonCreate.Enabled = true;
			buttonCancel.Enabled = true;
			Close();
		}

		private void addItemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			addItem();
			checkReady(Reset: false);
		}

		private void removeItemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			delItem();
			checkReady(Reset: false);
		}

		private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			delGroup(getGroupIndex());
			checkReady(Reset: false);
		}

		private void resetAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			delAll();
			checkReady(Reset: true);
		}

		private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			treeViewFiles.ExpandAll();
		}

		private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			treeViewFiles.CollapseAll();
		}

		private void helpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Module1.openDocument("CCMHelp.pdf");
		}

		/// <summary>
		/// Add stays enabled while the group is below its limit. Remove needs a file node (level
		/// above 0). Expand and Collapse follow Clear All, which needs at least one file anywhere.
		/// </summary>
		private void contextMenuStripCCM_Opening(object sender, CancelEventArgs e)
		{
			int groupIndex = getGroupIndex();
			int count = getCount(groupIndex);
			int level;
			if (treeViewFiles.SelectedNode == null)
			{
				level = -1;
			}
			else
			{
				level = treeViewFiles.SelectedNode.Level;
			}
			addItemToolStripMenuItem.Enabled = count < getNumAllowed(groupIndex);
			removeItemToolStripMenuItem.Enabled = level > 0;
			clearAllToolStripMenuItem.Enabled = count > 0;
			resetAllToolStripMenuItem.Enabled = getCount() > 0;
			expandAllToolStripMenuItem.Enabled = resetAllToolStripMenuItem.Enabled;
			collapseAllToolStripMenuItem.Enabled = resetAllToolStripMenuItem.Enabled;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The file name of a CCM part: the prefix, a dot and the number in three digits, e.g.
		/// "CCMLOAD.012".
		/// </summary>
		private string makeCCMname(string prefix, int number)
		{
			// The "000" format pads to three digits; a value of 1000 or more prints in full, for
			// example "CCMLOAD.1000".
			return prefix + "." + number.ToString("000");
		}

		/// <summary>
		/// Writes the program file as load file 0 in the current folder and returns the next
		/// load-file number.
		/// </summary>
		private int makeCCMprogram(string programFile)
		{
			// File.Copy without overwrite throws if the target exists, which is why Create clears
			// earlier CCM files first.
			File.Copy(programFile, makeCCMname("CCMLOAD", 0));
			return 1;
		}

		// The lines that open and close the host file.
		private const string HostStart = "CCMHOST-START\r\n";
		private const string HostEnd = "CCMHOST-END\r\n";

		/// <summary>
		/// With start true, creates hostFile anew with its opening header; with false, appends its
		/// closing header.
		/// </summary>
		private void makeCCMheader(string hostFile, bool start)
		{
			if (start)
			{
				// WriteAllText replaces any existing host file with just the start line.
				File.WriteAllText(hostFile, HostStart);
			}
			else
			{
				File.AppendAllText(hostFile, HostEnd);
			}
		}

		/// <summary>
		/// Appends the file's bytes to hostFile; like the other steps of Create, a failure throws.
		/// </summary>
		private void makeCCMappend(string hostFile, string file)
		{
			// The whole file is read into memory; FileMode.Append creates hostFile if it is
			// missing and writes at its end.
			byte[] data = File.ReadAllBytes(file);
			using (FileStream host = new FileStream(hostFile, FileMode.Append, FileAccess.Write))
			{
				host.Write(data, 0, data.Length);
			}
		}
	}
}

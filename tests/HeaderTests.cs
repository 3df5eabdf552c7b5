using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DownUtility.Tests
{
	public class HeaderTests
	{
		static string Text(Control owner, string box) => Priv.Get<Control>(owner, box).Text;

		// Runs the Download dialog as Actions > Download Header (or DORRAFEN-SETUP) does and
		// returns the file it saved; reopenOutput opens the output dialog first and cancels it.
		static string SaveHeader(string input, bool download, int type, int location = 0, bool reboot = false, bool reopenOutput = false)
		{
			using (Download dialog = new Download(download, input, type))
			{
				// Cancelling the output dialog must keep the default output name.
				if (reopenOutput) { Priv.Answering(() => Priv.Click(dialog, "buttonOutput_Click"), cancel: true); }
				if (location != 0) { Priv.Get<ComboBox>(dialog, "comboBoxLoc").SelectedIndex = location; }
				Priv.Get<CheckBox>(dialog, "checkBoxReboot").Checked = reboot;
				Priv.Click(dialog, "buttonCreate_Click");
				return dialog.strResults;
			}
		}

		static string NewFile(string name, string content)
		{
			string path = Path.Combine(Priv.NewFolder(), name);
			File.WriteAllText(path, content);
			return path;
		}

		[Fact]
		public void DownloadHeaderReopensWithItsFieldsAndRemoveGivesTheDataBack()
		{
			string input = NewFile("label.txt", "^XA label data\r\n");
			string output = SaveHeader(input, true, 0, reopenOutput: true);
			// The default output is the input with .dwn.
			Assert.Equal(Path.ChangeExtension(input, ".dwn"), output);

			using (Main main = new Main())
			{
				Priv.Call(main, "showFile", output);
				Assert.Equal("label.dwn", Text(main, "textBoxFile"));
				Assert.Equal("DWNL", Text(main, "textBoxFileType"));
				Assert.Equal("label.txt", Text(main, "textBoxFFS"));
				Assert.Equal("FILE", Text(main, "textBoxProps"));
				Assert.Equal("FFS Name", Text(main, "labelFlashName"));
				Assert.True(Priv.Get<ToolStripMenuItem>(main, "removeToolStripMenuItem").Enabled);
				// A file that already has a header offers no Download Header.
				Assert.False(Priv.Get<ToolStripMenuItem>(main, "headerToolStripMenuItem").Enabled);
			}

			string back = Path.Combine(Path.GetDirectoryName(input), "back.txt");
			using (Remove remove = new Remove(output, "label.txt"))
			{
				Assert.True(remove.remDwnHeader(output, back));
			}
			// Removing the header gives back the exact input bytes.
			Assert.Equal(File.ReadAllBytes(input), File.ReadAllBytes(back));

			// Remove Header on a file that is gone since it was opened shows no dialog.
			using (Main main = new Main())
			{
				Priv.Call(main, "showFile", output);
				File.Delete(output);
				// The file is gone after it was shown. This must neither throw nor stop on a
				// dialog.
				Priv.Click(main, "removeToolStripMenuItem_Click");
			}
		}

		[Theory]
		[InlineData(0, "FILE", "label.txt")]
		[InlineData(1, "Lfon", "label.txt")]
		[InlineData(2, "FILE", "SETUP.PTX")]
		[InlineData(3, "Demo", "label.dmo")]
		[InlineData(4, "HIDE", "label.txt")]
		public void EachTypeWritesItsPropsAndName(int type, string props, string name)
		{
			FileData data = new FileData();
			Assert.True(data.openFile(SaveHeader(NewFile("label.txt", "data"), true, type)));
			Assert.Equal(props, data.strProps);
			Assert.Equal(name, data.strFFS);
			// A DWNL header is never taken for a program file.
			Assert.False(data.boolProg);
		}

		[Fact]
		public void SdCardHeaderNamesItsDrive()
		{
			FileData data = new FileData();
			data.openFile(SaveHeader(NewFile("font.ttf", "glyphs"), true, 1, location: 1));
			Assert.Equal("SD", data.strDrive);
			Assert.Equal("font.ttf", data.strFFS);
		}

		[Fact]
		public void PlainAndDamagedFilesHaveNoHeader()
		{
			string input = NewFile("label.txt", "data");
			string cut = SaveHeader(input, true, 0);
			byte[] bytes = File.ReadAllBytes(cut);
			// One byte less makes the length field disagree, so the header is rejected.
			File.WriteAllBytes(cut, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(bytes, bytes.Length - 1)));

			FileData data = new FileData();
			foreach (string path in new[] { input, cut })
			{
				Assert.True(data.openFile(path));
				Assert.False(data.boolHeader);
				Assert.False(data.boolUser);
				using (Remove remove = new Remove(path, "out.txt"))
				{
					Assert.False(remove.remDwnHeader(path, path + ".out"));
				}
				Assert.False(File.Exists(path + ".out"));
			}
			// A file that can't be read leaves the fields of the last one.
			Assert.False(data.openFile(input + ".missing"));
			// The cut file, checked last, still shows size "1".
			Assert.Equal("1", data.strSize);
		}

		[Fact]
		public void ImagesShowWithTheirTypeAndOfferTheLogo()
		{
			// Turned off so the PCX notice does not stop the test.
			Module1.pcxNoticeDue = false;
			string folder = Priv.NewFolder();
			string pcx = Path.Combine(folder, "logo.pcx");
			byte[] header = new byte[128];
			// A header only, with no image data: still shown as PCX and offered as a logo.
			header[0] = 0x0A; header[1] = 5; header[2] = 1; header[3] = 1;
			File.WriteAllBytes(pcx, header);
			using (Main main = new Main())
			{
				foreach (var format in new[] { System.Drawing.Imaging.ImageFormat.Png, System.Drawing.Imaging.ImageFormat.Bmp, System.Drawing.Imaging.ImageFormat.Tiff })
				{
					string path = Path.Combine(folder, "logo." + format);
					using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(4, 4)) { bitmap.Save(path, format); }
					Priv.Call(main, "showFile", path);
					// ImageFormat prints as "Png", "Bmp" or "Tiff". Upper case is what the type
					// box shows.
					Assert.Equal(format.ToString().ToUpper(), Text(main, "textBoxFileType"));
					Assert.NotNull(Priv.Get<PictureBox>(main, "pictureBoxImage").Image);
					Assert.True(Priv.Get<ToolStripMenuItem>(main, "pglLogoToolStripItem").Enabled);
				}
				Priv.Call(main, "showFile", pcx);
				Assert.Equal("PCX", Text(main, "textBoxFileType"));
				Assert.True(Priv.Get<ToolStripMenuItem>(main, "pglLogoToolStripItem").Enabled);

				Priv.Call(main, "showFile", NewFile("a.txt", new string('x', 1025)));
				// 1025 bytes show as 2, so the size is whole KB rounded up.
				Assert.Equal("2", Text(main, "textBoxFileSize"));
				Assert.False(Priv.Get<ToolStripMenuItem>(main, "pglLogoToolStripItem").Enabled);
			}
		}

		[Fact]
		public void TwentyFourBitTiffIsPaintedOnTheScreen()
		{
			string path = Path.Combine(Priv.NewFolder(), "red.tif");
			using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(60, 40, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
			{
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap)) { graphics.Clear(System.Drawing.Color.Red); }
				bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Tiff);
			}
			using (Main main = new Main())
			using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(1, 1))
			{
				// The form must be shown and painted before the screen can be read.
				main.Show();
				Priv.Call(main, "showFile", path);
				Application.DoEvents();
				main.Refresh();
				// (2, 2) stays inside the picture box, clear of its edge.
				System.Drawing.Point corner = Priv.Get<PictureBox>(main, "pictureBoxImage").PointToScreen(new System.Drawing.Point(2, 2));
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(shot)) { graphics.CopyFromScreen(corner, System.Drawing.Point.Empty, shot.Size); }
				Assert.Equal(System.Drawing.Color.Red.ToArgb(), shot.GetPixel(0, 0).ToArgb());
			}
		}

		[Fact]
		public void PtxSetupHeaderStoresTheFileAndReboots()
		{
			string input = NewFile("label.txt", "data");
			string output = SaveHeader(input, false, 4, reboot: true);
			Assert.Equal(Path.ChangeExtension(input, ".ptx"), output);
			// Length 4 is the byte count of "data". REBOOT comes before PTX-END.
			Assert.Equal("PTX-SETUP\r\nFILE-STORE;A:label.txt;HIDE;4\r\ndata\r\nREBOOT\r\nPTX-END\r\n", File.ReadAllText(output));

			FileData data = new FileData();
			data.openFile(output);
			// A PTX file is not read as a download header.
			Assert.False(data.boolHeader);
		}

		[Fact]
		public void HexDisplayShowsOffsetBytesAndCharacters()
		{
			string input = NewFile("abc.txt", "ABCDEFGHIJKLMNOPQ\n");
			using (Main main = new Main())
			{
				Priv.Get<ToolStripMenuItem>(main, "hexDisplayToolStripMenuItem").Checked = true;
				Priv.Call(main, "showFile", input);
				string[] lines = Text(main, "richTextBoxChar").Split('\n');
				// Eight hex digits of offset, then 16 bytes per line. A byte that isn't printable
				// shows as '.', like the 0A in the next line.
				Assert.Equal("00000000  41 42 43 44 45 46 47 48 49 4A 4B 4C 4D 4E 4F 50  ABCDEFGHIJKLMNOP", lines[0]);
				Assert.StartsWith("00000010  51 0A ", lines[1]);
				Assert.EndsWith(" Q.", lines[1]);
			}
		}
	}
}

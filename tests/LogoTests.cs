/*
 * Checks the PGL logo conversion end to end. Each test builds a tiny image with a known pattern of
 * dark pixels and runs it through the Logo dialog or the static creator. It then reads the saved
 * .pgl back, checks its header line and closing commands, and decodes the embedded PCX with the
 * program's own reader. The decoded rows of X and dots are compared with the expected picture.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DownUtility.Tests
{
	public class LogoTests
	{
		// A 5 x 3 image: row 0 "X...." and row 2 "..XX." are black, the rest white.
		static readonly string[] Picture = { "X....", ".....", "..XX." };

		static bool IsBlack(int x, int y) => Picture[y][x] == 'X';

		static string SaveBitmap(ImageFormat format)
		{
			string path = Path.Combine(Priv.NewFolder(), "logo." + format.ToString().ToLower());
			using (Bitmap bitmap = new Bitmap(5, 3))
			{
				for (int y = 0; y < 3; y++)
					for (int x = 0; x < 5; x++)
						bitmap.SetPixel(x, y, IsBlack(x, y) ? Color.FromArgb(40, 40, 40) : Color.FromArgb(220, 200, 210));
				bitmap.Save(path, format);
			}
			return path;
		}

		// An 8-bit PCX (planes 1, palette at the end) or a 24-bit one (planes 3), every byte
		// written as a run of one.
		static string SavePcx(int planes)
		{
			byte[] header = new byte[128];
			header[0] = 0x0A; header[1] = 5; header[2] = 1; header[3] = 8;
			header[8] = 4; header[10] = 2; header[65] = (byte)planes; header[66] = 6;
			var file = new MemoryStream();
			file.Write(header, 0, 128);
			for (int y = 0; y < 3; y++)
				for (int plane = 0; plane < planes; plane++)
					for (int x = 0; x < 6; x++)
					{
						// In the 8-bit file each byte is a palette index, 1 for dark and 2 for
						// light; in the 24-bit file it is a level, 30 or 230, repeated in each of
						// the three planes. The sixth byte of a row lies past the five-pixel width
						// and is written light.
						int value = planes == 1 ? (x < 5 && IsBlack(x, y) ? 1 : 2) : (x < 5 && IsBlack(x, y) ? 30 : 230);
						file.WriteByte(0xC1);
						file.WriteByte((byte)value);
					}
			if (planes == 1)
			{
				// The 769 bytes are the 0x0C marker and 256 RGB entries; only entries 1 (20, 20,
				// 20) and 2 (240, 240, 240) are set, matching the indexes written above.
				byte[] palette = new byte[769];
				palette[0] = 0x0C;
				palette[4] = palette[5] = palette[6] = 20;
				palette[7] = palette[8] = palette[9] = 240;
				file.Write(palette, 0, palette.Length);
			}
			string path = Path.Combine(Priv.NewFolder(), "logo.pcx");
			File.WriteAllBytes(path, file.ToArray());
			return path;
		}

		// Runs the Logo dialog as Actions > PGL Logo Header does and returns the saved file;
		// reopenOutput opens the output dialog first and cancels it.
		static string SaveLogo(string input, int type, int orientation = 0, bool trim = false, int sfcc = 0x7E, int location = 1, bool reopenOutput = false)
		{
			using (Logo dialog = new Logo(input, type))
			{
				// The cancelled output dialog must leave the default output path in place, which
				// the first test checks.
				if (reopenOutput) { Priv.Answering(() => Priv.Click(dialog, "buttonOutput_Click"), cancel: true); }
				Priv.Get<ComboBox>(dialog, "comboBoxOrient").SelectedIndex = orientation;
				Priv.Get<CheckBox>(dialog, "checkBoxTrim").Checked = trim;
				Priv.Get<NumericUpDown>(dialog, "numericSFCC").Value = sfcc;
				Priv.Get<ComboBox>(dialog, "comboBoxLoc").SelectedIndex = location;
				Priv.Click(dialog, "buttonCreate_Click");
				return dialog.strResults;
			}
		}

		// The LOGO line and the black pixels of the PCX data in a .pgl, as rows of X and dots.
		static (string line, string[] rows) ReadLogo(string pgl)
		{
			byte[] bytes = File.ReadAllBytes(pgl);
			string text = Encoding.ASCII.GetString(bytes);
			// The .pgl is the header line ending in CR LF, then the PCX bytes, then RASTEREND and
			// END lines led by the same command character as the header, e.g. '~' for 0x7E.
			int start = text.IndexOf("\r\n") + 2;
			char cc = text[0];
			string tail = cc + "RASTEREND\r\nEND\r\n";
			Assert.EndsWith(tail, text);
			byte[] pcx = bytes.Skip(start).Take(bytes.Length - start - tail.Length).ToArray();
			// The private readPcx turns the slice into a bool array indexed [row, column], true
			// for black.
			bool[,] black = (bool[,])typeof(Module1).GetMethod("readPcx", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { pcx });
			string[] rows = Enumerable.Range(0, black.GetLength(0))
				.Select(y => new string(Enumerable.Range(0, black.GetLength(1)).Select(x => black[y, x] ? 'X' : '.').ToArray())).ToArray();
			return (text.Substring(0, start - 2), rows);
		}

		[Fact]
		public void PngBecomesAPglLogoWithItsNameSfccAndStorage()
		{
			string input = SaveBitmap(ImageFormat.Png);
			FileData data = new FileData();
			data.openFile(input);
			// 0x24 is '$', which leads the header line, and location 1 adds the ;DISK storage
			// word.
			string output = SaveLogo(input, data.intImage, sfcc: 0x24, location: 1, reopenOutput: true);
			Assert.Equal(Path.ChangeExtension(input, ".pgl"), output);
			var logo = ReadLogo(output);
			Assert.Equal("$LOGO;LOGO;PCX;DISK", logo.line);
			Assert.Equal(Picture, logo.rows);
		}

		[Theory]
		[InlineData(0, "")]
		[InlineData(2, ";SD")]
		public void StorageWordFollowsTheLocation(int location, string word)
		{
			Assert.Equal("~LOGO;LOGO;PCX" + word, ReadLogo(SaveLogo(SaveBitmap(ImageFormat.Bmp), 3, location: location)).line);
		}

		/// <summary>
		/// Orientation 1 is a quarter turn clockwise (the top-left X ends at the right of the first
		/// row), 2 a half turn, 3 a quarter turn the other way.
		/// </summary>
		[Theory]
		[InlineData(1, new[] { "..X", "...", "X..", "X..", "..." })]
		[InlineData(2, new[] { ".XX..", ".....", "....X" })]
		[InlineData(3, new[] { "...", "..X", "..X", "...", "X.." })]
		public void OrientationTurnsTheImage(int orientation, string[] rows)
		{
			Assert.Equal(rows, ReadLogo(SaveLogo(SaveBitmap(ImageFormat.Png), 2, orientation)).rows);
		}

		[Fact]
		public void TrimCutsTheWhiteMargins()
		{
			// Only the all-white last column is a margin here; the blank middle row lies between
			// black rows and stays. After turn 3 the blank first row is at the edge and goes.
			Assert.Equal(new[] { "X...", "....", "..XX" }, ReadLogo(SaveLogo(SaveBitmap(ImageFormat.Png), 2, trim: true)).rows);
			// Turned first, then trimmed.
			Assert.Equal(new[] { "..X", "..X", "...", "X.." }, ReadLogo(SaveLogo(SaveBitmap(ImageFormat.Png), 2, 3, trim: true)).rows);
		}

		[Fact]
		public void EachInputKindDecodesToTheSamePixels()
		{
			// The type argument goes with the input kind as these tests pair them: 0 PCX, 1 TIFF,
			// 2 PNG, 3 BMP.
			Assert.Equal(Picture, ReadLogo(SaveLogo(SaveBitmap(ImageFormat.Tiff), 1)).rows);
			Assert.Equal(Picture, ReadLogo(SaveLogo(SaveBitmap(ImageFormat.Bmp), 3)).rows);
			Assert.Equal(Picture, ReadLogo(SaveLogo(SavePcx(1), 0)).rows);
			Assert.Equal(Picture, ReadLogo(SaveLogo(SavePcx(3), 0)).rows);

			// The 1-bit PCX data of a .pgl, read back as an input.
			string pgl = SaveLogo(SaveBitmap(ImageFormat.Png), 2);
			byte[] bytes = File.ReadAllBytes(pgl);
			int start = Encoding.ASCII.GetString(bytes).IndexOf("\r\n") + 2;
			string pcx = Path.Combine(Priv.NewFolder(), "mono.pcx");
			// The copy keeps the RASTEREND and END lines after the image data.
			File.WriteAllBytes(pcx, bytes.Skip(start).ToArray());
			Assert.Equal(Picture, ReadLogo(SaveLogo(pcx, 0)).rows);
		}

		[Fact]
		public void DamagedOrUnreadableImagesGiveNoOutput()
		{
			string pcx = SavePcx(3);
			byte[] bytes = File.ReadAllBytes(pcx);
			// Dropping the last 10 bytes cuts off part of the run-length pixel data.
			File.WriteAllBytes(pcx, bytes.Take(bytes.Length - 10).ToArray());
			string text = Path.Combine(Priv.NewFolder(), "note.png");
			File.WriteAllText(text, "not an image");
			foreach (var input in new[] { (pcx, 0), (text, 2) })
			{
				// Both inputs go straight to the static creator, which must return false and leave
				// no .pgl behind.
				Assert.False(Module1.addPGLimage(input.Item1, "LOGO", input.Item1 + ".pgl", input.Item2, 0, false, 0x7E, 0));
				Assert.False(File.Exists(input.Item1 + ".pgl"));
			}
		}

		[Fact]
		public void LogoNameCheckRefusesABadOrLongName()
		{
			using (Logo dialog = new Logo(SaveBitmap(ImageFormat.Png), 2))
			{
				// A name with '*' is refused: the box falls back to the <Enter Name> prompt, and
				// after checkReady Create is disabled.
				Priv.Call(dialog, "checkLogoName", "BAD*NAME", false);
				Priv.Call(dialog, "checkReady");
				Assert.Equal("<Enter Name>", Priv.Get<TextBox>(dialog, "textBoxLogo").Text);
				Assert.False(Priv.Get<Button>(dialog, "buttonCreate").Enabled);
			}
			// The name taken from the input file is over 8 characters.
			string input = SaveBitmap(ImageFormat.Png), longName = Path.Combine(Path.GetDirectoryName(input), "longlogoname.png");
			File.Move(input, longName);
			// longlogoname has 12 characters, so the constructor refuses it on its own.
			using (Logo dialog = new Logo(longName, 2))
			{
				Assert.Equal("<Enter Name>", Priv.Get<TextBox>(dialog, "textBoxLogo").Text);
				Assert.False(Priv.Get<Button>(dialog, "buttonCreate").Enabled);
			}
		}
	}
}

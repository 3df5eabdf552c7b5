using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DownUtility
{
	/// <summary>
	/// Helpers shared by the forms: path parts, file deletion, running a program and the
	/// header and logo writers.
	/// </summary>
	public static class Module1
	{
		// True once the 64 KB hex notice was shown.
		public static bool hexNoticeShown = false;

		// True until the PCX notice was shown.
		public static bool pcxNoticeDue = true;

		/// <summary>
		/// name true gives the file name (the tail of the path), false the full path of its folder.
		/// </summary>
		public static string getPathContent(string path, bool name)
		{
			if (name)
			{
				return Path.GetFileName(path);
			}
			return Path.GetDirectoryName(Path.GetFullPath(path));
		}

		/// <summary>
		/// Deletes the file; false when it could not be deleted.
		/// </summary>
		public static bool delFile(string path)
		{
			try
			{
				File.Delete(path);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Starts the program at path and waits until it ends.
		/// </summary>
		public static void runSystem(string path)
		{
			using (Process process = Process.Start(path))
			{
				process.WaitForExit();
			}
		}

		/// <summary>
		/// Opens a document (the help PDFs) in its viewer. Mono on Linux does not shell-open a file
		/// that is not executable, so there the file is handed to xdg-open.
		/// </summary>
		public static void openDocument(string path)
		{
			try
			{
				Process.Start(path);
			}
			catch (Win32Exception)
			{
				Process.Start("xdg-open", "\"" + path + "\"");
			}
		}

		/// <summary>
		/// Non-zero for an ASCII letter or digit, 0 for anything else.
		/// </summary>
		public static int isalnum(sbyte c)
		{
			if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
			{
				return 1;
			}
			return 0;
		}

		// A download header is one line before the data, ending in CR LF:
		//   "@DWN;" type ";" hardware ";" props ";" data length ";" drive ":" name
		// The name comes last, so it may hold any character but CR and LF. This program writes the
		// type "DWNL"; program (firmware) files carry the type "PROG".
		private const string DwnMark = "@DWN";

		/// <summary>
		/// The fields of the download header that starts data (mark, type, hardware, props, length,
		/// drive:name) and its size in bytes; null when data has no header or a damaged one.
		/// </summary>
		internal static string[] readDwnHeader(byte[] data, out int headerLength)
		{
			headerLength = 0;
			string head = Encoding.UTF8.GetString(data, 0, Math.Min(data.Length, 512));
			int end = head.IndexOf("\r\n");
			if (!head.StartsWith(DwnMark + ";") || end < 0)
			{
				return null;
			}
			string[] fields = head.Substring(0, end).Split(new char[] { ';' }, 6);
			int length;
			headerLength = Encoding.UTF8.GetByteCount(head.Substring(0, end + 2));
			if (fields.Length != 6 || fields[3].Length != 4 || !int.TryParse(fields[4], out length)
				|| length != data.Length - headerLength
				|| fields[5].Length < 3 || !(fields[5].StartsWith("A:") || fields[5].StartsWith("B:")))
			{
				return null;
			}
			return fields;
		}

		/// <summary>
		/// Writes the parts to path, after what it holds with FileMode.Append; false when it can't.
		/// </summary>
		internal static bool writeFile(string path, FileMode mode, params byte[][] parts)
		{
			try
			{
				using (FileStream stream = new FileStream(path, mode, FileAccess.Write))
				{
					foreach (byte[] part in parts)
					{
						stream.Write(part, 0, part.Length);
					}
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// The file's bytes, or null when it can't be read.
		/// </summary>
		internal static byte[] readFile(string path)
		{
			try
			{
				return File.ReadAllBytes(path);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Writes output as a download header (type DWNL) for nameFS ("A:name" or "B:name") and
		/// props, followed by the input's bytes.
		/// </summary>
		public static bool addDwnHeader(string input, string output, string nameFS, string props)
		{
			byte[] data = readFile(input);
			if (data == null)
			{
				return false;
			}
			string header = DwnMark + ";DWNL;ANY;" + props + ";" + data.Length + ";" + nameFS + "\r\n";
			return writeFile(output, FileMode.Create, Encoding.UTF8.GetBytes(header), data);
		}

		/// <summary>
		/// Adds to output one PTX-SETUP block that stores the input's bytes in the printer's file
		/// system as nameFS with props:
		///   PTX-SETUP / FILE-STORE;nameFS;props;length / the bytes / [REBOOT] / PTX-END
		/// each line ending in CR LF. The block is appended, so several files can go into one file.
		/// </summary>
		public static bool addPtxHeader(string input, string output, string nameFS, string props, bool reboot)
		{
			byte[] data = readFile(input);
			if (data == null)
			{
				return false;
			}
			string start = "PTX-SETUP\r\nFILE-STORE;" + nameFS + ";" + props + ";" + data.Length + "\r\n";
			string end = "\r\n" + (reboot ? "REBOOT\r\n" : "") + "PTX-END\r\n";
			return writeFile(output, FileMode.Append, Encoding.UTF8.GetBytes(start), data, Encoding.UTF8.GetBytes(end));
		}

		/// <summary>
		/// Create in the certificate dialogs: asks for the output with the dialog's save dialog,
		/// writes it with create, then closes the dialog, or says that the file could not be made.
		/// </summary>
		internal static void saveCertFile(Form dialog, SaveFileDialog save, Func<string, bool> create)
		{
			if (save.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			if (create(save.FileName))
			{
				dialog.Close();
			}
			else
			{
				MessageBox.Show("Could not create\nFile " + getPathContent(save.FileName, true), "ERROR");
			}
		}

		/// <summary>
		/// Writes output anew as one PTX-SETUP file that loads each chosen file under the printer-side
		/// name beside it; files not chosen (null or empty) are left out. False, leaving no output,
		/// when a file can't be read or the output can't be written.
		/// </summary>
		internal static bool addCertFiles(string output, string[] files, string[] namesFS)
		{
			if (!delFile(output))
			{
				return false;
			}
			for (int i = 0; i < files.Length; i++)
			{
				if (!string.IsNullOrEmpty(files[i]) && !addPtxHeader(files[i], output, namesFS[i], "FILE", false))
				{
					delFile(output);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Writes output as a PGL logo definition (see shared/pgl-logo.md) of the image at input:
		/// imageType 0 PCX, 1 TIFF, 2 PNG, 3 BMP; orientation 0 None, 1 CW, 2 INV, 3 CCW; trim cuts
		/// the white margins; sfcc is the byte that starts each PGL command; location 0 RAM,
		/// 1 Flash, 2 SD Card. False, writing nothing, when the image can't be read or decoded.
		/// </summary>
		public static bool addPGLimage(string input, string logoName, string output, int imageType, int orientation, bool trim, int sfcc, int location)
		{
			bool[,] black = readImage(input, imageType);
			if (black == null)
			{
				return false;
			}
			for (int turn = 0; turn < (4 - orientation) % 4; turn++)
			{
				black = turnLeft(black);
			}
			if (trim)
			{
				black = trimImage(black);
			}
			string cc = ((char)sfcc).ToString();
			string storage = (location == 1) ? ";DISK" : ((location == 2) ? ";SD" : "");
			byte[] start = Encoding.ASCII.GetBytes(cc + "LOGO;" + logoName + ";PCX" + storage + "\r\n");
			byte[] end = Encoding.ASCII.GetBytes(cc + "RASTEREND\r\nEND\r\n");
			return writeFile(output, FileMode.Create, start, makePcx(black), end);
		}

		/// <summary>
		/// The image's pixels as black (true) or white by their brightness, [row, column]; null when
		/// it can't be read or decoded.
		/// </summary>
		private static bool[,] readImage(string input, int imageType)
		{
			if (imageType == 0)
			{
				byte[] data = readFile(input);
				return (data == null) ? null : readPcx(data);
			}
			try
			{
				using (Bitmap bitmap = new Bitmap(input))
				{
					bool[,] black = new bool[bitmap.Height, bitmap.Width];
					for (int y = 0; y < bitmap.Height; y++)
					{
						for (int x = 0; x < bitmap.Width; x++)
						{
							Color color = bitmap.GetPixel(x, y);
							black[y, x] = isBlack(color.R, color.G, color.B);
						}
					}
					return black;
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		private static bool isBlack(int red, int green, int blue)
		{
			return (red * 299 + green * 587 + blue * 114) / 1000 < 128;
		}

		private static int word(byte[] data, int offset)
		{
			return data[offset] | (data[offset + 1] << 8);
		}

		/// <summary>
		/// Decodes a PCX file of 1 bit (a set bit white), of 8 bits with its 256-colour palette,
		/// or of three 8-bit planes (red, green, blue); null for any other or a damaged file.
		/// </summary>
		private static bool[,] readPcx(byte[] data)
		{
			if (data.Length < 128 || data[0] != 0x0A)
			{
				return null;
			}
			int bits = data[3], planes = data[65], bytesPerLine = word(data, 66);
			int width = word(data, 8) - word(data, 4) + 1, height = word(data, 10) - word(data, 6) + 1;
			bool mono = bits == 1 && planes == 1, indexed = bits == 8 && planes == 1, rgb = bits == 8 && planes == 3;
			int palette = data.Length - 769;
			if (!(mono || indexed || rgb) || width <= 0 || height <= 0 || bytesPerLine * 8 < width * bits
				|| (indexed && (palette < 128 || data[palette] != 0x0C)))
			{
				return null;
			}
			// The scan lines, each its planes one after the other, run-length decoded.
			byte[] lines = new byte[height * planes * bytesPerLine];
			int read = 128, count = 0;
			while (count < lines.Length)
			{
				if (read >= data.Length)
				{
					return null;
				}
				int value = data[read++], run = 1;
				if (data[2] == 1 && value >= 0xC0)
				{
					if (read >= data.Length)
					{
						return null;
					}
					run = value & 0x3F;
					value = data[read++];
				}
				for (; run > 0 && count < lines.Length; run--)
				{
					lines[count++] = (byte)value;
				}
			}
			bool[,] black = new bool[height, width];
			for (int y = 0; y < height; y++)
			{
				int line = y * planes * bytesPerLine;
				for (int x = 0; x < width; x++)
				{
					if (mono)
					{
						black[y, x] = (lines[line + x / 8] & (0x80 >> (x % 8))) == 0;
					}
					else if (indexed)
					{
						int entry = palette + 1 + lines[line + x] * 3;
						black[y, x] = isBlack(data[entry], data[entry + 1], data[entry + 2]);
					}
					else
					{
						black[y, x] = isBlack(lines[line + x], lines[line + bytesPerLine + x], lines[line + 2 * bytesPerLine + x]);
					}
				}
			}
			return black;
		}

		/// <summary>
		/// The image turned 90 degrees anticlockwise.
		/// </summary>
		private static bool[,] turnLeft(bool[,] black)
		{
			int height = black.GetLength(0), width = black.GetLength(1);
			bool[,] turned = new bool[width, height];
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					turned[width - 1 - x, y] = black[y, x];
				}
			}
			return turned;
		}

		/// <summary>
		/// The smallest part of the image that holds all its black pixels; an image with none stays
		/// as it is.
		/// </summary>
		private static bool[,] trimImage(bool[,] black)
		{
			int height = black.GetLength(0), width = black.GetLength(1);
			int top = height, bottom = -1, left = width, right = -1;
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					if (black[y, x])
					{
						top = Math.Min(top, y);
						bottom = Math.Max(bottom, y);
						left = Math.Min(left, x);
						right = Math.Max(right, x);
					}
				}
			}
			if (bottom < 0)
			{
				return black;
			}
			bool[,] trimmed = new bool[bottom - top + 1, right - left + 1];
			for (int y = top; y <= bottom; y++)
			{
				for (int x = left; x <= right; x++)
				{
					trimmed[y - top, x - left] = black[y, x];
				}
			}
			return trimmed;
		}

		/// <summary>
		/// A 1-bit, run-length encoded PCX file of the image: a set bit is white (palette entry 1).
		/// </summary>
		private static byte[] makePcx(bool[,] black)
		{
			int height = black.GetLength(0), width = black.GetLength(1);
			int bytesPerLine = ((width + 15) / 16) * 2;
			MemoryStream pcx = new MemoryStream();
			byte[] header = new byte[128];
			header[0] = 0x0A;
			header[1] = 5;
			header[2] = 1;
			header[3] = 1;
			header[8] = (byte)(width - 1);
			header[9] = (byte)((width - 1) >> 8);
			header[10] = (byte)(height - 1);
			header[11] = (byte)((height - 1) >> 8);
			header[19] = header[20] = header[21] = 0xFF;
			header[65] = 1;
			header[66] = (byte)bytesPerLine;
			header[67] = (byte)(bytesPerLine >> 8);
			header[68] = 1;
			pcx.Write(header, 0, header.Length);
			byte[] line = new byte[bytesPerLine];
			for (int y = 0; y < height; y++)
			{
				for (int i = 0; i < bytesPerLine; i++)
				{
					line[i] = 0xFF;
				}
				for (int x = 0; x < width; x++)
				{
					if (black[y, x])
					{
						line[x / 8] &= (byte)~(0x80 >> (x % 8));
					}
				}
				for (int i = 0; i < bytesPerLine;)
				{
					int run = 1;
					while (i + run < bytesPerLine && run < 63 && line[i + run] == line[i])
					{
						run++;
					}
					if (run > 1 || line[i] >= 0xC0)
					{
						pcx.WriteByte((byte)(0xC0 | run));
					}
					pcx.WriteByte(line[i]);
					i += run;
				}
			}
			return pcx.ToArray();
		}
	}
}

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace DownUtility
{
	/// <summary>
	/// Helpers shared by the forms: path parts, file deletion, running a program and the
	/// header and logo writers.
	/// </summary>
	public static class Module1
	{
		// True once the 64 KB hex notice was shown.
		public static bool nz = false;

		// True until the PCX notice was shown.
		public static bool ny = true;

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

		public static bool addPGLimage(string input, string logoName, string output, int imageType, int orientation, bool trim, int sfcc, int location)
		{
			throw new NotImplementedException("Module1.addPGLimage: issue 4");
		}
	}
}

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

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

		public static bool addDwnHeader(string input, string output, string nameFS, string props)
		{
			throw new NotImplementedException("Module1.addDwnHeader: issue 3");
		}

		public static bool addPtxHeader(string input, string output, string nameFS, string props, bool reboot)
		{
			throw new NotImplementedException("Module1.addPtxHeader: issue 3");
		}

		public static bool addPGLimage(string input, string logoName, string output, int imageType, int orientation, bool trim, int sfcc, int location)
		{
			throw new NotImplementedException("Module1.addPGLimage: issue 4");
		}
	}
}

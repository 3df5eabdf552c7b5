using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DownUtility.Tests
{
	public class CcmTests
	{
		/// <summary>
		/// Shared by all tests in the class, so each test uses its own file names.
		/// </summary>
		static string folder = Priv.NewFolder();

		static string NewFile(string name, string content)
		{
			string path = Path.Combine(folder, name);
			File.WriteAllText(path, content);
			return path;
		}

		// A file with a download header as Download Header saves it.
		static string WithHeader(string name, string nameFS, string props)
		{
			string input = NewFile(name + ".src", "data of " + name);
			string output = Path.Combine(folder, name);
			Assert.True(Module1.addDwnHeader(input, output, nameFS, props));
			return output;
		}

		static object Call(LoadCCM ccm, string member, params object[] args) => Priv.Call(ccm, member, args);

		[Fact]
		public void CreateWritesTheLoadFilesAndTheHostFile()
		{
			// The length field 8 matches "firmware", so this is a valid PROG header.
			string program = NewFile("printer.prg", "@DWN;PROG;T8000;FILE;8;A:printer\r\nfirmware");
			string feature = WithHeader("feature.fls", "A:features", "FEAT");
			string font1 = WithHeader("one.dwn", "A:one.ttf", "Font");
			string font2 = WithHeader("two.dwn", "B:two.sf", "Lfon");
			string network = NewFile("network.ncg", "ip 127.0.0.1\r\n");
			string config = NewFile("setup.ptx", "PTX-SETUP\r\nPTX-END\r\n");
			string output = Priv.NewFolder();

			using (LoadCCM ccm = new LoadCCM())
			{
				TreeView tree = Priv.Get<TreeView>(ccm, "treeViewFiles");
				// With an empty tree, Create stays disabled.
				Call(ccm, "checkReady", false);
				Assert.False(Priv.Get<Button>(ccm, "buttonCreate").Enabled);
				foreach (var item in new[] { (0, program), (1, feature), (4, font1), (4, font2), (6, network), (8, config) })
				{
					// A file that already has its header comes back unchanged.
					Assert.Equal(item.Item2, Call(ccm, "checkFileType", item.Item1, item.Item2));
					tree.Nodes[item.Item1].Nodes.Add(item.Item2);
				}
				Call(ccm, "checkReady", false);
				Assert.True(Priv.Get<Button>(ccm, "buttonCreate").Enabled);

				// What Create does in the folder the user picked.
				string current = Directory.GetCurrentDirectory();
				// The makeCCM methods write to the current folder. The old folder is restored in
				// finally.
				Directory.SetCurrentDirectory(output);
				try
				{
					Assert.False((bool)Call(ccm, "checkPrevCCM", false));
					// The program becomes CCMLOAD.000. The returned number is the next free one.
					int next = (int)Call(ccm, "makeCCMprogram", program);
					foreach (string file in new[] { feature, font1, font2 })
					{
						File.Copy(file, (string)Call(ccm, "makeCCMname", "CCMLOAD", next++));
					}
					Call(ccm, "makeCCMheader", "CCMHOST.000", true);
					Call(ccm, "makeCCMappend", "CCMHOST.000", network);
					Call(ccm, "makeCCMappend", "CCMHOST.000", config);
					Call(ccm, "makeCCMheader", "CCMHOST.000", false);
					// One program and three copies: the next number is 4.
					Assert.Equal(4, next);
				}
				finally
				{
					Directory.SetCurrentDirectory(current);
				}
			}

			string[] sources = { program, feature, font1, font2 };
			for (int i = 0; i < 4; i++)
			{
				// Each load file is byte for byte its source, numbered in that order.
				Assert.Equal(File.ReadAllBytes(sources[i]), File.ReadAllBytes(Path.Combine(output, "CCMLOAD.00" + i)));
			}
			string host = File.ReadAllText(Path.Combine(output, "CCMHOST.000"));
			// The appended files sit between the start and end lines, in the order appended.
			Assert.Equal("CCMHOST-START\r\n" + File.ReadAllText(network) + File.ReadAllText(config) + "CCMHOST-END\r\n", host);
			// Four load files and the host file, nothing more.
			Assert.Equal(5, Directory.GetFiles(output).Length);
		}

		[Fact]
		public void UnpackedAndPlainFilesGetTheirHeaderAndGoIntoTheModule()
		{
			string own = Priv.NewFolder();
			string program = Path.Combine(own, "printer.prg");
			File.WriteAllText(program, "@DWN;PROG;T8000;FILE;8;A:printer\r\nfirmware");
			string plain = Path.Combine(own, "plain.ttf");
			File.WriteAllText(plain, "glyphs");
			// A stand-in self-extractor: it writes a file without a header into its own folder.
			string exe = Path.Combine(own, "fonts.exe");
			var compiled = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
				new System.CodeDom.Compiler.CompilerParameters { GenerateExecutable = true, OutputAssembly = exe },
				"class Unpack { static void Main() { System.IO.File.WriteAllText(\"unpacked.txt\", \"unpacked data\"); } }");
			Assert.False(compiled.Errors.HasErrors);

			using (LoadCCM ccm = new LoadCCM())
			{
				TreeView tree = Priv.Get<TreeView>(ccm, "treeViewFiles");
				// Preset, so the pick of the unpacked file is answered with it.
				Priv.Get<OpenFileDialog>(ccm, "openFileDialogTmp").FileName = Path.Combine(own, "unpacked.txt");
				Priv.Answering(() =>
				{
					tree.Nodes[0].Nodes.Add((string)Call(ccm, "checkFileType", 0, program));
					tree.Nodes[4].Nodes.Add((string)Call(ccm, "checkFileType", 4, plain));
					tree.Nodes[5].Nodes.Add((string)Call(ccm, "checkFileType", 5, exe));
					Priv.Click(ccm, "buttonCreate_Click");
				});
				// A file without a header gets a .dwn copy beside it, and that copy replaces it in
				// the tree.
				Assert.Equal(Path.Combine(own, "plain.dwn"), tree.Nodes[4].Nodes[0].Text);
				Assert.Equal(Path.Combine(own, "unpacked.dwn"), tree.Nodes[5].Nodes[0].Text);
			}

			FileData data = new FileData();
			data.openFile(Path.Combine(own, "CCMLOAD.001"));
			Assert.Equal("Lfon", data.strProps);
			data.openFile(Path.Combine(own, "CCMLOAD.002"));
			// The unpacked file keeps its own name as its FFS name.
			Assert.Equal("unpacked.txt", data.strFFS);
			Assert.EndsWith("\r\nunpacked data", File.ReadAllText(Path.Combine(own, "CCMLOAD.002")));
			Assert.Equal(File.ReadAllBytes(program), File.ReadAllBytes(Path.Combine(own, "CCMLOAD.000")));
		}

		[Fact]
		public void EarlierCcmFilesAreFoundAndDeleted()
		{
			string output = Priv.NewFolder();
			string current = Directory.GetCurrentDirectory();
			Directory.SetCurrentDirectory(output);
			try
			{
				using (LoadCCM ccm = new LoadCCM())
				{
					// Numbers are three digits with leading zeros.
					Assert.Equal("CCMLOAD.012", Call(ccm, "makeCCMname", "CCMLOAD", 12));
					// Extension 256 is not taken for an earlier CCM file, but 255 is.
					File.WriteAllText("CCMLOAD.256", "");
					Assert.False((bool)Call(ccm, "checkPrevCCM", false));
					foreach (string name in new[] { "CCMLOAD.255", "CCMHOST.000" })
					{
						File.WriteAllText(name, "old");
						Assert.True((bool)Call(ccm, "checkPrevCCM", false));
					}
					// With true, the earlier files are deleted, and then none are reported.
					Assert.False((bool)Call(ccm, "checkPrevCCM", true));
					Assert.Equal(new[] { Path.Combine(output, "CCMLOAD.256") }, Directory.GetFiles(output));
				}
			}
			finally
			{
				Directory.SetCurrentDirectory(current);
			}
		}
	}
}

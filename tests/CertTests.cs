using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DownUtility.Tests
{
	public class CertTests
	{
		static readonly string folder = Priv.NewFolder();

		static string Pem(string name)
		{
			string path = Path.Combine(folder, name);
			File.WriteAllText(path, "-----BEGIN " + name + "-----\n");
			return path;
		}

		static string Block(string nameFS, string file)
		{
			string text = File.ReadAllText(file);
			// Mirrors addPtxHeader with props FILE. text.Length equals the byte count only because
			// the PEM text is ASCII.
			return "PTX-SETUP\r\nFILE-STORE;" + nameFS + ";FILE;" + text.Length + "\r\n" + text + "\r\nPTX-END\r\n";
		}

		// Fills the dialog's chosen files and runs what Create does after its save dialog.
		static string Create(Form dialog, params (string field, string file)[] chosen)
		{
			foreach (var item in chosen)
			{
				Priv.Set(dialog, item.field, item.file);
			}
			string output = Path.Combine(Priv.NewFolder(), "certs.ptx");
			// Calls createFile directly, past the save dialog.
			Assert.True((bool)Priv.Call(dialog, "createFile", output));
			return File.ReadAllText(output);
		}

		[Fact]
		public void WiFiPeapLoadsOnlyTheCaFileAndReopensAsText()
		{
			string ca = Pem("ca.pem");
			using (WiFi wifi = new WiFi(0))
			{
				string output = Path.Combine(Priv.NewFolder(), "peap.ptx");
				Priv.Set(wifi, "strFileCA", ca);
				Priv.Set(wifi, "strFilePEM", Pem("client.pem"));
				Priv.Set(wifi, "strFileKey", Pem("client.key"));
				// Mode 0 writes only the CA file, though client certificate and key are set.
				Assert.True((bool)Priv.Call(wifi, "createFile", output));
				Assert.Equal(Block("A:wlan-ca.pem", ca), File.ReadAllText(output));

				using (Main main = new Main())
				{
					Priv.Call(main, "showFile", output);
					Assert.Contains("FILE-STORE;A:wlan-ca.pem", Priv.Get<RichTextBox>(main, "richTextBoxChar").Text);
					// A PTX file offers no Remove Header.
					Assert.False(Priv.Get<ToolStripMenuItem>(main, "removeToolStripMenuItem").Enabled);
				}
			}
		}

		[Fact]
		public void WiFiTlsLoadsTheCaCertificateAndKey()
		{
			string ca = Pem("ca.pem"), pem = Pem("client.pem"), key = Pem("client.key");
			using (WiFi wifi = new WiFi(1))
			{
				Assert.Equal(Block("A:wlan-ca.pem", ca) + Block("A:wlan-client.pem", pem) + Block("A:wlan-client.key", key),
					Create(wifi, ("strFileCA", ca), ("strFilePEM", pem), ("strFileKey", key)));
			}
		}

		[Fact]
		public void SotiLoadsTheChosenFilesOnly()
		{
			string mqtt = Pem("mqtt.pem"), store = Pem("store.pem");
			using (Soti soti = new Soti())
			{
				// A file chosen before stays when its chooser is opened again and cancelled.
				Priv.Set(soti, "strFileMQTT", mqtt);
				// Cancel keeps the earlier choice. MQTT is still written before the store file.
				Priv.Answering(() => Priv.Click(soti, "textBoxMQTT_DoubleClick"), cancel: true);
				Assert.Equal(Block("A:soti-mqtt-ca.pem", mqtt) + Block("A:soti-filestore.pem", store),
					Create(soti, ("strFileStore", store)));
			}
		}

		[Fact]
		public void Dot1xLoadsAllThree()
		{
			string ca = Pem("ca.crt"), printer = Pem("printer.pem"), key = Pem("printer.key");
			using (cert802 dialog = new cert802())
			{
				Priv.Set(dialog, "strCertCA", ca);
				Priv.Answering(() => Priv.Click(dialog, "textBoxCertCA_DoubleClick"), cancel: true);
				// The CA comes first, then the printer certificate, then the key.
				Assert.Equal(Block("A:dot1x-ca.pem", ca) + Block("A:dot1x-printer.pem", printer) + Block("A:dot1x-printer.key", key),
					Create(dialog, ("strFilePrint", printer), ("strFileKey", key)));
			}
		}

		[Fact]
		public void AFileThatDisappearedLeavesNoOutput()
		{
			string ca = Pem("ca.crt"), key = Pem("gone.key");
			string output = Path.Combine(Priv.NewFolder(), "certs.ptx");
			File.WriteAllText(output, "old");
			using (cert802 dialog = new cert802())
			{
				Priv.Set(dialog, "strCertCA", ca);
				Priv.Set(dialog, "strFileKey", key);
				File.Delete(key);
				Assert.False((bool)Priv.Call(dialog, "createFile", output));
			}
			// An existing output is gone after a failed create, not left holding its old content.
			Assert.False(File.Exists(output));
		}
	}
}

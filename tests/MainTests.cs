/*
 * Checks that the main window's constructor sets its title and builds its private FileData and
 * LoadCCM members, and that About shows the assembly version.
 */
using System.Windows.Forms;
using Xunit;

namespace DownUtility.Tests
{
	public class MainTests
	{
		[Fact]
		public void MainWindowHoldsItsFileDataAndCcmDialog()
		{
			using (Main main = new Main())
			{
				Assert.Equal("PSA File Utility", main.Text);
				Assert.NotNull(Priv.Get<FileData>(main, "filedata"));
				Assert.NotNull(Priv.Get<LoadCCM>(main, "frmCCM"));
			}
		}

		[Fact]
		public void AboutShowsTheAssemblyVersion()
		{
			using (About about = new About())
			{
				string version = typeof(Main).Assembly.GetName().Version.ToString();
				// Contains rather than Equal lets the label add text around the version number.
				Assert.Contains(version, about.Controls.Find("labelVersion", false)[0].Text);
			}
		}
	}
}

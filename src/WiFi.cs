/*
 * Gathers the certificate files a printer needs for WLAN authentication and packs them into one
 * output file. The EAP mode in the combo box decides which pickers are shown and which files are
 * required: index 0 needs only the CA file, while any other index also needs the client
 * certificate and key. Each pick stores the full path, shows the text returned by
 * Module1.getPathContent, and reruns the readiness check that enables Create. Create passes the
 * save dialog and createFile as a callback to Module1.saveCertFile.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DownUtility
{
    public partial class WiFi : Form
    {
        /// <summary>
        /// Full paths chosen in the dialogs. They stay empty until a file is picked, and
        /// File.Exists on an empty string is false, so Create stays disabled.
        /// </summary>
        private string strFileCA;
        private string strFilePEM;
        private string strFileKey;

        /// <summary>
        /// Type is the starting combo index. It must be set before initVars runs its ToolTips step,
        /// and InitializeComponent must run first because ToolTips uses the controls.
        /// </summary>
        public WiFi(int Type)
        {
            InitializeComponent();
            initVars();
            // Values above 1 make the SelectedIndex assignment in changeType throw, because the
            // combo holds only two items.
            changeType(Type);
        }
        public WiFi()
        {
            InitializeComponent();
            initVars();
            changeType(0);
        }
        void initVars()
        {
            strFileCA = "";
            strFilePEM = "";
            strFileKey = "";
            ToolTips();
        }
        void ToolTips()
        {
            toolTipWiFi.SetToolTip(comboBoxEAP, "WLAN Extensible Authentication Protocol (EAP) mode.\nFor EAP-TLS, the printer requires 3 files.\nFor EAP-PEAP, only the CA File is required.");
            toolTipWiFi.SetToolTip(textBoxCA, "Certificate Authority (CA) File");
            toolTipWiFi.SetToolTip(textBoxPEM, "Privacy Enhanced Mail (PEM) File");
            toolTipWiFi.SetToolTip(textBoxKey, "Security Key File");
            toolTipWiFi.SetToolTip(buttonCA, "Select CA File");
            toolTipWiFi.SetToolTip(buttonPEM, "Select PEM File");
            toolTipWiFi.SetToolTip(buttonKey, "Select Key File");
            toolTipWiFi.SetToolTip(buttonCreate, "Create the Certificate File to Load to Printer");
            toolTipWiFi.SetToolTip(buttonCancel, "Cancel this Operation");
        }
        /// <summary>
        /// Files are checked on disk each time, not just remembered. Example: in EAP-TLS mode with
        /// the CA and client certificate chosen but no key, the result is false. An index of -1
        /// counts as non-zero, so all three files are then required.
        /// </summary>
        bool checkReady()
        {
            bool _ready = File.Exists(strFileCA);
            if (comboBoxEAP.SelectedIndex != 0 && _ready)
                _ready = File.Exists(strFilePEM) && File.Exists(strFileKey);

            buttonCreate.Enabled = _ready;
            return _ready;
        }
        void changeType(int Type)
        {
            if (Type == 0)
            {
                textBoxPEM.Visible = false;
                textBoxKey.Visible = false;

                buttonPEM.Visible = false;
                buttonKey.Visible = false;

                labelFilePEM.Visible = false;
                labelFileKey.Visible = false;
            }
            else
            {
                textBoxPEM.Visible = true;
                textBoxKey.Visible = true;

                buttonPEM.Visible = true;
                buttonKey.Visible = true;

                labelFilePEM.Visible = true;
                labelFileKey.Visible = true;
            }
            // Setting an index that is already selected raises no event, so the handler calling
            // back into changeType does not loop. checkReady runs afterwards because the required
            // set changes with the mode.
            comboBoxEAP.SelectedIndex = Type;
            checkReady();
        }
        private void buttonCancel_Click(object sender, EventArgs e)
            => Close();
        private void comboBoxEAP_SelectedIndexChanged(object sender, EventArgs e)
            => changeType(comboBoxEAP.SelectedIndex);
        private void textBoxCA_DoubleClick(object sender, EventArgs e)
        {
            openFileDialogKey.Filter = "PEM Files|*.pem|CRT Files|*.crt|All Files|*.*";
            openFileDialogKey.FilterIndex = 1;
            openFileDialogKey.FileName = "";
            // On cancel, the previous path and text are kept. checkReady still runs, so a file
            // deleted since it was picked now disables Create.
            if (openFileDialogKey.ShowDialog() == DialogResult.OK)
            {
                strFileCA = openFileDialogKey.FileName;
                textBoxCA.Text = Module1.getPathContent(openFileDialogKey.FileName, true);
                textBoxCA.BackColor = SystemColors.Window;
            }
            checkReady();
        }
        private void buttonCA_Click(object sender, EventArgs e)
            => textBoxCA_DoubleClick(sender, e);
        private void textBoxPEM_DoubleClick(object sender, EventArgs e)
        {
            openFileDialogKey.Filter = "PEM Files|*.pem|CRT Files|*.crt|All Files|*.*";
            openFileDialogKey.FilterIndex = 1;
            openFileDialogKey.FileName = "";
            if (openFileDialogKey.ShowDialog() == DialogResult.OK)
            {
                strFilePEM = openFileDialogKey.FileName;
                textBoxPEM.Text = Module1.getPathContent(openFileDialogKey.FileName, true);
                textBoxPEM.BackColor = SystemColors.Window;
            }
            checkReady();
        }
        private void buttonPEM_Click(object sender, EventArgs e)
            => textBoxPEM_DoubleClick(sender, e);
        private void textBoxKey_DoubleClick(object sender, EventArgs e)
        {
            openFileDialogKey.Filter = "Key Files|*.key|All Files|*.*";
            openFileDialogKey.FilterIndex = 1;
            openFileDialogKey.FileName = "";
            if (openFileDialogKey.ShowDialog() == DialogResult.OK)
            {
                strFileKey = openFileDialogKey.FileName;
                textBoxKey.Text = Module1.getPathContent(openFileDialogKey.FileName, true);
                textBoxKey.BackColor = SystemColors.Window;
            }
            checkReady();
        }
        private void buttonKey_Click(object sender, EventArgs e)
            => textBoxKey_DoubleClick(sender, e);
        private void buttonCreate_Click(object sender, EventArgs e)
            => Module1.saveCertFile(this, saveFileDialogWiFi, createFile);
        /// <summary>
        /// Writes output as the PTX-SETUP file that loads the CA file and, for EAP-TLS, the client
        /// certificate and key.
        /// </summary>
        bool createFile(string output)
        {
            // For index 0, only the CA is packed. Otherwise the three source paths map in order
            // onto the three A: target names, so both arrays must keep the same length and order.
            if (comboBoxEAP.SelectedIndex == 0)
                return Module1.addCertFiles(output, new[] { strFileCA }, new[] { "A:wlan-ca.pem" });
            return Module1.addCertFiles(output, new[] { strFileCA, strFilePEM, strFileKey },
                new[] { "A:wlan-ca.pem", "A:wlan-client.pem", "A:wlan-client.key" });
        }
    }
}

using System.ComponentModel;

namespace DownUtility {
    /// <summary>
    /// Summary description for FileData.
    /// </summary>
    public class FileData : System.ComponentModel.Component {
        /// <summary>
        /// Created by InitializeComponent and released in Dispose; it holds no components of its
        /// own here.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public bool boolHeader;		// True= File has Header so we can View
        public bool boolProg;		// True= File is shown with 'Program' Icon
        public bool boolUser;		// True= File can be deleted authorized user

        public int		intImage;	// Icon File for this item
        public int		intSize;		// Size of this file
        public string	strSize;		// Size of this file (ceiling K) as string
        public string	strFFS;		// Name in File System
        public string	strHDWR;		// Th Printer Header Name
        public string	strType;		// = 'S' ('SuperFont')
        public string	strProps;	// 16-bit properties get stored into 4-char name
        private string	strFileOpen;
        public string	strDrive = "FFS";

        /// <summary>
        /// Both constructors run InitializeComponent before initVars, so the fields always start
        /// from the reset values in initVars.
        /// </summary>
        public FileData(System.ComponentModel.IContainer container) {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            initVars();
        }

        public FileData() {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            InitializeComponent();
            initVars();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // On the disposing path the finally block makes sure the base class is disposed even
            // if disposing the container throws.
            if( disposing ) {
				
                try {
					if (components != null) { components.Dispose(); }
					
                } finally {
                    // Dispose of base resources
                    //
                    base.Dispose( true );
                }
            } else {
                base.Dispose( false );
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// Resets every field to its empty state. Callers can tell a fresh item because intImage is
        /// -1 and intSize is 0.
        /// </summary>
        private void initVars() {
			
            boolHeader	= false;
            boolProg		= false;
            boolUser		= false;

            intImage = -1;
			
            intSize	= 0;
            strSize = "";
            strFFS	= "";
            strHDWR	= "";
            strType	= "";
            strProps	= "";
            strFileOpen = "";
            // This repeats the field initializer so that a later call to initVars also puts the
            // drive back to "FFS".
            strDrive = "FFS";
        }

        /// <summary>
        /// Reads the file's size, image kind and download header into the fields; false, with the
        /// fields as they were, when it can't be read.
        /// </summary>
        public bool openFile(string path) {
            byte[] data = Module1.readFile(path);
            if (data == null) { return false; }

            initVars();
            strFileOpen = path;
            intSize = (data.Length + 1023) / 1024;
            strSize = intSize.ToString();
            intImage = getImage(data);
            if (intImage >= 0) { strType = ImageTypes[intImage]; }

            int headerLength;
            string[] header = Module1.readDwnHeader(data, out headerLength);
            if (header != null) {
                boolHeader = true;
                strType = header[1];
                strHDWR = header[2];
                strProps = header[3];
                strFFS = header[5].Substring(2);
                if (header[5].StartsWith("B:")) { strDrive = "SD"; }
                boolUser = (strType == "DWNL");
                boolProg = (strType == "PROG");
            }
            return true;
        }

        // Image kinds by intImage: 0 PCX, 1 TIFF, 2 PNG, 3 BMP.
        private static readonly string[] ImageTypes = { "PCX", "TIFF", "PNG", "BMP" };

        /// <summary>
        /// The image kind that the file's signature shows, or -1.
        /// </summary>
        private static int getImage(byte[] data) {
            if (data.Length >= 4 && data[0] == 0x0A && data[1] <= 5 && data[2] <= 1 && (data[3] == 1 || data[3] == 2 || data[3] == 4 || data[3] == 8)) { return 0; }
            if (data.Length >= 4 && ((data[0] == 'I' && data[1] == 'I' && data[2] == 42 && data[3] == 0) || (data[0] == 'M' && data[1] == 'M' && data[2] == 0 && data[3] == 42))) { return 1; }
            if (data.Length >= 8 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G' && data[4] == 0x0D && data[5] == 0x0A && data[6] == 0x1A && data[7] == 0x0A) { return 2; }
            if (data.Length >= 2 && data[0] == 'B' && data[1] == 'M') { return 3; }
            return -1;
        }

        /// <summary>
        /// The first 65536 bytes of the opened file in hex: per line the offset, 16 bytes and the
        /// same bytes as printable characters.
        /// </summary>
        public string cnvtFileHex() {
            byte[] data = Module1.readFile(strFileOpen) ?? new byte[0];
            int count = System.Math.Min(data.Length, 65536);
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            for (int offset = 0; offset < count; offset += 16) {
                System.Text.StringBuilder chars = new System.Text.StringBuilder();
                text.Append(offset.ToString("X8") + "  ");
                for (int i = offset; i < offset + 16; i++) {
                    if (i < count) {
                        text.Append(data[i].ToString("X2") + " ");
                        chars.Append((data[i] >= 0x20 && data[i] < 0x7F) ? (char)data[i] : '.');
                    } else { text.Append("   "); }
                }
                text.Append(" " + chars + "\n");
            }
            return text.ToString();
        }
    }
}

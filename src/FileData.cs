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
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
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

        public bool openFile(string path) {
            throw new System.NotImplementedException("FileData.openFile: issue 3");
        }

        public string cnvtFileHex() {
            throw new System.NotImplementedException("FileData.cnvtFileHex: issue 3");
        }
    }
}

/*
 * Browses a game install folder and edits the archive files inside it. The constructor reads the
 * install root from the registry and loads file-type and editor tables from XML files beside the
 * executable. It then makes the root the process current directory. Selecting a tree node runs
 * RefreshTree. That method rebuilds the node's children with WalkTree, sets m_CurrentBigFile and
 * m_CurrentParentBigFile, shows either the folder list or the archive list, and swaps toolbar and
 * menu groups through SetMenu. Archive actions change m_CurrentBigFile and then call Save,
 * UpdateFatBh and RefreshTree in that order, so the archive is written before its index files are
 * rebuilt and relisted. Folder actions share m_WorkingList as a clipboard of full paths.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using FifaLibrary08;
using FifaControls08;

namespace FileMaster08
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class FileMasterForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Splitter splitterVert;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.TextBox textRoot;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.TreeView treeDir;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnDimension;
        private System.Windows.Forms.ColumnHeader columnType;
        private System.Windows.Forms.ColumnHeader columnDate;
        private System.Windows.Forms.ListView listDir;
        private System.Windows.Forms.ListView listBig;
        private System.Windows.Forms.ColumnHeader columnBigName;
        private System.Windows.Forms.ColumnHeader columnBigOffset;
        private System.Windows.Forms.ColumnHeader columnBigSize;
        private System.Windows.Forms.ColumnHeader columnBigCompressed;
        private System.Windows.Forms.ColumnHeader columnBigUnSize;
        private System.Windows.Forms.ColumnHeader columnBigType;
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Install root with no trailing backslash. It is the tree's root node, and the config.dat
        /// filter and the fat lookup in RegenerateFatBh are built from it.
        /// </summary>
        private string m_RootDir;
        private string m_Region;
		/// <summary>
		/// Process current directory captured at startup, before the constructor switches it to the
		/// root. The XML tables, the help page and the default editor are all resolved against it.
		/// </summary>
		private string m_LaunchDir;
		/// <summary>
		/// Archive whose entries listBig shows. WalkTree sets it when a disk archive node is
		/// walked, RefreshTree replaces it for a nested archive, and it becomes null when a
		/// directory is selected. Every archive action assumes it is set.
		/// </summary>
		private FifaBigFile m_CurrentBigFile;
		private string m_CurrentFolder;
		/// <summary>
		/// Paired with m_Editors by index: m_Editors[i] is the program launched for files whose
		/// extension equals m_Extensions[i].
		/// </summary>
		private string[] m_Extensions;
		private string[] m_Editors;
		/// <summary>
		/// Outer archive loaded when a nested archive node is selected; null for directories and
		/// top-level archives.
		/// </summary>
		private FifaBigFile m_CurrentParentBigFile;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// A single Process object reused for every editor launch in EditFile.
        /// </summary>
        private System.Diagnostics.Process processEditor;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonFatBh;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
        private System.Windows.Forms.ToolStripButton toolStripButtonExport;
        private System.Windows.Forms.ToolStripButton toolStripButtonImport;
        private System.Windows.Forms.ToolStripButton toolStripButtonCompress;
        private System.Windows.Forms.ToolStripButton toolStripButtonDecompress;
        private System.Windows.Forms.ToolStripButton toolStripButtonHash;
        private System.Windows.Forms.ToolStripButton toolStripButtonRename;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemove;
        private System.Windows.Forms.ToolStripButton toolStripButtonMove;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton toolStripButtonCopy;
        private System.Windows.Forms.ToolStripButton toolStripButtonCut;
        private System.Windows.Forms.ToolStripButton toolStripButtonPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem archivedFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem physicalFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hashToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem decompressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem newArchiveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem regenerateFatBhToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		/// <summary>
		/// File-type table. Columns 0, 1 and 2 of each row are read by DescribeExtension as
		/// extension, wildcard and description.
		/// </summary>
		private System.Data.DataSet m_FileTypes;
        private AboutForm m_AboutForm;

		// Dir variables
		private string m_ExportFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
		private string m_ImportFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
		private int		m_AutoCompressOption = 1;		// Saved as int, but only bool allowed into Options form
		/// <summary>
		/// Stored as 0 or 1 in the registry like m_AutoCompressOption, and exposed as bool through
		/// its property.
		/// </summary>
		private int		m_AutoHashOption = 1;
		/// <summary>
		/// Nonzero means imported files keep their path relative to the import folder (see
		/// GetRelativePath and ImportFifaFile).
		/// </summary>
		private int		m_SavePathOption = 1;
        public string LaunchDir
        {
            get { return m_LaunchDir; }
            set { m_LaunchDir = value; }
        }
        public string ExportFolder
        {
            get { return m_ExportFolder; }
            set { m_ExportFolder = value; }
        }
        public string ImportFolder
        {
            get { return m_ImportFolder; }
            set { m_ImportFolder = value; }
        }
        /// <summary>
        /// Any nonzero stored value reads as true, and setting the property writes back 1 or 0, so
        /// values loaded from the registry are normalised on the first save after a change.
        /// </summary>
        public bool AutoCompressOption
        {
            get { return (m_AutoCompressOption != 0); }
            set { m_AutoCompressOption = (value) ? 1 : 0; }
        }
        public bool AutoHashOption
        {
            get { return (m_AutoHashOption != 0); }
            set { m_AutoHashOption = (value) ? 1 : 0; }
        }
        public bool SavePathOption
        {
            get { return (m_SavePathOption != 0); }
            set { m_SavePathOption = (value) ? 1 : 0; }
        }
        /// <summary>
        /// Read-only: only this form's tree and refresh code replaces the current archive.
        /// </summary>
        public FifaBigFile CurrentBigFile
        {
            get { return m_CurrentBigFile; }
        }
        public string CurrentFolder
        {
            get { return m_CurrentFolder; }
            set { m_CurrentFolder = value; }
        }
        /// <summary>
        /// Shows numbered messages; 10017 is shown whenever an action needs a selection and there
        /// is none.
        /// </summary>
        private UserMessage m_UserMessage = new UserMessage();
        /// <summary>
        /// Full paths captured by Copy or Cut. An empty array means there is nothing to paste.
        /// </summary>
        private string[] m_WorkingList = new string[0];
		/// <summary>
		/// True when the next paste should move the files in m_WorkingList instead of copying them.
		/// </summary>
		private bool m_WorkingCut;

		/// <summary>
		/// Order matters here. m_LaunchDir must be read before the current directory changes, and
		/// m_FileTypes must be loaded before textRoot.Text is set, because that assignment fires
		/// TextChanged, and the resulting StartTree and ListDir call DescribeExtension.
		/// </summary>
		public FileMasterForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Read region code from register
			//
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\EA SPORTS\FIFA 08");
			// With no registry key, a fixed default root and an empty region are used.
			if (key != null)
			{
				m_RootDir = (string)key.GetValue("Install Dir");
				m_Region = (string)key.GetValue("Region");
			}
			else
			{
				m_RootDir = @"C:\Programmi\EA SPORTS\FIFA 08";
				m_Region = "";
			}
			// The dir has an ending \, we remove it, for tests consistency
			if (m_RootDir.EndsWith(@"\"))
				m_RootDir = m_RootDir.Substring(0, m_RootDir.Length - 1);

			// Load static data
			m_LaunchDir = System.Environment.CurrentDirectory;
			// The current folder starts at the root, so paste and new-archive actions target the
			// root until a directory node is selected.
			m_CurrentFolder = m_RootDir;

			m_FileTypes = new System.Data.DataSet();
			m_FileTypes.ReadXmlSchema(m_LaunchDir + @"\FileTypes.xsd");
			m_FileTypes.ReadXml(m_LaunchDir + @"\FileTypes.xml");

			// Big files use relative file names. link to the data dir
			System.Environment.CurrentDirectory = m_RootDir;
			// Assigning Text raises textRoot_TextChanged, which runs StartTree; the tree and first
			// file list are built here.
			textRoot.Text = Path.GetFullPath(System.Environment.CurrentDirectory);

			// Sounds OPTIONS which are not necessary to work. Is they present let's read :)
			if (!LoadOptions())
				CreateOptions();

			// Editors are not OPTIONS. They are needed to work and user could messed edit.
			LoadEditors();

            // Create About Box
            m_AboutForm = new AboutForm();
            // The about box is created once and shown modally each time from menuAbout_Click.
            m_AboutForm.labelProduct.Text = "File Master 08";
            m_AboutForm.labelRelease.Text = "Release 3.01";
		}

		/// <summary>
		/// Rebuilds both editor arrays from the Editors XML tables. It is called at startup and
		/// again after the options dialog is confirmed. Rows with a null extension leave null
		/// slots, which never equal a real extension in EditFile.
		/// </summary>
		public void LoadEditors()
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			string lDir = this.LaunchDir;
			ds.ReadXmlSchema( lDir + @"\Editors.xsd");
			ds.ReadXml( lDir + @"\Editors.xml");
			
			int count = ds.Tables["Edit"].Rows.Count;

			m_Extensions = new string[count];
			m_Editors = new string[count];

			for (int i=0; i<count; i++)
			{
				object[] row = ds.Tables[0].Rows[i].ItemArray;
				if (row[0] != System.DBNull.Value)
				{
					m_Extensions[i] = row[0].ToString();
					m_Editors[i] = row[1].ToString();
				}
			}
		}

		/// <summary>
		/// Returns false only when the options key is missing, so that the constructor creates it.
		/// The casts expect every value to be present with the matching registry type (DWORD for
		/// the three flags, string for the folders).
		/// </summary>
		public bool LoadOptions()
		{
			// Read options
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Fifa Master\File Master 08");
			if (key == null)
			{
				return false;
			}

			int val = (int)key.GetValue("AutoCompress");
			m_AutoCompressOption = val;

			val = (int)key.GetValue("AutoHash");
			m_AutoHashOption = val;

			val = (int)key.GetValue("SavePath");
			m_SavePathOption = val;

			string val2 = (string)key.GetValue("ImportFolder");
			m_ImportFolder = val2;

			val2 = (string)key.GetValue("ExportFolder");
			m_ExportFolder = val2;
			return true;
		}

		/// <summary>
		/// Writes the five option fields into the existing key, opened writable. The int fields are
		/// stored as DWORD values, which is what LoadOptions casts back. It returns false when the
		/// key does not exist.
		/// </summary>
		public bool SaveOptions()
		{
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Fifa Master\File Master 08", true);
			if (key == null)
			{
				return false;
			}
		
			key.SetValue("AutoCompress", m_AutoCompressOption);
			key.SetValue("AutoHash", m_AutoHashOption);
			key.SetValue("SavePath", m_SavePathOption);
			key.SetValue("ImportFolder", m_ImportFolder);
			key.SetValue("ExportFolder", m_ExportFolder);
			return true;
		}
		
		/// <summary>
		/// Creates the parent key and then the options key when they are absent. It then calls
		/// SaveOptions, which writes the current field values: the initialisers, 1 for each flag
		/// and the user's documents folder for both paths.
		/// </summary>
		public bool CreateOptions()
		{
			// If exist return
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Fifa Master\File Master 08", true);
			if (key != null)
			{
				return true;
			}
			
			// There isn't any, create both key
			Microsoft.Win32.RegistryKey key2 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Fifa Master");
			if (key2 == null)
			{
				Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Fifa Master");
			}
			
			key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Fifa Master\File Master 08");
			SaveOptions();
			return true;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing components also releases the image list and tooltip, which were created
			// with this container.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileMasterForm));
            this.panelTop = new System.Windows.Forms.Panel();
            this.textRoot = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.treeDir = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitterVert = new System.Windows.Forms.Splitter();
            this.panelRight = new System.Windows.Forms.Panel();
            this.listBig = new System.Windows.Forms.ListView();
            this.columnBigName = new System.Windows.Forms.ColumnHeader();
            this.columnBigType = new System.Windows.Forms.ColumnHeader();
            this.columnBigOffset = new System.Windows.Forms.ColumnHeader();
            this.columnBigSize = new System.Windows.Forms.ColumnHeader();
            this.columnBigCompressed = new System.Windows.Forms.ColumnHeader();
            this.columnBigUnSize = new System.Windows.Forms.ColumnHeader();
            this.listDir = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnType = new System.Windows.Forms.ColumnHeader();
            this.columnDimension = new System.Windows.Forms.ColumnHeader();
            this.columnDate = new System.Windows.Forms.ColumnHeader();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.processEditor = new System.Diagnostics.Process();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonFatBh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCompress = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDecompress = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHash = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRename = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMove = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPaste = new System.Windows.Forms.ToolStripButton();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.archivedFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.decompressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.physicalFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newArchiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regenerateFatBhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelTop.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.textRoot);
            this.panelTop.Controls.Add(this.buttonBrowse);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 63);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(816, 22);
            this.panelTop.TabIndex = 1;
            // 
            // textRoot
            // 
            this.textRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textRoot.Location = new System.Drawing.Point(0, 0);
            this.textRoot.Name = "textRoot";
            this.textRoot.Size = new System.Drawing.Size(752, 20);
            this.textRoot.TabIndex = 1;
            this.textRoot.TextChanged += new System.EventHandler(this.textRoot_TextChanged);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonBrowse.Location = new System.Drawing.Point(752, 0);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(64, 22);
            this.buttonBrowse.TabIndex = 0;
            this.buttonBrowse.Text = "Browse";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 448);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(816, 22);
            this.statusBar.TabIndex = 6;
            this.statusBar.Text = "Ready";
            // 
            // panelLeft
            // 
            this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelLeft.Controls.Add(this.treeDir);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 85);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(200, 363);
            this.panelLeft.TabIndex = 3;
            // 
            // treeDir
            // 
            this.treeDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeDir.ImageIndex = 0;
            this.treeDir.ImageList = this.imageList;
            this.treeDir.Location = new System.Drawing.Point(0, 0);
            this.treeDir.Name = "treeDir";
            this.treeDir.SelectedImageIndex = 0;
            this.treeDir.Size = new System.Drawing.Size(196, 359);
            this.treeDir.TabIndex = 0;
            this.treeDir.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeDir_AfterSelect);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            // 
            // splitterVert
            // 
            this.splitterVert.Location = new System.Drawing.Point(200, 85);
            this.splitterVert.Name = "splitterVert";
            this.splitterVert.Size = new System.Drawing.Size(3, 363);
            this.splitterVert.TabIndex = 4;
            this.splitterVert.TabStop = false;
            // 
            // panelRight
            // 
            this.panelRight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelRight.Controls.Add(this.listBig);
            this.panelRight.Controls.Add(this.listDir);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(203, 85);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(613, 363);
            this.panelRight.TabIndex = 5;
            // 
            // listBig
            // 
            this.listBig.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnBigName,
            this.columnBigType,
            this.columnBigOffset,
            this.columnBigSize,
            this.columnBigCompressed,
            this.columnBigUnSize});
            this.listBig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBig.FullRowSelect = true;
            this.listBig.GridLines = true;
            this.listBig.LabelEdit = true;
            this.listBig.Location = new System.Drawing.Point(0, 0);
            this.listBig.Name = "listBig";
            this.listBig.Size = new System.Drawing.Size(609, 359);
            this.listBig.TabIndex = 1;
            this.listBig.UseCompatibleStateImageBehavior = false;
            this.listBig.View = System.Windows.Forms.View.Details;
            this.listBig.DoubleClick += new System.EventHandler(this.listBig_DoubleClick);
            this.listBig.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listBig_ColumnClick);
            this.listBig.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listBig_AfterLabelEdit);
            // 
            // columnBigName
            // 
            this.columnBigName.Text = "Name";
            this.columnBigName.Width = 175;
            // 
            // columnBigType
            // 
            this.columnBigType.Text = "Type";
            this.columnBigType.Width = 88;
            // 
            // columnBigOffset
            // 
            this.columnBigOffset.Text = "Offset";
            this.columnBigOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnBigOffset.Width = 70;
            // 
            // columnBigSize
            // 
            this.columnBigSize.Text = "Size";
            this.columnBigSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnBigSize.Width = 78;
            // 
            // columnBigCompressed
            // 
            this.columnBigCompressed.Text = "Compressed";
            this.columnBigCompressed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnBigCompressed.Width = 70;
            // 
            // columnBigUnSize
            // 
            this.columnBigUnSize.Text = "Uncompr. Size";
            this.columnBigUnSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnBigUnSize.Width = 81;
            // 
            // listDir
            // 
            this.listDir.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnType,
            this.columnDimension,
            this.columnDate});
            this.listDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listDir.FullRowSelect = true;
            this.listDir.GridLines = true;
            this.listDir.LabelEdit = true;
            this.listDir.Location = new System.Drawing.Point(0, 0);
            this.listDir.Name = "listDir";
            this.listDir.Size = new System.Drawing.Size(609, 359);
            this.listDir.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listDir.TabIndex = 0;
            this.listDir.UseCompatibleStateImageBehavior = false;
            this.listDir.View = System.Windows.Forms.View.Details;
            this.listDir.DoubleClick += new System.EventHandler(this.listDir_DoubleClick);
            this.listDir.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listDir_ColumnClick);
            this.listDir.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listDir_AfterLabelEdit);
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.Width = 182;
            // 
            // columnType
            // 
            this.columnType.Text = "Type";
            this.columnType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnDimension
            // 
            this.columnDimension.Text = "Dimension";
            this.columnDimension.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnDimension.Width = 74;
            // 
            // columnDate
            // 
            this.columnDate.Text = "Date";
            this.columnDate.Width = 136;
            // 
            // processEditor
            // 
            this.processEditor.StartInfo.Domain = "";
            this.processEditor.StartInfo.LoadUserProfile = false;
            this.processEditor.StartInfo.Password = null;
            this.processEditor.StartInfo.StandardErrorEncoding = null;
            this.processEditor.StartInfo.StandardOutputEncoding = null;
            this.processEditor.StartInfo.UserName = "";
            this.processEditor.SynchronizingObject = this;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFatBh,
            this.toolStripButtonSearch,
            this.toolStripSeparator1,
            this.toolStripButtonExport,
            this.toolStripButtonImport,
            this.toolStripButtonCompress,
            this.toolStripButtonDecompress,
            this.toolStripButtonHash,
            this.toolStripButtonRename,
            this.toolStripButtonRemove,
            this.toolStripButtonMove,
            this.toolStripButtonDelete,
            this.toolStripButtonCopy,
            this.toolStripButtonCut,
            this.toolStripButtonPaste});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(816, 39);
            this.toolStrip.TabIndex = 7;
            this.toolStrip.Text = "toolStrip";
            // 
            // toolStripButtonFatBh
            // 
            this.toolStripButtonFatBh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFatBh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFatBh.Image")));
            this.toolStripButtonFatBh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonFatBh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFatBh.Name = "toolStripButtonFatBh";
            this.toolStripButtonFatBh.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonFatBh.Text = "Regenerate Fat and Bh";
            this.toolStripButtonFatBh.Click += new System.EventHandler(this.toolStripButtonFatBh_Click);
            // 
            // toolStripButtonSearch
            // 
            this.toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearch.Image")));
            this.toolStripButtonSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonSearch.Text = "Search";
            this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExport.Image")));
            this.toolStripButtonExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonExport.Text = "Export";
            this.toolStripButtonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // toolStripButtonImport
            // 
            this.toolStripButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonImport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonImport.Image")));
            this.toolStripButtonImport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonImport.Name = "toolStripButtonImport";
            this.toolStripButtonImport.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonImport.Text = "Cut";
            this.toolStripButtonImport.Click += new System.EventHandler(this.toolStripButtonImport_Click);
            // 
            // toolStripButtonCompress
            // 
            this.toolStripButtonCompress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCompress.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCompress.Image")));
            this.toolStripButtonCompress.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCompress.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCompress.Name = "toolStripButtonCompress";
            this.toolStripButtonCompress.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonCompress.Text = "Compress";
            this.toolStripButtonCompress.Click += new System.EventHandler(this.toolStripButtonCompress_Click);
            // 
            // toolStripButtonDecompress
            // 
            this.toolStripButtonDecompress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDecompress.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDecompress.Image")));
            this.toolStripButtonDecompress.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonDecompress.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDecompress.Name = "toolStripButtonDecompress";
            this.toolStripButtonDecompress.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonDecompress.Text = "Decompress";
            this.toolStripButtonDecompress.Click += new System.EventHandler(this.toolStripButtonDecompress_Click);
            // 
            // toolStripButtonHash
            // 
            this.toolStripButtonHash.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHash.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHash.Image")));
            this.toolStripButtonHash.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonHash.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHash.Name = "toolStripButtonHash";
            this.toolStripButtonHash.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonHash.Text = "Hash";
            this.toolStripButtonHash.Click += new System.EventHandler(this.toolStripButtonHash_Click);
            // 
            // toolStripButtonRename
            // 
            this.toolStripButtonRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRename.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRename.Image")));
            this.toolStripButtonRename.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRename.Name = "toolStripButtonRename";
            this.toolStripButtonRename.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonRename.Text = "Rename";
            this.toolStripButtonRename.Click += new System.EventHandler(this.toolStripButtonRename_Click);
            // 
            // toolStripButtonRemove
            // 
            this.toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRemove.Image")));
            this.toolStripButtonRemove.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRemove.Name = "toolStripButtonRemove";
            this.toolStripButtonRemove.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonRemove.Text = "Remove";
            this.toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
            // 
            // toolStripButtonMove
            // 
            this.toolStripButtonMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMove.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMove.Image")));
            this.toolStripButtonMove.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMove.Name = "toolStripButtonMove";
            this.toolStripButtonMove.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonMove.Text = "Move";
            this.toolStripButtonMove.Click += new System.EventHandler(this.toolStripButtonMove_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelete.Image")));
            this.toolStripButtonDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonDelete.Text = "Delete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripButtonCopy
            // 
            this.toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCopy.Image")));
            this.toolStripButtonCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.toolStripButtonCopy.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonCopy.Text = "Copy";
            this.toolStripButtonCopy.Click += new System.EventHandler(this.toolStripButtonCopy_Click);
            // 
            // toolStripButtonCut
            // 
            this.toolStripButtonCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCut.Image")));
            this.toolStripButtonCut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCut.Name = "toolStripButtonCut";
            this.toolStripButtonCut.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonCut.Text = "Cut";
            this.toolStripButtonCut.Click += new System.EventHandler(this.toolStripButtonCut_Click);
            // 
            // toolStripButtonPaste
            // 
            this.toolStripButtonPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPaste.Image")));
            this.toolStripButtonPaste.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPaste.Name = "toolStripButtonPaste";
            this.toolStripButtonPaste.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonPaste.Text = "Paste";
            this.toolStripButtonPaste.Click += new System.EventHandler(this.toolStripButtonPaste_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.archivedFileToolStripMenuItem,
            this.physicalFileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(816, 24);
            this.menuStrip.TabIndex = 8;
            this.menuStrip.Text = "menuStrip1";
            // 
            // archivedFileToolStripMenuItem
            // 
            this.archivedFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.hashToolStripMenuItem,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.compressToolStripMenuItem,
            this.decompressToolStripMenuItem});
            this.archivedFileToolStripMenuItem.Name = "archivedFileToolStripMenuItem";
            this.archivedFileToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.archivedFileToolStripMenuItem.Text = "Archived File";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
            this.deleteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("renameToolStripMenuItem.Image")));
            this.renameToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.menuRenameArc_Click);
            // 
            // hashToolStripMenuItem
            // 
            this.hashToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("hashToolStripMenuItem.Image")));
            this.hashToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.hashToolStripMenuItem.Name = "hashToolStripMenuItem";
            this.hashToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.hashToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.hashToolStripMenuItem.Text = "Hash";
            this.hashToolStripMenuItem.Click += new System.EventHandler(this.menuHashArc_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("importToolStripMenuItem.Image")));
            this.importToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.importToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.importToolStripMenuItem.Text = "Import";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.menuImportArc_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportToolStripMenuItem.Image")));
            this.exportToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.menuExportArc_Click);
            // 
            // compressToolStripMenuItem
            // 
            this.compressToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("compressToolStripMenuItem.Image")));
            this.compressToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.compressToolStripMenuItem.Name = "compressToolStripMenuItem";
            this.compressToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.compressToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.compressToolStripMenuItem.Text = "Compress";
            this.compressToolStripMenuItem.Click += new System.EventHandler(this.menuCompress_Click);
            // 
            // decompressToolStripMenuItem
            // 
            this.decompressToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("decompressToolStripMenuItem.Image")));
            this.decompressToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.decompressToolStripMenuItem.Name = "decompressToolStripMenuItem";
            this.decompressToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.decompressToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.decompressToolStripMenuItem.Text = "Decompress";
            this.decompressToolStripMenuItem.Click += new System.EventHandler(this.menuDecompress_Click);
            // 
            // physicalFileToolStripMenuItem
            // 
            this.physicalFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem1,
            this.renameToolStripMenuItem1,
            this.newArchiveToolStripMenuItem});
            this.physicalFileToolStripMenuItem.Name = "physicalFileToolStripMenuItem";
            this.physicalFileToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.physicalFileToolStripMenuItem.Text = "Physical File";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.menuCopy_Click);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripMenuItem.Image")));
            this.cutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.menuCut_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripMenuItem.Image")));
            this.pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.menuPaste_Click);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem1.Image")));
            this.deleteToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.deleteToolStripMenuItem1.Text = "Delete";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.menuDeleteInFolder_Click);
            // 
            // renameToolStripMenuItem1
            // 
            this.renameToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("renameToolStripMenuItem1.Image")));
            this.renameToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.renameToolStripMenuItem1.Name = "renameToolStripMenuItem1";
            this.renameToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.renameToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.renameToolStripMenuItem1.Text = "Rename";
            this.renameToolStripMenuItem1.Click += new System.EventHandler(this.menuRename_Click);
            // 
            // newArchiveToolStripMenuItem
            // 
            this.newArchiveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newArchiveToolStripMenuItem.Image")));
            this.newArchiveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.newArchiveToolStripMenuItem.Name = "newArchiveToolStripMenuItem";
            this.newArchiveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newArchiveToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.newArchiveToolStripMenuItem.Text = "New Archive";
            this.newArchiveToolStripMenuItem.Click += new System.EventHandler(this.menuNew_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchToolStripMenuItem,
            this.regenerateFatBhToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("searchToolStripMenuItem.Image")));
            this.searchToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.searchToolStripMenuItem.Text = "Search";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.menuSearch_Click);
            // 
            // regenerateFatBhToolStripMenuItem
            // 
            this.regenerateFatBhToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("regenerateFatBhToolStripMenuItem.Image")));
            this.regenerateFatBhToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.regenerateFatBhToolStripMenuItem.Name = "regenerateFatBhToolStripMenuItem";
            this.regenerateFatBhToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.regenerateFatBhToolStripMenuItem.Text = "Regenerate Fat-Bh";
            this.regenerateFatBhToolStripMenuItem.Click += new System.EventHandler(this.menuRegenerate_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.menuOptions_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripMenuItem1.Image")));
            this.helpToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.menuHelpFile_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
            this.aboutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // FileMasterForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(816, 470);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.splitterVert);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FileMasterForm";
            this.Text = "File Master 08";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// The entry point runs the main form on an STA thread, which the folder and file
			// dialogs need.
			Application.EnableVisualStyles();
			Application.Run(new FileMasterForm());
		}

		#region Root dir

		/// <summary>
		/// Picking a folder resets both root and current folder. Setting textRoot.Text rebuilds the
		/// tree through TextChanged. If the same path is chosen again, the text does not change and
		/// no rebuild happens.
		/// </summary>
		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			folderBrowser.SelectedPath = m_RootDir;
			folderBrowser.ShowNewFolderButton = false;
			folderBrowser.Description = "Select the root folder";
			DialogResult dr = folderBrowser.ShowDialog(this);
			if (dr == DialogResult.OK)
			{
				m_RootDir = folderBrowser.SelectedPath;
				m_CurrentFolder = m_RootDir;
				textRoot.Text = m_RootDir;
			}
			folderBrowser.Dispose();
		}

		#endregion

		#region Dir and Big treeview

		// This method is invoked by RefreshTree. For non root nodes we should know the exact path
		private void WalkTree(TreeNode selectedNode)
		{
			// Rebuild the children of the node
			selectedNode.Nodes.Clear();
			// Node ForeColor encodes the kind of node, and RefreshTree dispatches on it: black for
			// a directory, blue for an archive file on disk, red for an archive nested inside
			// another. Tag holds a full path for black and blue nodes, but only the entry name for
			// red nodes.
			string path = (string) selectedNode.Tag;
			
			// Check if expanding a directory
			string ext = Path.GetExtension(path);
			// A path with no extension is treated as a directory. A directory whose name contains
			// a dot takes the file branch below.
			if (ext == "")
			{
				// Subdirs
				string[] dirs = Directory.GetDirectories(path,"*");
				for (int a=0; a < dirs.Length; a++)
				{
					string name = Path.GetFileName(dirs[a]);
					TreeNode node = selectedNode.Nodes.Add(name);
					node.ForeColor = Color.Black;
					// Directories use image 0, and image 1 while selected; archives use image 2
					// and nested archives image 3 in both states.
					node.ImageIndex = 0;
					node.SelectedImageIndex = 1;
					node.Tag = dirs[a];
				}
				// .big files inside the directory
				string[] big = Directory.GetFiles(path,"*.big");
				for (int a=0; a < big.Length; a++)
				{
					string name = Path.GetFileName(big[a]);
					TreeNode node = selectedNode.Nodes.Add(name);
					node.ForeColor = Color.Blue;
					node.ImageIndex = 2;
					node.SelectedImageIndex = 2;
					node.Tag = big[a];
				}
				// Added also for fifa07demo with it data dir
				big = Directory.GetFiles(path, "config.dat");
				for (int a = 0; a < big.Length; a++)
				{
					// config.dat is listed only when its folder ends with the root path. For
					// example, with root C:\Game it appears when walking C:\Game, but not when
					// walking C:\Game\data.
					if (Path.GetDirectoryName(big[a]).EndsWith(m_RootDir))
					{
						string name = Path.GetFileName(big[a]);
						TreeNode node = selectedNode.Nodes.Add(name);
						node.ForeColor = Color.Blue;
						node.ImageIndex = 2;
						node.SelectedImageIndex = 2;
						node.Tag = big[a];
					}
				}
				// .viv files inside the directory
				big = Directory.GetFiles(path, "*.viv");
				for (int a = 0; a < big.Length; a++)
				{
					string name = Path.GetFileName(big[a]);
					TreeNode node = selectedNode.Nodes.Add(name);
					node.ForeColor = Color.Blue;
					node.ImageIndex = 2;
					node.SelectedImageIndex = 2;
					node.Tag = big[a];
				}
				return;
			}
			// Archived big in the directory
			if (File.Exists(path))	// We also need the .big that was desecting us!! Else it goes on the inner .big
			{
				// Walking a blue node opens the archive as a side effect. RefreshTree relies on
				// this to list it without opening it again.
				m_CurrentBigFile = new FifaBigFile(path);
				// Only nested .big and .viv entries become child nodes, tagged with their entry
				// names. Red nodes never get children of their own, because their tags fail the
				// File.Exists test.
				FifaFile[] arcsBig = m_CurrentBigFile.GetArchivedFiles("*.big");
				if (arcsBig.Length != 0)
				{
					for (int a = 0; a < arcsBig.Length; a++)
					{
						string name = arcsBig[a].Name;
						TreeNode node = selectedNode.Nodes.Add(name);
						node.ForeColor = Color.Red;
						node.ImageIndex = 3;
						node.SelectedImageIndex = 3;
						node.Tag = name;
					}
				}

				FifaFile[] arcsVIV = m_CurrentBigFile.GetArchivedFiles("*.viv");
				if (arcsVIV.Length != 0)
				{
					for (int a = 0; a < arcsVIV.Length; a++)
					{
						string name = arcsVIV[a].Name;
						TreeNode node = selectedNode.Nodes.Add(name);
						node.ForeColor = Color.Red;
						node.ImageIndex = 3;
						node.SelectedImageIndex = 3;
						node.Tag = name;
					}
				}
			}
		}

		/// <summary>
		/// Setting SelectedNode raises AfterSelect, so RefreshTree walks the root and lists it
		/// before the explicit ListDir call below lists it again.
		/// </summary>
		private void StartTree()
		{	
			treeDir.Nodes.Clear();
			string nodename = m_RootDir;

			TreeNode rootnode = treeDir.Nodes.Add(nodename);
			rootnode.Tag = m_RootDir;
			rootnode.ForeColor = Color.Black;

			// Select the root and make it shown
			treeDir.SelectedNode = rootnode;

			// ..and list its files
			ListDir(m_RootDir);
		}

		private void textRoot_TextChanged(object sender, System.EventArgs e)
		{
			StartTree();
		}

		private void treeDir_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			RefreshTree();
		}

		/// <summary>
		/// Rebuilds the index files from the fat found at root\data\fifa.fat. If that file is
		/// missing, message 10002 is shown and nothing else happens.
		/// </summary>
		private void RegenerateFatBh()
		{
			string pathfatwatch = m_RootDir + @"\data\fifa.fat";
			if (!File.Exists(pathfatwatch))
			{
				m_UserMessage.ShowMessage(10002);
				return;
			}
			FatFile fatWatch = new FatFile(pathfatwatch);
			// No search criteria for regeneration
			statusBar.Text = "Regenerating Fat and Bh ...";
			fatWatch.RegenerateAndSave();
			statusBar.Text = "Ready";
		}
		
		/// <summary>
		/// Rewrites the Bh and updates the fat entry for the archive file on disk after it has been
		/// saved. Example: for an entry nested in C:\G\data\a.big, it uses a.big and
		/// C:\G\data\fifa.fat. If no fifa.fat sits beside the archive, nothing is written and no
		/// message is shown.
		/// </summary>
		private void UpdateFatBh()
		{
			string pathbigwatch = m_CurrentBigFile.PhysicalName;
			// For an archive nested in another, the file on disk is the outer one, so fifa.fat is
			// looked up beside that, and Bh and fat describe that one.
			if (m_CurrentBigFile.Archive != null)
			{
				pathbigwatch = m_CurrentBigFile.Archive.PhysicalName;
			}
			// The fat is on the parent dir of this big
			string pathfatwatch = Path.GetDirectoryName(pathbigwatch) + @"\fifa.fat";
			if (File.Exists(pathfatwatch))
			{
				// Do a new Bh
				BhFile bhCreated = new BhFile(m_CurrentBigFile.Archive ?? m_CurrentBigFile, true);
				bhCreated.Save();
				// Edit fat at once, no save in the archived big!!
				FatFile fatWatch = new FatFile(pathfatwatch);
				fatWatch.UpdateBig(m_CurrentBigFile.Archive ?? m_CurrentBigFile);
				fatWatch.Save();
			}
		}

		#endregion

		#region Dir and lists

		/// <summary>
		/// Re-walks the selected node and then sets the current folder or archive state from its
		/// colour. Every mutating action calls it last, so the lists reflect what was just saved.
		/// </summary>
		private void RefreshTree()
		{
			TreeNode selectedNode = treeDir.SelectedNode;
			treeDir.Cursor = Cursors.WaitCursor;
			// Refresh subtree
			WalkTree(selectedNode);
			// Directory
			if (selectedNode.ForeColor == Color.Black)
			{
				m_CurrentFolder = selectedNode.Tag.ToString();
				ListDir(m_CurrentFolder);
				// Clearing both archive fields is what makes SetMenu switch to the folder tools
				// below.
				m_CurrentBigFile = null;
				m_CurrentParentBigFile = null;
			}
			else
			{
				// Big selected
				if (selectedNode.ForeColor == Color.Blue)
				{
					string watch = selectedNode.Tag.ToString();
					// Open here the big, so we maintain the data if we enter in the archived files
					ListBig(m_CurrentBigFile);
					m_CurrentParentBigFile = null;
				}
				else
				{
					// Archived file, so it is also a Big
					if (selectedNode.ForeColor == Color.Red)
					{
						// We need also the parent for Update
						string parentName = selectedNode.Parent.Tag.ToString();
						// The parent of a red node is always a blue node, so its Tag is a full
						// path. The parent is reopened from disk on every selection.
						m_CurrentParentBigFile = new FifaBigFile(parentName);

						// This file is already in parent's file array
						int idP = m_CurrentParentBigFile.GetArchivedFileIndex(selectedNode.Tag.ToString());
						
						// If the entry name is not found, the current archive and the list keep
						// their previous contents.
						if (idP >=0)
						{
							// We edit this one, so it has a start position and a physical name
							m_CurrentBigFile = new FifaBigFile(m_CurrentParentBigFile.Files[idP]);

							// We keep it on parent's structure
							m_CurrentParentBigFile.Files[idP] = m_CurrentBigFile;

							ListBig(m_CurrentBigFile);
						}
					}
				}
			}
			
			// The menu mode follows only whether an archive is open; isSelected is passed as
			// false.
			SetMenu(m_CurrentBigFile != null, false);

			// Done
			treeDir.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Toggles between two groups. Archive-entry buttons and menu show when isBig is true, and
		/// physical-file buttons and menu show otherwise. Fat regeneration and Search are always
		/// visible.
		/// </summary>
		private void SetMenu(bool isBig, bool isSelected)
		{
			toolStripButtonFatBh.Visible = true;
			toolStripButtonSearch.Visible = true;
			toolStripButtonExport.Visible = isBig;
			toolStripButtonImport.Visible = isBig;
			toolStripButtonCompress.Visible = isBig;
			toolStripButtonDecompress.Visible = isBig;
			toolStripButtonHash.Visible = isBig;
			toolStripButtonRename.Visible = isBig;
			toolStripButtonRemove.Visible = isBig;

			toolStripButtonCopy.Visible = !isBig;
			toolStripButtonCut.Visible = !isBig;
			toolStripButtonPaste.Visible = !isBig;
			toolStripButtonMove.Visible = !isBig;
			toolStripButtonDelete.Visible = !isBig;

			archivedFileToolStripMenuItem.Enabled = isBig;
			physicalFileToolStripMenuItem.Enabled = !isBig;
		}

		/// <summary>
		/// Builds every row first and adds them in a single AddRange call. A null Files array
		/// leaves the list empty. Each item's Tag holds its FifaFile (see FillBigListItem).
		/// </summary>
		private void ListBig(FifaBigFile bigFile)
		{
			listDir.Visible = false;
			listBig.Visible = true;

			FifaFile[] bigs = bigFile.Files;
			
			listBig.Items.Clear();
			if (bigs != null)
			{
				ListViewItem[] items = new ListViewItem[bigFile.NFiles];
				for (int i = 0; i < bigFile.NFiles; i++)
				{
					items[i] = new ListViewItem(bigs[i].Name);
					FillBigListItem(items[i], bigs[i]);
					statusBar.Text = "Loading " + i.ToString() ;
				}
				listBig.Items.AddRange(items);
			}
			statusBar.Text = m_CurrentBigFile.NFiles.ToString() + " file(s) in archive";
		}

        /// <summary>
        /// Returns the description from the first row whose extension equals the file's extension
        /// (case-sensitive, dot included) and whose wildcard matches the name. Otherwise it returns
        /// the extension itself; for example, a.fsh with no matching row gives .fsh.
        /// </summary>
        private string DescribeExtension(string fileName)
        {
            for(int a=0; a<m_FileTypes.Tables[0].Rows.Count; a++)
            {
                object[] oa = m_FileTypes.Tables[0].Rows[a].ItemArray;
                string ext = oa[0].ToString();
                string wcard = oa[1].ToString();
                string desc = oa[2].ToString();
                if( ext == Path.GetExtension(fileName))
                    if(FifaUtil.CompareWildcardString(wcard, fileName))
                        return desc;
            }
            return Path.GetExtension(fileName);
        }

		/// <summary>
		/// Lists only the files directly in path. Each item's Tag holds its full path, which copy,
		/// delete, rename and edit read back. Subitems follow the header order: type, size in
		/// bytes, last write time.
		/// </summary>
		private void ListDir(string path)
		{
			listDir.Visible = true;
			listBig.Visible = false;

			DirectoryInfo di = new DirectoryInfo(path);
			FileInfo[] files = di.GetFiles();
			
			listDir.Items.Clear();
			
			ListViewItem[] items = new ListViewItem[files.Length];
			for (int i = 0; i < files.Length; i++)
			{
				string ext = Path.GetExtension(files[i].Name);
                string name = Path.GetFileName(files[i].Name);
				items[i] = new ListViewItem(name);
				items[i].Tag = path + "\\" + files[i].Name;
				string tipo = DescribeExtension(name);
				items[i].SubItems.Add(tipo);
				long size = files[i].Length;
				items[i].SubItems.Add(size.ToString());
				items[i].SubItems.Add(files[i].LastWriteTime.ToString());
				statusBar.Text = "Loading " + i.ToString();
			}
			listDir.Items.AddRange(items);
			statusBar.Text = files.Length.ToString() + " file(s) in the folder";
		}

		#endregion

		#region List selection

		/// <summary>
		/// Each click flips the sort direction, whichever column was clicked. Column 2 holds byte
		/// sizes, so it is compared as numbers.
		/// </summary>
		private void listDir_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{			
			if(listDir.Sorting == SortOrder.Ascending) 
				listDir.Sorting = SortOrder.Descending;
			else 
				listDir.Sorting = SortOrder.Ascending;
			// Quick n' dirty sort comparer. Do only one swap because it does not work all the time on size
			if (e.Column == 2)
				listDir.ListViewItemSorter = new ListViewItemComparer(e.Column, listDir.Sorting, true);
			else
				listDir.ListViewItemSorter = new ListViewItemComparer(e.Column, listDir.Sorting);
			listDir.Sort();
		}
		
		private void listBig_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{			
			if(listBig.Sorting == SortOrder.Ascending) 
				listBig.Sorting = SortOrder.Descending;
			else 
				listBig.Sorting = SortOrder.Ascending;
			// Quick n' dirty sort comparer. Do only one swap because it does not work all the time on size
			if ((e.Column == 2) || (e.Column == 3) || (e.Column == 5))
				listBig.ListViewItemSorter = new ListViewItemComparer(e.Column, listBig.Sorting, true);
			else
				listBig.ListViewItemSorter = new ListViewItemComparer(e.Column, listBig.Sorting);
			listDir.Sort();
		}
		
		/// <summary>
		/// Compares two ListView rows by the text of one subitem, as text or as Int32, and negates
		/// the result for descending order. Example: "9" vs "10" sorts "10" first as text, while
		/// numeric mode gives 9 - 10 = -1, so "9" comes first.
		/// </summary>
		public class ListViewItemComparer : IComparer
		{
			private bool m_Numeric;
			private int m_Col;
			private SortOrder m_Sorting = SortOrder.Ascending;

			/// <summary>
			/// Defaults to column 0, text comparison and ascending order.
			/// </summary>
			public ListViewItemComparer()
			{
				m_Col = 0;
			}
			public ListViewItemComparer(int column)
			{
				m_Col = column;
			}
			public ListViewItemComparer(int column, System.Windows.Forms.SortOrder sorting)
			{
				m_Col = column;
				m_Sorting = sorting;
				m_Numeric = false;
			}
			public ListViewItemComparer(int column, System.Windows.Forms.SortOrder sorting, bool numeric)
			{
				m_Col = column;
				m_Sorting = sorting;
				m_Numeric = numeric;
			}

			public int Compare(object x, object y)
			{
				int returnVal= 0;
				string a = ((ListViewItem)x).SubItems[m_Col].Text;
				string b = ((ListViewItem)y).SubItems[m_Col].Text;
				if (m_Numeric)
				{
					// Numeric mode expects every cell in the column to parse as an Int32.
					int na = Convert.ToInt32(a);
					int nb = Convert.ToInt32(b);
					returnVal = na - nb;
				}
				else
				{
					returnVal = String.Compare(a, b);
				}
				if (m_Sorting == SortOrder.Ascending)
					return returnVal;
				else
					return -returnVal;
			}
		}

		/// <summary>
		/// FormSearch is given this form. Its Goto result is used only when an archive is open and
		/// the index falls inside listBig, where that row is selected and scrolled into view.
		/// </summary>
		private void Search()
		{
			// Pops the search form
			FormSearch frm = new FormSearch(this);
			DialogResult res = frm.ShowDialog();
			if (res == DialogResult.OK)
			{
				int idFound = frm.Goto;
				if (m_CurrentBigFile != null && idFound >= 0 && idFound < listBig.Items.Count)
				{
					listBig.SelectedItems.Clear();
					listBig.Items[idFound].Selected = true;
					listBig.Items[idFound].EnsureVisible();
				}
			}
			frm.Dispose();
		}
		
		#endregion

		#region Big's Files actions ...
		/// <summary>
		/// Exports the selected entries into a folder picked each time, starting at m_ExportFolder.
		/// The chosen folder is not stored back.
		/// </summary>
		private void ExportFifaFile()
		{
			// Check that something is selected
			if (listBig.SelectedItems.Count == 0)
			{
				m_UserMessage.ShowMessage(10017);
				return;
			}
			statusBar.Text = "Exporting ...";

            // Export into a specified folder
			string folder = m_ExportFolder;
			folderBrowser.SelectedPath = folder;
			folderBrowser.ShowNewFolderButton = false;
			DialogResult dr = folderBrowser.ShowDialog(this);
			if (dr == DialogResult.OK)
			{
				folder = folderBrowser.SelectedPath;
			}
			else
			{
				folderBrowser.Dispose();
				return;
			}
			folderBrowser.Dispose();
			// Ok, we have a folder so we can work on it

			bool dialog = true;
			// Overwrite protocol, shared with ImportFifaFile. OK means overwrite all and stop
			// asking, Yes overwrites this file only, No skips this file, and any other result
			// cancels the remaining files. Files already exported before a cancel stay on disk.
			bool overwrite = true;
			bool cancel = false;
			for (int i=0; i < listBig.SelectedItems.Count; i++)
			{
				string name = listBig.SelectedItems[i].Text;
				string completePath = folder + "\\" + name;

				// Know whether we overwrite one or not
				if (File.Exists(completePath))
				{
					// Open the dialog if this is the first time
					if (dialog)
					{
						FormOverwrite frmO = new FormOverwrite(name);
						DialogResult drO = frmO.ShowDialog();
						switch (drO)
						{
							case DialogResult.OK:
								dialog = false;
								overwrite = true;
								break;
							case DialogResult.Yes:
								overwrite = true;
								break;
							case DialogResult.No:
								overwrite = false;
								break;
							default:
								cancel = true;
								overwrite = false;
								break;
						}
						frmO.Dispose();
					}
				}
				else
					overwrite = true;
				if (cancel)
				{
					break;
				}
				if (overwrite)
				{
					m_CurrentBigFile.ExportFile(name, folder);
				}
			}
			// The count shown is the number of selected entries, whether or not each one was
			// written.
			statusBar.Text = listBig.SelectedItems.Count.ToString() + " file(s) exported";
		}

		/// <summary>
		/// Adds or replaces entries from files the user picks. Each file's archive name comes from
		/// GetRelativePath. Existing names go through the same overwrite protocol as export and are
		/// replaced in place; new names are inserted. The archive is saved and its index files
		/// rebuilt only if at least one file was imported.
		/// </summary>
		private void ImportFifaFile()
		{
			statusBar.Text = "Importing...";
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.InitialDirectory = m_ImportFolder;
			dlg.Title = "Import Files";
			dlg.Multiselect = true;
			int nImp = 0;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// User's selected files
				string[] fileNames = dlg.FileNames;
				if (fileNames == null)
				{
					return;
				}
				bool dialog = true;
				bool overwrite = true;
				bool cancel = false;
				for (int iF = 0; iF < fileNames.Length; iF++)
				{
					// This is the name in the archive, it depends on the path they put it
					string shortName = GetRelativePath(fileNames[iF]);
					int id = m_CurrentBigFile.GetArchivedFileIndex(shortName);
					bool isOldFile = false;
					if (id >= 0)
					{
						isOldFile = true;
						// Open the dialog if this is the first time
						if (dialog)
						{
							FormOverwrite frmO = new FormOverwrite(shortName);
							DialogResult drO = frmO.ShowDialog();
							switch (drO)
							{
								case DialogResult.OK:
									dialog = false;
									overwrite = true;
									break;
								case DialogResult.Yes:
									overwrite = true;
									break;
								case DialogResult.No:
									overwrite = false;
									break;
								default:
									cancel = true;
									overwrite = false;
									break;
							}
							frmO.Dispose();
						}
					}
					else
						overwrite = true;
					if (cancel)
					{
						break;
					}
					if (overwrite)
					{
						// Two possiblities, if an old file this is a replace operation, else an insert operation
						// The difference is in in the selection of the desired parent folder, we do what the user says 
						if (isOldFile)
						{
							nImp++;
							m_CurrentBigFile.ImportReplacingFile(fileNames[iF], id);
						}
						else
						{
							// This returns the id in the array the new file is, srw01.big first entry, id=0
							nImp++;
							// With the path option off, the new entry is imported without the
							// relative name; with it on, it is imported under shortName, e.g.
							// data/x.fsh.
							if (m_SavePathOption == 0)
								id = m_CurrentBigFile.ImportNewFile(fileNames[iF], AutoCompressOption);
							else
								id = m_CurrentBigFile.ImportNewFileAs(fileNames[iF],shortName, AutoCompressOption);
						}
						// Test for autohash
						if (AutoHashOption)
						{
							// id is the replaced or newly inserted entry's index, so auto-hash
							// always applies to the file just imported.
							m_CurrentBigFile.HashReplacingFile(id);
						}
					}
				} // for ...
			}
			dlg.Dispose();

			// If cancel is not pressed ...
			if (nImp > 0)
			{
				// Save must come before UpdateFatBh, which reads the written archive; RefreshTree
				// then reopens it from disk.
				m_CurrentBigFile.Save();
				UpdateFatBh();
				RefreshTree();
			}
			statusBar.Text = nImp.ToString() + " File(s) imported";
		}

		/// <summary>
		/// With the save-path option on and the file under m_ImportFolder, returns the sub-path
		/// with forward slashes. Example: import folder C:\Mods and file C:\Mods\data\x.fsh give
		/// data/x.fsh; otherwise the result is just x.fsh. The +1 skips the separator after the
		/// folder.
		/// </summary>
		private string GetRelativePath(string fileName)
		{
			string name = Path.GetFileName(fileName);
			// If under the user's selected folder, get the sub path
			if (m_SavePathOption != 0)
			{
				if (fileName.StartsWith(m_ImportFolder))
				{
					name = fileName.Substring(m_ImportFolder.Length+1);
					// Data is placed in / dir
					name = name.Replace('\\', '/');
				}
			}
			return name;
		}

		/// <summary>
		/// Hashes only selected entries whose extension is exactly .fsh, and counts only those. The
		/// archive is saved and the index files rebuilt even when none matched.
		/// </summary>
		private void HashFshFile()
		{
			int nhashed = 0;
			if (listBig.SelectedItems.Count > 0)
			{
				for(int i=0; i < listBig.SelectedItems.Count; i++)
				{
					FifaFile item = (FifaFile) listBig.SelectedItems[i].Tag;
					string ext = Path.GetExtension(item.Name);
					// Check if a known fsh archive
					if (ext == ".fsh")
					{
						nhashed++;
						int index = m_CurrentBigFile.GetArchivedFileIndex(item.Name);
						m_CurrentBigFile.HashReplacingFile(index);
					}
				}
				// Commit big and fat
				m_CurrentBigFile.Save();
				UpdateFatBh();
				RefreshTree();
				statusBar.Text = nhashed.ToString() + " File(s) hashed";
			}
			else
			{
				m_UserMessage.ShowMessage(10017);
			}
		}

		/// <summary>
		/// Commits an inline rename. e.Label is null when editing was cancelled, and an unchanged
		/// name is ignored. The archive holding the entry is saved before the index files are
		/// rebuilt.
		/// </summary>
		private void listBig_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			FifaFile f = (FifaFile) listBig.SelectedItems[0].Tag;
			if ((e.Label != null)  && (e.Label != f.Name))
			{
				f.Rename(e.Label);
				f.Archive.Save();
				UpdateFatBh();
				RefreshTree();
			}
		}

		/// <summary>
		/// Fills the columns after the name in header order: type, offset, stored size, compression
		/// flag and uncompressed size. It keeps the FifaFile in Tag so that the action handlers can
		/// read it back.
		/// </summary>
		private void FillBigListItem(ListViewItem item, FifaFile fifaFile)
		{
			// Item is FifaFile's name
			string fileName = fifaFile.Name;
			// Column 2, file type: probably extension should be enough
            item.SubItems.Add(DescribeExtension(fileName));

			// Column 3, offset in the archive
			item.SubItems.Add(fifaFile.StartPosition.ToString());

			// Column 4 file size
			item.SubItems.Add(fifaFile.CompressedSize.ToString());

			// Column 5, compressed yes/no
			if (fifaFile.IsToCompress)
				item.SubItems.Add("yes");
			else
				item.SubItems.Add("no");
			
			// Column 6 uncompressed size
			item.SubItems.Add(fifaFile.UncompressedSize.ToString());

			// attach & finish
			item.Tag = fifaFile;
		}

		private void menuRenameArc_Click(object sender, System.EventArgs e)
		{
			BeginRenameFifaFile();
		}

		/// <summary>
		/// Only opens the label editor on the first selected entry; the rename itself happens in
		/// listBig_AfterLabelEdit.
		/// </summary>
		private void BeginRenameFifaFile()
		{
			// Check that something is selected
			if (listBig.SelectedItems.Count > 0)
			{
				listBig.SelectedItems[0].BeginEdit();
			}
			else
			{
				m_UserMessage.ShowMessage(10017);
			}
		}

		private void BeginRenameInFolder()
		{
			// Check that something is selected
			if (listDir.SelectedItems.Count > 0 )
			{
				listDir.SelectedItems[0].BeginEdit();
			}
			else
				m_UserMessage.ShowMessage(10017);
		}

		private void menuDelete_Click(object sender, System.EventArgs e)
		{
			DeleteFifaFile();
		}

		/// <summary>
		/// Looks up each selected entry by its displayed name and deletes it, then saves once. The
		/// count comes from the selection taken before the loop.
		/// </summary>
		private void DeleteFifaFile()
		{
			int n = listBig.SelectedItems.Count;
			if (n > 0)
			{
				for (int i=0; i < n; i++)
				{
					string name = listBig.SelectedItems[i].Text;
					int id = m_CurrentBigFile.GetArchivedFileIndex(name);
					m_CurrentBigFile.Delete(id);
				}
				m_CurrentBigFile.Save();
				// Actualiza la memoria watch
				UpdateFatBh();
				RefreshTree();
				statusBar.Text = n.ToString() + " file(s) removed";
			}
			else
			{
				m_UserMessage.ShowMessage(10017);
			}
		}

		private void menuCompress_Click(object sender, System.EventArgs e)
		{
			CompressFifaFile();
		}

		/// <summary>
		/// Flags each selected entry for compression. The archive is then written by one Save and
		/// the index files rebuilt.
		/// </summary>
		private void CompressFifaFile()
		{
			int n = listBig.SelectedItems.Count;
			if (n > 0)
			{
				for (int i=0; i < n; i++)
				{
					FifaFile mf = (FifaFile) listBig.SelectedItems[i].Tag;
					mf.SetToCompress(true);
				}
				m_CurrentBigFile.Save();
				UpdateFatBh();
				RefreshTree();
				statusBar.Text = n.ToString() + " file(s) compressed";
			}
			else
			{
				m_UserMessage.ShowMessage(10017);
			}
		}

		/// <summary>
		/// Mirror of CompressFifaFile: clears the compression flag on each selected entry, then
		/// saves, updates the index files and relists.
		/// </summary>
		private void DecompressFifaFile()
		{
			int n = listBig.SelectedItems.Count;
			if (n > 0)
			{
				for (int i=0; i < n; i++)
				{
					FifaFile mf = (FifaFile) listBig.SelectedItems[i].Tag;
					mf.SetToCompress(false);
				}
				m_CurrentBigFile.Save();
				UpdateFatBh();
				RefreshTree();
				statusBar.Text = n.ToString() + " file(s) decompressed";
			}
			else
			{
				m_UserMessage.ShowMessage(10017);
			}
		}

		private void menuDecompress_Click(object sender, System.EventArgs e)
		{
			DecompressFifaFile();
		}
		#endregion

		#region Directory actions...
		/// <summary>
		/// Records full paths from the selected items' Tags; nothing is copied until PasteInFolder.
		/// With no selection the list is emptied, so a later paste shows message 5046.
		/// </summary>
		private void CopyInFolder(bool cut)
		{
			if (listDir.SelectedItems.Count > 0)
			{
				int n = listDir.SelectedItems.Count;
				m_WorkingList = new string[n];
				for (int i=0; i < n; i++ )
					m_WorkingList[i] = (string) listDir.SelectedItems[i].Tag;
				m_WorkingCut = cut;
			}
			else
				m_WorkingList = new string[0];

		}
		/// <summary>
		/// Deletes the selected files straight from disk with no confirmation, then relists the
		/// current node.
		/// </summary>
		private void DeleteInFolder()
		{
			if (listDir.SelectedItems.Count > 0)
			{
				int n = listDir.SelectedItems.Count;
				for (int i=0; i < n; i++ )
				{
					string fileName = (string) listDir.SelectedItems[i].Tag;
					File.Delete(fileName);
				}
				RefreshTree();
				statusBar.Text = n.ToString() + " file(s) removed";
			}
			else
			{
				m_UserMessage.ShowMessage(10017);
			}
		}
		/// <summary>
		/// Cut moves every file into m_CurrentFolder and then empties the list, so a second paste
		/// does nothing. Copy keeps the list for repeated pastes.
		/// </summary>
		private void PasteInFolder()
		{
			// Paste working copy in current folder
			int n = m_WorkingList.Length;
			if (n > 0)
			{
				if (m_WorkingCut)
				{
					for (int i=0; i < n; i++ )
					{
						string name = m_CurrentFolder + "\\" + Path.GetFileName(m_WorkingList[i]);
						File.Move(m_WorkingList[i], name);
					}
					m_WorkingList = new string[0];
				}
				else
				{
					for (int i=0; i < n; i++ )
					{
						string name;
						string name1 = Path.GetFileName(m_WorkingList[i]);
						// Copying into the source folder prefixes the name: C:\G\a.dat pasted into
						// C:\G becomes C:\G\Copy of a.dat. File.Copy without the overwrite flag
						// throws if the target already exists, for example on a second paste into
						// the same folder.
						if (Path.GetDirectoryName(m_WorkingList[i]) == m_CurrentFolder)
							name = m_CurrentFolder + "\\Copy of " + name1;
						else
							name = m_CurrentFolder + "\\" + name1;
						File.Copy(m_WorkingList[i], name);
					}
				}
				RefreshTree();
				statusBar.Text = n.ToString() + " file(s) created";
			}
			else
			{
				m_UserMessage.ShowMessage(5046);
			}
		}
		#endregion

		#region Menus...
		/// <summary>
		/// FormOptions edits this form's public option properties directly. Only on OK are they
		/// persisted to the registry and the editor table reloaded.
		/// </summary>
		private void menuOptions_Click(object sender, System.EventArgs e)
		{
			FormOptions frmOpt = new FormOptions(this);
			DialogResult res = frmOpt.ShowDialog();
			if (res == DialogResult.OK)
			{
				SaveOptions();
				LoadEditors();
			}
			frmOpt.Dispose();
		}

		private void menuNew_Click(object sender, System.EventArgs e)
		{
			// Creates a "NewArchive.big" with an empty byte
			string name = m_CurrentFolder + "\\NewArchive.big";
			// FileMode.Create truncates any existing NewArchive.big in the current folder to this
			// single zero byte.
			FileStream bigFile = new FileStream(name, FileMode.Create, FileAccess.Write);
			bigFile.WriteByte((byte) 0);
			bigFile.Close();
			RefreshTree();
			statusBar.Text = "New archive file(s) created";
		}

		private void menuAbout_Click(object sender, System.EventArgs e)
		{
            m_AboutForm.ShowDialog();
		}

		/// <summary>
		/// Exports the entry to m_ExportFolder and opens that copy. Changes made in the editor
		/// reach the archive only if the file is imported again.
		/// </summary>
		private void listBig_DoubleClick(object sender, System.EventArgs e)
		{
			// We want to edit using an external editor
			if (listBig.SelectedItems.Count > 0)
			{
				// We export the big/viv in the export folder
				FifaFile item = (FifaFile) listBig.SelectedItems[0].Tag;
				m_CurrentBigFile.ExportFile(item.Name, m_ExportFolder);
				EditFile(m_ExportFolder + "\\" + item.Name);
			}
		}

		private void listDir_DoubleClick(object sender, System.EventArgs e)
		{
			// Dir item
			if (listDir.SelectedItems.Count > 0)
			{
				string fileName = (string) listDir.SelectedItems[0].Tag;
				EditFile(fileName);
			}
		}

		/// <summary>
		/// Picks the first editor whose extension matches, or else the default editor under the
		/// launch folder. It starts the editor in the file's folder and passes only the quoted file
		/// name. Close releases this Process object's handle; the editor itself keeps running.
		/// </summary>
		public void EditFile(string fileName)
		{
			string ext = Path.GetExtension(fileName);
			// Defaults XVI32
			string editor = m_LaunchDir + @"\XVI32\XVI32.exe";
			for (int i=0; i < m_Extensions.Length; i++)
			{
				if (ext == m_Extensions[i])
				{
					editor = m_Editors[i];
					break;
				}
			}
			if (File.Exists(editor))
			{
				processEditor.StartInfo.WorkingDirectory = Path.GetDirectoryName(fileName);
				processEditor.StartInfo.FileName = editor;
				processEditor.StartInfo.CreateNoWindow = false;
				processEditor.StartInfo.UseShellExecute = false;

				// Put " " because some file names has spaces. Ej Player_Style_Table.xml
				processEditor.StartInfo.Arguments = "\"" + Path.GetFileName(fileName) + "\"";

				processEditor.StartInfo.RedirectStandardOutput = false;

				processEditor.Start();
				processEditor.Close();

			}
			else
			{
				m_UserMessage.ShowMessage(20000, editor + " not found! Use Options menu to associate an editor.");
			}

		}
		
		private void menuSearch_Click(object sender, System.EventArgs e)
		{
			Search();
		}

		private void menuRegenerate_Click(object sender, System.EventArgs e)
		{
			RegenerateFatBh();
		}

		private void menuCopy_Click(object sender, System.EventArgs e)
		{
			CopyInFolder(false);
		}

		/// <summary>
		/// Renames the file on disk and updates Tag, so that later copy, delete and edit actions
		/// use the new path. A null or unchanged label does nothing.
		/// </summary>
		private void listDir_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			// Rename activated?
			string src = (string) listDir.SelectedItems[0].Tag;
			string newPath = Path.GetDirectoryName(src);
			string itemName = listDir.SelectedItems[0].Text;
			if ((e.Label != null)  && (e.Label != itemName))
			{
				string dst = itemName = newPath + "\\" + e.Label;
				File.Move(src, dst);
				listDir.SelectedItems[0].Tag = dst;
			}
		}

		private void menuHelpFile_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp( this, m_LaunchDir + @"\FileMaster08.htm");			
		}

		private void menuCut_Click(object sender, System.EventArgs e)
		{
			CopyInFolder(true);
		}
		
		private void menuPaste_Click(object sender, System.EventArgs e)
		{
			PasteInFolder();
		}

		private void menuDeleteInFolder_Click(object sender, System.EventArgs e)
		{
			DeleteInFolder();
		}
		
		private void menuRename_Click(object sender, System.EventArgs e)
		{
			BeginRenameInFolder();
		}
		
		private void menuImportArc_Click(object sender, System.EventArgs e)
		{
			ImportFifaFile();
		}
		
		private void menuHashArc_Click(object sender, System.EventArgs e)
		{
			HashFshFile();
		}
		
		private void menuExportArc_Click(object sender, System.EventArgs e)
		{
			ExportFifaFile();
		}

		/// <summary>
		/// Each toolbar handler shows a wait cursor around a synchronous call, and then restores
		/// it.
		/// </summary>
		private void toolStripButtonFatBh_Click(object sender, System.EventArgs e)
		{
			toolStrip.Cursor = Cursors.WaitCursor;
			RegenerateFatBh();
			toolStrip.Cursor = Cursors.Default;
		}

		private void toolStripButtonSearch_Click(object sender, System.EventArgs e)
		{
			Search();
		}

		private void toolStripButtonExport_Click(object sender, System.EventArgs e)
		{
			toolStrip.Cursor = Cursors.WaitCursor;
			ExportFifaFile();
			toolStrip.Cursor = Cursors.Default;
		}

		private void toolStripButtonImport_Click(object sender, System.EventArgs e)
		{
			toolStrip.Cursor = Cursors.WaitCursor;
			ImportFifaFile();
			toolStrip.Cursor = Cursors.Default;
		}

		private void toolStripButtonCompress_Click(object sender, System.EventArgs e)
		{
			toolStrip.Cursor = Cursors.WaitCursor;
			CompressFifaFile();
			toolStrip.Cursor = Cursors.Default;
		}

		private void toolStripButtonDecompress_Click(object sender, System.EventArgs e)
		{
			toolStrip.Cursor = Cursors.WaitCursor;
			DecompressFifaFile();
			toolStrip.Cursor = Cursors.Default;
		}

		private void toolStripButtonHash_Click(object sender, System.EventArgs e)
		{
			toolStrip.Cursor = Cursors.WaitCursor;
			HashFshFile();
			toolStrip.Cursor = Cursors.Default;
		}

		private void toolStripButtonRename_Click(object sender, System.EventArgs e)
		{
			toolStrip.Cursor = Cursors.WaitCursor;
			BeginRenameFifaFile();
			toolStrip.Cursor = Cursors.Default;
		}

		private void toolStripButtonRemove_Click(object sender, System.EventArgs e)
		{
			toolStrip.Cursor = Cursors.WaitCursor;
			DeleteFifaFile();
			toolStrip.Cursor = Cursors.Default;
		}

		/// <summary>
		/// The Move button starts an inline rename of the first selected file; the move within its
		/// folder happens in listDir_AfterLabelEdit.
		/// </summary>
		private void toolStripButtonMove_Click(object sender, System.EventArgs e)
		{
			toolStrip.Cursor = Cursors.WaitCursor;
			BeginRenameInFolder();
			toolStrip.Cursor = Cursors.Default;
		}

		private void toolStripButtonDelete_Click(object sender, System.EventArgs e)
		{
			toolStrip.Cursor = Cursors.WaitCursor;
			DeleteInFolder();
			toolStrip.Cursor = Cursors.Default;
		}
	
		private void toolStripButtonCopy_Click(object sender, System.EventArgs e)
		{
			toolStrip.Cursor = Cursors.WaitCursor;
			CopyInFolder(false);
			toolStrip.Cursor = Cursors.Default;
		}

		private void toolStripButtonPaste_Click(object sender, System.EventArgs e)
		{
			toolStrip.Cursor = Cursors.WaitCursor;
			PasteInFolder();
			toolStrip.Cursor = Cursors.Default;
		}

		private void toolStripButtonCut_Click(object sender, System.EventArgs e)
		{
			toolStrip.Cursor = Cursors.WaitCursor;
			CopyInFolder(true);
			toolStrip.Cursor = Cursors.Default;
		}

		#endregion
	}
}

/*
 * A Windows Forms main window for editing game audio: crowd chants, commentary speech banks and
 * songs. It holds the designer-created controls and the editing state that the form's handlers
 * share. The constructor initializes the FifaLibrary08 environment and checks for an install
 * directory; if none is found, it shows a message and leaves the audio, launch and temp paths
 * unset. Otherwise it derives those paths from the environment's root and export folders.
 * Read-only properties expose the loaded archives, header collections and folder paths to other
 * code, and Dispose releases the designer's component container.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using FifaLibrary08;
using FifaControls08;

using Microsoft.DirectX;
using Microsoft.DirectX.AudioVideoPlayback;

namespace SoundMaster
{
	public partial class SoundMasterForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Controls created and wired by InitializeComponent; the layout is a left and right panel
		/// pair divided by a splitter.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelRight;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelTeamId;
		private System.Windows.Forms.Label labelChantType;
		private System.Windows.Forms.Label labelEvent;
		private System.Windows.Forms.Panel panelLeftTop;
		private System.Windows.Forms.Splitter splitterH2;
		private System.Windows.Forms.Panel panelChantDetails;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboChantNames;
		private System.Windows.Forms.ListBox listSound;
		private System.Windows.Forms.ListView listChants;
		private System.Windows.Forms.ColumnHeader headerName;
		private System.Windows.Forms.ColumnHeader headerType;
		private System.Windows.Forms.ColumnHeader headerId;
		private System.Windows.Forms.ColumnHeader headerEvent;
		private System.Windows.Forms.FolderBrowserDialog folderBrowser;
		private System.Diagnostics.Process processSX;
		private System.Diagnostics.Process processAudacity;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ComboBox comboIdentifier;
		private System.Windows.Forms.ComboBox comboEvent;
		private System.Windows.Forms.ComboBox comboChantType;
		private System.Windows.Forms.ListBox listSpeech;
		private System.Windows.Forms.Label labelSongInfo;
		private System.Windows.Forms.Panel panelSongDetails;
		private System.Windows.Forms.TextBox textSongInfo1;
		private System.Windows.Forms.TextBox textSongInfo2;
		private System.Windows.Forms.TextBox textSongInfo3;
		private System.Windows.Forms.Panel panelLeftBottom;
		private System.Windows.Forms.ListView listPatchChants;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private ChantsPatchDataSet chantsPatchDataSet;
		/// <summary>
		/// DirectX AudioVideoPlayback player used for sample playback; it stays null until
		/// something is played.
		/// </summary>
		private Microsoft.DirectX.AudioVideoPlayback.Audio m_Audio = null;

		/// <summary>
		/// Flag that starts false; event handlers can test it to tell when a target change is being
		/// made in code rather than by the user.
		/// </summary>
		private bool m_ChangingTarget = false;		
		private string m_AudioFolder = null;		
		/// <summary>
		/// Position in the list where the next "search again" resumes; it starts at the first
		/// entry.
		/// </summary>
		private int m_CurrentSearchIndex = 0;

		private string m_LaunchDir = null;
		private string m_TempFolder = null;

		/// <summary>
		/// The default 0 is none of the three listed modes, so nothing is being edited at startup.
		/// </summary>
		private int m_CurrentEditing = 0; //1: editing chants, 2: editing speech, 3: editing songs
		/// <summary>
		/// Target kind whose chants or speech are shown; the form opens on teams.
		/// </summary>
		private ETargetType m_TargetType = ETargetType.Team;

		/// <summary>
		/// The type and object that the list filter compares against; both are unset until a filter
		/// is chosen.
		/// </summary>
		private Type	   m_FilterType;
		private IdObject   m_FilterBy;

		/// <summary>
		/// Set when the shown list must be filtered again before it is next displayed.
		/// </summary>
		bool m_NeedFilter = false;

		/// <summary>
		/// Chant data: the audio archive and the binary chant file loaded from it; both are null
		/// until chants are opened.
		/// </summary>
		private FifaBigFile m_AudioBig = null;
		private FifaFile m_ChantsBin = null;
		/// <summary>
		/// Names of the commentary header and speech-data archives, kept so the matching pair can
		/// be reopened or saved together.
		/// </summary>
		private string m_HdrBigFileName = null;
		private string m_DatBigFileName = null;
		
		private FifaBigFile m_HdrBig = null;						// commentary header manager
		private FifaBigFile m_DatBig = null;						// commentary speech bank
		private CommentaryHeaders m_CommentaryHeaders = null;		// commentaries
		/// <summary>
		/// Header currently selected in the commentary list, and the sound collection loaded for
		/// it.
		/// </summary>
		private CommentaryHeader m_CommentaryHeader = null;
		private SoundCollection m_CommentarySounds = null;
		/// <summary>
		/// Sample held by the copy command so that paste can place it under another reference.
		/// </summary>
		private Sound m_ClipboardSound;

		private ChantHeaders m_ChantHeaders = null;					// chants
		/// <summary>
		/// Chant header currently selected for editing; null when none is selected.
		/// </summary>
		private ChantHeader m_ChantHeader = null;
		
		/// <summary>
		/// Created once at construction, so it can be used before any file is loaded.
		/// </summary>
		private UserMessage    m_UserMessages = new UserMessage();
		/// <summary>
		/// Remembers the previously selected list row, so a handler can compare it with the new
		/// selection.
		/// </summary>
		private System.Windows.Forms.ListViewItem m_LastSelectedItem;

		/// <summary>
		/// Lookup tables of ids and mnemonics for regions and for team, region, player and league
		/// events. Their declarations have no initializer, so each is null until assigned.
		/// </summary>
		private IdMnemonic m_Regions;
		private IdMnemonic m_TeamEvents;
		private IdMnemonic m_RegionEvents;
		private IdMnemonic m_PlayerEvents;
		private IdMnemonic m_LeagueEvents;

		/// <summary>
		/// Flags that start false and mark whether a file is open and whether one is being edited.
		/// </summary>
		private bool m_OpenFileFlag = false;
		private bool m_EditFileFlag = false;

		/// <summary>
		/// Name and time recorded for a file handed to an external editor; comparing the time lets
		/// changes made outside the form be detected.
		/// </summary>
		private string m_EditFileName = null;
		private DateTime m_EditDateTime;

		/// <summary>
		/// Default export location in the user's Documents folder. The constructor replaces it with
		/// the environment's export folder, but only when an install directory is found.
		/// </summary>
		private string m_ExportFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\SM08";
		/// <summary>
		/// Created eagerly so the About command only has to show it.
		/// </summary>
		private AboutForm m_AboutForm = new AboutForm();

		/// <summary>
		/// Song list binary and its parsed headers; both stay null until songs are opened.
		/// </summary>
		private FifaFile m_SonglistBin = null;
		private SongHeaders m_SongHeaders = null;
		private System.Windows.Forms.ListView listPatchSpeech;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem menuFile;
		private System.Windows.Forms.ToolStripMenuItem menuOpen;
		private System.Windows.Forms.ToolStripMenuItem menuSave;
		private System.Windows.Forms.ToolStripMenuItem menuClose;
		private System.Windows.Forms.ToolStripMenuItem menuExit;
		private System.Windows.Forms.ToolStripMenuItem menuOpenChants;
		private System.Windows.Forms.ToolStripMenuItem menuOpenCommentary;
		private System.Windows.Forms.ToolStripMenuItem menuBraComm;
		private System.Windows.Forms.ToolStripMenuItem menuDanComm;
		private System.Windows.Forms.ToolStripMenuItem menuDutCommentary;
		private System.Windows.Forms.ToolStripMenuItem menuEngComm;
		private System.Windows.Forms.ToolStripMenuItem menuFraComm;
		private System.Windows.Forms.ToolStripMenuItem menuGerComm;
		private System.Windows.Forms.ToolStripMenuItem menuGreComm;
		private System.Windows.Forms.ToolStripMenuItem menuHunComm;
		private System.Windows.Forms.ToolStripMenuItem menuItaComm;
		private System.Windows.Forms.ToolStripMenuItem menuKorComm;
		private System.Windows.Forms.ToolStripMenuItem menuMexComm;
		private System.Windows.Forms.ToolStripMenuItem menuNorComm;
		private System.Windows.Forms.ToolStripMenuItem menuPolComm;
		private System.Windows.Forms.ToolStripMenuItem menuOpenSong;
		private System.Windows.Forms.ToolStripMenuItem menuPorComm;
		private System.Windows.Forms.ToolStripMenuItem menuRusComm;
		private System.Windows.Forms.ToolStripMenuItem menuSpaComm;
		private System.Windows.Forms.ToolStripMenuItem menuSweComm;
		private System.Windows.Forms.ToolStripMenuItem othersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuCommentary;
		private System.Windows.Forms.ToolStripMenuItem importSamplesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportSamplesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editSamplesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importSpeechToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportSpeechToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cloneTargetSpeechToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeTargetSpeechToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuSongs;
		private System.Windows.Forms.ToolStripMenuItem importSongToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportSongsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editSongToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuOptions;
		private System.Windows.Forms.ToolStripMenuItem menuHelp;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuChantsPatch;
		private System.Windows.Forms.ToolStripMenuItem createChantsPatchToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadChantsPatchToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuCommentaryPatch;
		private System.Windows.Forms.ToolStripMenuItem createCommentaryPatchToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadCommentaryPatchToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuChants;
		private System.Windows.Forms.ToolStripMenuItem tempFolderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem enableAllMessagesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importChantsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fromASFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fromWAVToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportChantsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem asASFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem asWAVToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editChantToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeChantToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newReferenceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cloneReferenceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeReferenceToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStripLeft;
		private System.Windows.Forms.ToolStripButton stripButtonImportSpeech;
		private System.Windows.Forms.ToolStripButton stripButtonExportSpeech;
		private System.Windows.Forms.ToolStripButton stripButtonRemoveTarget;
		private System.Windows.Forms.ToolStrip toolStripRight;
		private System.Windows.Forms.ToolStripButton stripButtonImportSound;
		private System.Windows.Forms.ToolStripButton stripButtonExportSound;
		private System.Windows.Forms.ToolStripButton stripButtonEditSample;
		private System.Windows.Forms.ToolStripButton stripButtonNewReference;
		private System.Windows.Forms.ToolStripButton stripButtonRemoveReference;
		private System.Windows.Forms.ToolStripButton stripButtonCloneReference;
		private System.Windows.Forms.ToolStripButton stripButtonImportChantAsf;
		private System.Windows.Forms.ToolStripButton stripButtonExportChantAsf;
		private System.Windows.Forms.ToolStripButton stripButtonImportChantWav;
		private System.Windows.Forms.ToolStripButton stripButtonExportChantWav;
		private System.Windows.Forms.ToolStripButton stripButtonEditChant;
		private System.Windows.Forms.ToolStripButton stripButtonRemoveChant;
		private System.Windows.Forms.ToolStripButton stripButtonImportSong;
		private System.Windows.Forms.ToolStripButton stripButtonExportSong;
		private System.Windows.Forms.ToolStripButton stripButtonEditSong;
		private System.Windows.Forms.ToolStrip toolStripAudioFolder;
		private System.Windows.Forms.ToolStripLabel labelRootFolder;
		private System.Windows.Forms.ToolStripTextBox textRootFolder;
		private System.Windows.Forms.ToolStripButton buttonBrowse;
		private SpeechPatchDataSet speechPatchDataSet;
		private System.Windows.Forms.ToolStrip toolStripFilter;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripComboBox comboShow;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripComboBox comboFilter;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripComboBox comboBy;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel4;
		/// <summary>
		/// Unlike the other controls this search box is public, so code outside the form can read
		/// or set the search text.
		/// </summary>
		public System.Windows.Forms.ToolStripComboBox comboSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton buttonSearchAgain;
		private System.Windows.Forms.ToolStripButton stripButtonCloneTarget;
		private System.Windows.Forms.ToolStripButton stripButtonAssignTarget;
		private System.Windows.Forms.ToolStripTextBox textId;
		private System.Windows.Forms.ToolStripButton stripButtonPlaySound;
		private System.Windows.Forms.ToolStripButton stripButtonCopySample;
		private System.Windows.Forms.ToolStripButton stripButtonPasteSample;
		private System.Windows.Forms.ToolStripMenuItem copySampleToClipboardToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteSampleFromClipboardToolStripMenuItem;

		/// <summary>
		/// Song header currently selected for editing.
		/// </summary>
		private SongHeader m_SongHeader = null;

		/// <summary>
		/// Null if the constructor stopped early because no install directory was found; otherwise
		/// the root folder plus "\data\audio".
		/// </summary>
		public string AudioFolder
		{
			get
			{
				return m_AudioFolder;
			}
		}

		/// <summary>
		/// The only settable property here, which lets the caller override the launch directory
		/// taken from the environment.
		/// </summary>
		public string LaunchDir
		{
			get
			{
				return m_LaunchDir;
			}
			set
			{
				m_LaunchDir = value;
			}
		}

		/// <summary>
		/// Either the Documents default or the environment's export folder, depending on how far
		/// the constructor got.
		/// </summary>
		public string ExportFolder
		{
			get
			{
				return m_ExportFolder;
			}
		}

		/// <summary>
		/// Always the export folder plus "\Temp" when set, but null if the constructor returned
		/// early.
		/// </summary>
		public string TempFolder
		{
			get
			{
				return m_TempFolder;
			}
		}

		/// <summary>
		/// Commentary header and speech-bank archives; they return null until a commentary language
		/// is opened.
		/// </summary>
		public FifaBigFile HdrBig
		{
			get
			{
				return m_HdrBig;
			}
		}

		public FifaBigFile DatBig
		{
			get
			{
				return m_DatBig;
			}
		}

		/// <summary>
		/// Parsed commentary and chant headers; callers must expect null before the matching file
		/// is loaded.
		/// </summary>
		public CommentaryHeaders Commentary
		{
			get
			{
				return m_CommentaryHeaders;
			}
		}

		public ChantHeaders Chants
		{
			get
			{
				return m_ChantHeaders;
			}
		}

		/// <summary>
		/// Returns the region table as is, with no lazy loading, so it is null until the field is
		/// assigned.
		/// </summary>
		public IdMnemonic Regions
		{
			get
			{
				return m_Regions;
			}
		}

		/// <summary>
		/// The order matters: controls are created first because textRootFolder is written below,
		/// and the environment is initialized before its root and export folders are read.
		/// </summary>
		public SoundMasterForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			
			FifaEnvironment.Initialize();

			// Without an install directory the form is still built, but AudioFolder, LaunchDir and
			// TempFolder stay null, and ExportFolder keeps its Documents default.
			if (RegistryInfo.GetInstallDir08() == null)
			{
				FifaEnvironment.UserMessages.ShowMessage(10004); 
				return;
			}

			// For example, a root of C:\Game gives an audio folder of C:\Game\data\audio and shows
			// C:\Game in the root folder box.
			m_AudioFolder = FifaEnvironment.RootDir + "\\data\\audio"; 
			textRootFolder.Text = FifaEnvironment.RootDir;
			m_LaunchDir = FifaEnvironment.LaunchDir;
			m_ExportFolder = FifaEnvironment.ExportFolder;
			// Derived from the export folder just assigned, so this line has to come after it.
			m_TempFolder = m_ExportFolder + "\\Temp";
		}

		/// <summary>
		/// Designer dispose pattern: components added to the container are released only when
		/// called with disposing true, and the base Form is always disposed afterwards.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}

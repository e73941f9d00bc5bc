/*
 * Keeps one process-wide, static environment for editing the game's data: install paths, the FAT
 * archive for zdata files, three GUI .big archives, the main and language databases, career-type
 * save files, user options and messages, and every loaded list of game objects. An initializer
 * sets the root and the derived paths first. The Open methods then load the resources; the
 * career-type opens need both databases already open, and LoadLists or LoadCareerLists build the
 * lists and link them to each other in dependency order. Zdata reads and writes look first for a
 * loose file under the data folder and fall back to the FAT archive, while GUI reads and writes
 * look under the root folder and fall back to one of the three .big archives, picked by a
 * substring of the path. GUI imports and deletes mark the chosen archive dirty so that SaveGui
 * writes only those, the database, language and career saves each copy the current file to .bak
 * first, and Close empties the lists and drops the main file handles.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace FifaLibrary08
{
        /// <summary>
        /// Every member is static, so there is one shared environment per process: a file opened or
        /// a list loaded by one caller is what every other caller sees. An initializer must run
        /// before the Open and Save methods, because most of them use m_UserMessages or
        /// m_UserOptions without a null check.
        /// </summary>
        public class FifaEnvironment
        {
                /// <summary>
                /// Path of the FAT index for the zdata archive, built from m_RootDir by
                /// InitializeFileNames. OpenFat and OpenOrCreateFat open whatever file it names.
                /// </summary>
                protected static string m_FatFileName;
                /// <summary>
                /// The open zdata archive. Most zdata methods test it for null first and return
                /// null or false, several of them after showing message 10002. Zdata access
                /// therefore works only after OpenFat or OpenOrCreateFat has succeeded, and until
                /// Close clears it.
                /// </summary>
                protected static FatFile m_FatFile;

                /// <summary>
                /// Main database path. InitializeFileNames gives the default under data\cmn,
                /// Initialize replaces it with the registry value, and the FifaDbFileName setter
                /// lets a caller pick another file before OpenFifaDb. SaveFifaDb writes back to
                /// whatever path it holds at save time.
                /// </summary>
                protected static string m_FifaDbFileName;
                /// <summary>
                /// The open main database. OpenFifaDb sets it, the career-type opens require it,
                /// the list loaders read from it and the list savers write into it. SaveFifaDb then
                /// puts it on disk.
                /// </summary>
                protected static DbFile m_FifaDb;

                /// <summary>
                /// Language database path, set the same way as the main database path: the default
                /// from InitializeFileNames, the registry value in Initialize, or a caller-supplied
                /// name through LangDbFileName.
                /// </summary>
                protected static string m_LangDbFileName;
                /// <summary>
                /// The open language database. The career, tournament and my-teams opens refuse to
                /// run without it, and the career tournament load reads its lang table.
                /// </summary>
                protected static DbFile m_LangDb;
                /// <summary>
                /// In-memory language strings, built from the lang table only when OpenLangDb
                /// succeeds. A failed OpenLangDb and Close both leave it as it was, so it keeps
                /// whatever the last successful open produced.
                /// </summary>
                protected static Language m_Language;

                /// <summary>
                /// Path of the career save, set through CareerFileName before OpenCareerFile.
                /// SaveCareer copies this path to .bak and then writes back to it.
                /// </summary>
                protected static string m_CareerFileName;
                /// <summary>
                /// The parsed career file. LoadCareerLists builds no database-based lists without
                /// it, and SaveCareerLists writes the career-only lists into it.
                /// </summary>
                protected static CareerFile m_CareerFile;

                /// <summary>
                /// Path of a tournament save. It is opened with the same database checks as the
                /// career file and parsed as the same CareerFile type.
                /// </summary>
                protected static string m_TournamentFileName;
                /// <summary>
                /// Set only by OpenTournamentFile in this class. No load or save method here reads
                /// it.
                /// </summary>
                protected static CareerFile m_TournamentFile;

                /// <summary>
                /// Path of the my-teams save. Like the tournament file, it is parsed as a
                /// CareerFile against both databases.
                /// </summary>
                protected static string m_MyTeamsFileName;
                /// <summary>
                /// Set only by OpenMyTeamsFile in this class. Close does not clear it.
                /// </summary>
                protected static CareerFile m_MyTeamsFile;

                /// <summary>
                /// Game version selector: Initialize07 sets 7 and Initialize sets 8. OpenFifaDb
                /// picks the matching table-index map from it, so with the default 0, when no
                /// initializer has run, no map is set up.
                /// </summary>
                protected static int m_Year;

                /// <summary>
                /// Game install folder, read from the registry by the initializers or set through
                /// RootDir. Every archive path, m_DataDir, and the loose-file lookups for GUI .big
                /// files are built from it.
                /// </summary>
                protected static string m_RootDir;
                /// <summary>
                /// The root's data folder. Zdata lookups join a relative file name to it, so a
                /// loose file at data\name is used before the archived entry of the same name.
                /// Folder-mode zdata imports also copy their files here.
                /// </summary>
                protected static string m_DataDir;

                /// <summary>
                /// Start folder for the export, save and browse dialogs. Initialize takes it from
                /// the user options, ShowOptions can change it, and Initialize07 points it at a
                /// subfolder of the Personal folder.
                /// </summary>
                protected static string m_ExportFolder;
                /// <summary>
                /// Scratch folder that Initialize creates under the Personal folder. Zdata fsh
                /// imports write their temporary files here and both clone methods export into it,
                /// so those paths depend on Initialize having run.
                /// </summary>
                protected static string m_TempFolder;

                /// <summary>
                /// Current directory captured at initialization. The Templates folder used by the
                /// fsh and .big template builders is resolved under it, so a later change of the
                /// current directory does not move where templates are read from.
                /// </summary>
                protected static string m_LaunchDir;

                /// <summary>
                /// Message display shared by the whole class. Most failure paths report through it
                /// with a numeric message id before returning false or null.
                /// </summary>
                protected static UserMessage m_UserMessages;
                /// <summary>
                /// User settings read on nearly every write path: whether database, zdata and GUI
                /// saves are allowed, whether writes go to loose folders instead of archives, the
                /// zdata default for the FAT, and the export folder.
                /// </summary>
                protected static UserOptions m_UserOptions;

                /// <summary>
                /// The three GUI .big archives opened by OpenGui. Each can be null independently,
                /// and every GUI method that falls back to an archive checks the chosen one and
                /// shows message 5058 when it is missing.
                /// </summary>
                protected static FifaBigFile m_AssetsBigFile;
                protected static FifaBigFile m_AssetCmnBigFile;
                protected static FifaBigFile m_GuiBigFile;

                /// <summary>
                /// File paths of the three GUI archives, all under data\gui and set by
                /// InitializeFileNames.
                /// </summary>
                protected static string m_AssetsBigFileName;
                protected static string m_AssetCmnBigFileName;
                protected static string m_GuiBigFileName;

                /// <summary>
                /// Dirty flags, one for each GUI archive. Imports and deletes that target an
                /// archive set its flag, and SaveGui rewrites only flagged archives and then clears
                /// all three.
                /// </summary>
                protected static bool m_NeedToSaveAssets;
                protected static bool m_NeedToSaveAssetCmn;
                protected static bool m_NeedToSaveGui;

                /// <summary>
                /// Read-only views of the open files. The FileName setters below only change the
                /// path used by the next Open or Save call and do not reopen anything.
                /// </summary>
                public static FatFile FatFile { get { return m_FatFile; } }
                public static CareerFile CareerFile { get { return m_CareerFile; } }
                /// <summary>
                /// No check is made here. OpenCareerFile tests for null and for the file's
                /// existence when it runs.
                /// </summary>
                public static string CareerFileName { get { return m_CareerFileName; } set { m_CareerFileName = value; } }
                public static CareerFile TournamentFile { get { return m_TournamentFile; } }
                public static string TournamentFileName { get { return m_TournamentFileName; } set { m_TournamentFileName = value; } }
                public static CareerFile MyTeamsFile { get { return m_MyTeamsFile; } }
                public static string MyTeamsFileName { get { return m_MyTeamsFileName; } set { m_MyTeamsFileName = value; } }
                public static DbFile FifaDb { get { return m_FifaDb; } }
                /// <summary>
                /// Set after the initializer and before OpenFifaDb to open another database.
                /// SaveFifaDb and its .bak copy use the value that is current at save time.
                /// </summary>
                public static string FifaDbFileName { get { return m_FifaDbFileName; } set { m_FifaDbFileName = value; } }
                public static DbFile LangDb { get { return m_LangDb; } }
                public static string LangDbFileName { get { return m_LangDbFileName; } set { m_LangDbFileName = value; } }
                /// <summary>
                /// May still hold strings from an earlier successful language open.
                /// </summary>
                public static Language Language { get { return m_Language; } }
                /// <summary>
                /// Setting RootDir recomputes all derived paths, including the database and
                /// language paths, so any custom values set before this are lost.
                /// </summary>
                public static string RootDir { get { return m_RootDir; } set { m_RootDir = value; InitializeFileNames(); } }
                /// <summary>
                /// There is no setter; only the initializers and ShowOptions change the export
                /// folder.
                /// </summary>
                public static string ExportFolder { get { return m_ExportFolder; } }
                public static string TempFolder { get { return m_TempFolder; } }
                public static string LaunchDir { get { return m_LaunchDir; } }
                public static UserMessage UserMessages { get { return m_UserMessages; } }
                public static UserOptions UserOptions { get { return m_UserOptions; } }

                /// <summary>
                /// Loaded object lists, null until LoadLists or LoadCareerLists builds them. Close
                /// empties them but keeps the objects, so after Close the loaders' null tests still
                /// treat them as present.
                /// </summary>
                protected static ColorList s_ColorList;
                protected static CountryList s_CountryList;
                protected static LeagueList s_LeagueList;
                protected static TeamList s_TeamList;
                protected static CareerTeamList s_CareerTeamList;
                protected static FreeAgentList s_FreeAgentList;
                protected static PlayerList s_PlayerList;
                protected static CareerPlayerList s_CareerPlayerList;
                protected static StadiumList s_StadiumList;
                protected static ManagerList s_ManagerList;
                protected static FixtureList s_FixtureList;
                protected static StandingList s_StandingList;
                protected static ClassificaList s_ClassificaList;
                protected static RefereeList s_RefereeList;
                protected static KitList s_KitList;
                protected static CareerKitList s_CareerKitList;
                protected static RewardList s_RewardList;
                protected static TournamentList s_TournamentList;
                protected static FormationList s_FormationList;
                protected static CareerFormationList s_CareerFormationList;
                protected static SponsorList s_SponsorList;
                protected static RoleList s_RoleList;

                /// <summary>
                /// Asset lists, built only when the FAT archive is open at load time.
                /// </summary>
                protected static BallList s_BallList;
                protected static AdboardList s_AdboardList;
                protected static ShoesList s_ShoesList;
                protected static GrassList s_GrassList;
                protected static NetList s_NetList;
                protected static JerseyFontList s_JerseyFontList;
                protected static ShortsFontList s_ShortsFontList;

                /// <summary>
                /// Callers get the live list objects, so changes made through these properties are
                /// what SaveLists and SaveCareerLists later write.
                /// </summary>
                public static ColorList Colors { get { return s_ColorList; } }
                public static CountryList Countries { get { return s_CountryList; } }
                public static LeagueList Leagues { get { return s_LeagueList; } }
                public static TeamList Teams { get { return s_TeamList; } }
                public static CareerTeamList CareerTeams { get { return s_CareerTeamList; } }
                public static FreeAgentList FreeAgents { get { return s_FreeAgentList; } }
                public static PlayerList Players { get { return s_PlayerList; } }
                public static CareerPlayerList CareerPlayers { get { return s_CareerPlayerList; } }
                public static StadiumList Stadiums { get { return s_StadiumList; } }
                public static ManagerList Managers { get { return s_ManagerList; } }
                public static FixtureList Fixtures { get { return s_FixtureList; } }
                public static StandingList Standings { get { return s_StandingList; } }
                public static ClassificaList Classificas { get { return s_ClassificaList; } }
                public static RefereeList Referees { get { return s_RefereeList; } }
                public static KitList Kits { get { return s_KitList; } }
                public static CareerKitList CareerKits { get { return s_CareerKitList; } }
                public static RewardList Rewards { get { return s_RewardList; } }
                public static TournamentList Tournaments { get { return s_TournamentList; } }
                public static FormationList Formations { get { return s_FormationList; } }
                public static CareerFormationList CareerFormations { get { return s_CareerFormationList; } }
                public static SponsorList Sponsors { get { return s_SponsorList; } }
                public static RoleList Roles { get { return s_RoleList; } }

                /// <summary>
                /// Each returns null when the last load ran without an open FAT archive or without
                /// the matching flag.
                /// </summary>
                public static BallList Balls { get { return s_BallList; } }
                public static AdboardList Adboards { get { return s_AdboardList; } }
                public static ShoesList Shoes { get { return s_ShoesList; } }
                public static GrassList Grasses { get { return s_GrassList; } }
                public static NetList Nets { get { return s_NetList; } }
                public static JerseyFontList JerseyFonts { get { return s_JerseyFontList; } }
                public static ShortsFontList ShortsFonts { get { return s_ShortsFontList; } }

                //********************************************************
                public static void Initialize07()
                {
                        // This setup sets no temp folder and no registry database paths, and it
                        // does not create the export folder.
                        m_RootDir = RegistryInfo.GetInstallDir07();
                        // InitializeFileNames reads m_RootDir, so it has to run after the root is
                        // set. The field is assigned directly, which skips the RootDir setter's
                        // own call to it.
                        InitializeFileNames();
                        // Messages and options are created here so that later Open and Save calls
                        // can use them.
                        m_UserMessages = new UserMessage();
                        m_UserOptions = new UserOptions();
                        m_LaunchDir = Environment.CurrentDirectory;
                        // The export folder starts from the Personal folder. For example, a
                        // Personal folder of D:\Docs gives D:\Docs\FM07_temp.
                        m_ExportFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        m_ExportFolder += "\\FM07_temp";
                        // Year 7 makes OpenFifaDb set up the FIFA07 table-index map.
                        m_Year = 7;
                }//Initialize07

                //********************************************************
                public static void Initialize()
                {
                        // As in Initialize07, the root is set on the field and InitializeFileNames
                        // is called explicitly.
                        m_RootDir = RegistryInfo.GetInstallDir08();
                        InitializeFileNames();
                        // The database and language paths from the registry replace the defaults
                        // just set by InitializeFileNames, so the order of these lines matters.
                        m_FifaDbFileName = RegistryInfo.GetDbFilename08();
                        m_LangDbFileName = RegistryInfo.GetLanguageFilename08();
                        // UserOptions is created before the export folder is chosen below, because
                        // that choice reads its fields.
                        m_UserMessages = new UserMessage();
                        m_UserOptions = new UserOptions();
                        m_LaunchDir = Environment.CurrentDirectory;
                        // The temp folder is the Personal folder plus \FM08_temp. It is created
                        // below if it does not exist.
                        m_TempFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        m_TempFolder += "\\FM08_temp";
                        // The export folder is either the temp folder or the user-chosen folder.
                        // An empty user folder is allowed and is not created.
                        m_ExportFolder = m_UserOptions.m_AutoExportFolder ? m_TempFolder : m_UserOptions.m_ExportFolder;
                        // The temp folder must exist before any import or clone writes into it.
                        if (!Directory.Exists(m_TempFolder))
                                Directory.CreateDirectory(m_TempFolder);
                        // Directory.CreateDirectory also creates missing parent folders, so a user
                        // export folder several levels deep is made in one call.
                        if (!string.IsNullOrEmpty(m_ExportFolder) && !Directory.Exists(m_ExportFolder))
                                Directory.CreateDirectory(m_ExportFolder);
                        // Year 8 selects the FIFA08 table-index map in OpenFifaDb.
                        m_Year = 8;
                }//Initialize

                //*****************************************************************
                public static void InitializeFileNames()
                {
                        // All archive paths are fixed relative to the root directory. m_DataDir is
                        // the base for the loose files that take precedence over archived ones.
                        m_FatFileName = m_RootDir + "\\data\\fifa.fat";
                        // The defaults are data\cmn\fifa.db and data\cmn\fe\eng.db. Initialize
                        // then replaces both with the registry values, and a later RootDir
                        // assignment brings the defaults back.
                        m_FifaDbFileName = m_RootDir + "\\data\\cmn\\fifa.db";
                        m_LangDbFileName = m_RootDir + "\\data\\cmn\\fe\\eng.db";
                        // The three GUI archive paths sit under data\gui. OpenGui opens them in
                        // the order assets, assetCmn, gui.
                        m_AssetsBigFileName = m_RootDir + "\\data\\gui\\assets.big";
                        m_AssetCmnBigFileName = m_RootDir + "\\data\\gui\\assetCmn.big";
                        m_GuiBigFileName = m_RootDir + "\\data\\gui\\gui.big";
                        // For example, a root of C:\Games\F08 gives a data folder of
                        // C:\Games\F08\data, which is the base of every zdata loose-file lookup.
                        m_DataDir = m_RootDir + "\\data";
                }//InitializeFileNames

                //******************************************************************
                public static void Close()
                {
                        // Each list is emptied only if it was built; lists never built stay null.
                        if (s_AdboardList != null)
                                s_AdboardList.Clear();
                        if (s_BallList != null)
                                s_BallList.Clear();
                        if (s_CareerFormationList != null)
                                s_CareerFormationList.Clear();
                        if (s_CareerKitList != null)
                                s_CareerKitList.Clear();
                        if (s_CareerPlayerList != null)
                                s_CareerPlayerList.Clear();
                        if (s_CareerTeamList != null)
                                s_CareerTeamList.Clear();
                        if (s_ClassificaList != null)
                                s_ClassificaList.Clear();
                        if (s_ColorList != null)
                                s_ColorList.Clear();
                        if (s_CountryList != null)
                                s_CountryList.Clear();
                        if (s_FixtureList != null)
                                s_FixtureList.Clear();
                        if (s_FormationList != null)
                                s_FormationList.Clear();
                        if (s_FreeAgentList != null)
                                s_FreeAgentList.Clear();
                        if (s_GrassList != null)
                                s_GrassList.Clear();
                        if (s_JerseyFontList != null)
                                s_JerseyFontList.Clear();
                        if (s_KitList != null)
                                s_KitList.Clear();
                        if (s_LeagueList != null)
                                s_LeagueList.Clear();
                        if (s_ManagerList != null)
                                s_ManagerList.Clear();
                        if (s_NetList != null)
                                s_NetList.Clear();
                        if (s_PlayerList != null)
                                s_PlayerList.Clear();
                        if (s_RefereeList != null)
                                s_RefereeList.Clear();
                        if (s_RewardList != null)
                                s_RewardList.Clear();
                        if (s_RoleList != null)
                                s_RoleList.Clear();
                        if (s_ShoesList != null)
                                s_ShoesList.Clear();
                        if (s_ShortsFontList != null)
                                s_ShortsFontList.Clear();
                        if (s_SponsorList != null)
                                s_SponsorList.Clear();
                        if (s_StadiumList != null)
                                s_StadiumList.Clear();
                        if (s_StandingList != null)
                                s_StandingList.Clear();
                        if (s_StandingList != null)
                                s_StandingList.Clear();
                        if (s_TeamList != null)
                                s_TeamList.Clear();
                        if (s_TournamentList != null)
                                s_TournamentList.Clear();
                        // Only these file handles are cleared. The career, tournament and my-teams
                        // files, apart from m_CareerFile, and the assets archives stay referenced.
                        // Lists are emptied but not set to null.
                        m_FifaDb = null;
                        m_CareerFile = null;
                        // With the FAT handle gone, zdata reads return null and the asset lists
                        // are skipped by the loaders until OpenFat runs again.
                        m_FatFile = null;
                        m_GuiBigFile = null;
                        m_LangDb = null;
                }//Close

            #region OPEN FILES METHODS
                //********************************************************************
                public static bool OpenFat()
                {
                        // Clearing the handle first means a failed open leaves no archive behind
                        // from an earlier call.
                        m_FatFile = null;
                        // A missing FAT file is reported with message 10002, the same id the zdata
                        // writers show when no archive is open.
                        if (!File.Exists(m_FatFileName))
                        {
                                m_UserMessages.ShowMessage(10002);
                                return false;
                        }
                        // The index is read from the path built by InitializeFileNames.
                        m_FatFile = new FatFile(m_FatFileName);
                        if (m_FatFile == null)
                        {
                                m_UserMessages.ShowMessage(10003);
                                return false;
                        }
                        // The zdata default is reapplied from user options on every open.
                        if (m_UserOptions.m_SpecificZdata)
                                m_FatFile.SetDefaultZdata(m_UserOptions.m_ZdataNumber);
                        else
                                m_FatFile.ResetDefaultZdata();

                        // True means the archive is open and its zdata default has been set from
                        // the options.
                        return true;
                }//open Fat

                //********************************************************************
                public static bool OpenOrCreateFat()
                {
                        // Unlike OpenFat, this does not check that the file exists. It returns
                        // true whenever the constructor does not throw.
                        m_FatFile = new FatFile(m_FatFileName);
                        // The zdata default is set from user options in the same way as in
                        // OpenFat.
                        if (m_UserOptions.m_SpecificZdata)
                                m_FatFile.SetDefaultZdata(m_UserOptions.m_ZdataNumber);
                        else
                                m_FatFile.ResetDefaultZdata();
                        return true;
                }

                //**********************************************************
                public static bool OpenFifaDb()
                {
                        // Reset first, so any failure below leaves m_FifaDb null. That null blocks
                        // the career-type opens and the database part of both loaders.
                        m_FifaDb = null;
                        // A null name and a missing file both fall through to the same message
                        // 10000 and a false result.
                        if (m_FifaDbFileName != null)
                                if (File.Exists(m_FifaDbFileName))
                                        m_FifaDb = new DbFile(m_FifaDbFileName);
                        if (m_FifaDb == null)
                        {
                                m_UserMessages.ShowMessage(10000);
                                return false;
                        }

                        // The table index map is set up for the game year chosen at initialize.
                        // With any other year it is left unchanged.
                        if (m_Year == 7)
                                TI.InitTIAsFIFA07(m_FifaDb);
                        // Both year tests run; at most one matches, because m_Year holds a single
                        // value.
                        if (m_Year == 8)
                                TI.InitTIAsFIFA08(m_FifaDb);

                        // m_FifaDb is non-null at this point, so this returns true.
                        return m_FifaDb != null;
                }//OpenFifaDb

                //**********************************************************
                public static bool OpenLangDb()
                {
                        // Unlike OpenFifaDb, no message is shown on failure; the caller sees only
                        // the false result.
                        m_LangDb = null;
                        if (m_LangDbFileName != null)
                                if (File.Exists(m_LangDbFileName))
                                        m_LangDb = new DbFile(m_LangDbFileName);
                        // The Language object reads the table at index TI.lang, the same table
                        // SaveLangDb writes the strings back into.
                        if (m_LangDb != null)
                                m_Language = new Language(m_LangDb.Table[TI.lang]);
                        return m_LangDb != null;
                }//OpenLangDb

                //*****************************************************************
                public static bool OpenGui()
                {
                        // A missing archive shows a message but still returns true, and later
                        // archives are not opened. GUI methods then report that the archive is
                        // missing.
                        if (!System.IO.File.Exists(m_AssetsBigFileName))
                        {
                                m_UserMessages.ShowMessage(5000);
                                return true;
                        }
                        // Example: if assets.big exists but assetCmn.big does not, only
                        // m_AssetsBigFile is opened, gui.big is not checked, and the method still
                        // returns true.
                        m_AssetsBigFile = new FifaBigFile(m_AssetsBigFileName);
                        if (!System.IO.File.Exists(m_AssetCmnBigFileName))
                        {
                                m_UserMessages.ShowMessage(5000);
                                return true;
                        }
                        m_AssetCmnBigFile = new FifaBigFile(m_AssetCmnBigFileName);
                        if (!System.IO.File.Exists(m_GuiBigFileName))
                        {
                                m_UserMessages.ShowMessage(5000);
                                return true;
                        }
                        m_GuiBigFile = new FifaBigFile(m_GuiBigFileName);
                        // True is returned on every path, so the result cannot tell whether the
                        // archives opened. The GUI methods check each archive for null instead.
                        return true;
                }//OpenGui

                //**********************************************************
                public static bool OpenCareerFile()
                {
                        // Career-type files need both databases already open, because the career
                        // file is parsed against them.
                        if (m_FifaDb == null)
                                return false;
                        if (m_LangDb == null)
                                return false;
                        // m_CareerFile is not cleared first, so with a null name or a missing file
                        // the result reflects any career file opened earlier.
                        if (m_CareerFileName != null)
                                if (File.Exists(m_CareerFileName))
                                        m_CareerFile = new CareerFile(m_CareerFileName, m_FifaDb, m_LangDb);
                        return m_CareerFile != null;
                }//OpenCareerFile

                //**********************************************************
                public static bool OpenTournamentFile()
                {
                        // Same database checks as OpenCareerFile, and both fail silently with
                        // false.
                        if (m_FifaDb == null)
                                return false;
                        if (m_LangDb == null)
                                return false;
                        // As with the career file, a tournament file from an earlier call stays
                        // set when this open finds nothing.
                        if (m_TournamentFileName != null)
                                if (File.Exists(m_TournamentFileName))
                                        m_TournamentFile = new CareerFile(m_TournamentFileName, m_FifaDb, m_LangDb);
                        return m_TournamentFile != null;
                }//OpenTournamentFile

                //**********************************************************
                public static bool OpenMyTeamsFile()
                {
                        // Same database checks as the other career-type opens.
                        if (m_FifaDb == null)
                                return false;
                        if (m_LangDb == null)
                                return false;
                        // A my-teams file from an earlier call stays set when this open finds
                        // nothing.
                        if (m_MyTeamsFileName != null)
                                if (File.Exists(m_MyTeamsFileName))
                                        m_MyTeamsFile = new CareerFile(m_MyTeamsFileName, m_FifaDb, m_LangDb);
                        return m_MyTeamsFile != null;
                }//OpenMyTeamsFile
        #endregion

            #region SAVE FILES METHODS
                //*********************************************************
                public static void SaveFifaDb()
                {
                        // A .bak copy of the current file is made before each save, so one earlier
                        // version is kept. The copy overwrites any older backup.
                        if (m_UserOptions.m_SaveDatabase && m_FifaDb != null)
                        {
                                // File.Copy with overwrite set replaces an older .bak. It throws
                                // if no file exists at m_FifaDbFileName any more.
                                File.Copy(m_FifaDbFileName, m_FifaDbFileName + ".bak", true);
                                // The database is then written over the original path.
                                m_FifaDb.Save(m_FifaDbFileName);
                        }
                        else
                                m_UserMessages.ShowMessage(5037);
                }

                //********************************************************
                public static void SaveCareer()
                {
                        // With no career file open, nothing happens and no message is shown.
                        if (m_CareerFile != null)
                        {
                                // The career file has no save option check, unlike the database
                                // and the GUI. It is saved whenever one is open.
                                File.Copy(m_CareerFileName, m_CareerFileName + ".bak", true);
                                // The file is written to the current CareerFileName, which may
                                // differ from the path it was opened from if the setter was used
                                // since.
                                m_CareerFile.Save(m_CareerFileName);
                        }
                }

                //**********************************************************
                public static void SaveLangDb()
                {
                        // Needs the same database-save option as SaveFifaDb, and shows the same
                        // message 5037 when refused or when no language database is open.
                        if (m_UserOptions.m_SaveDatabase && m_LangDb != null)
                        {
                                // The .bak copy is made from the file on disk before the in-memory
                                // strings are merged and saved.
                                File.Copy(m_LangDbFileName, m_LangDbFileName + ".bak", true);
                                // The in-memory language strings must be written into the lang
                                // table before the database file is saved, or edits would be lost.
                                m_Language.Save(m_LangDb.Table[TI.lang]);
                                m_LangDb.Save(m_LangDbFileName);
                        }
                        else
                                m_UserMessages.ShowMessage(5037);
                }

                //********************************************************
                public static void SaveGui()
                {
                        // Archives are rewritten only if their dirty flag was set by an import or
                        // delete. All flags are cleared afterwards, even for archives that are not
                        // open.
                        if (m_UserOptions.m_SaveGui)
                        {
                                // Each archive is written only if it is open and flagged; an
                                // archive that failed to open is skipped even when its flag is
                                // set.
                                if (m_AssetCmnBigFile != null)
                                        if (m_NeedToSaveAssetCmn)
                                                m_AssetCmnBigFile.Save();
                                if (m_AssetsBigFile != null)
                                        if (m_NeedToSaveAssets)
                                                m_AssetsBigFile.Save();
                                if (m_GuiBigFile != null)
                                        if (m_NeedToSaveGui)
                                                m_GuiBigFile.Save();
                                // The flags are cleared only when GUI saving is allowed. When the
                                // option is off they stay set, so a later SaveGui with the option
                                // on still writes those archives.
                                m_NeedToSaveAssets = false;
                                m_NeedToSaveAssetCmn = false;
                                m_NeedToSaveGui = false;
                        }
                        else
                                m_UserMessages.ShowMessage(5036);
                }
        #endregion

            #region ZDATA METHODS
                //******************************************************************
                public static Bitmap GetBmpFromZdata(string fshFileName, int imageIndex)
                {
                        // Every zdata read needs the FAT archive open, even when the file would be
                        // found as a loose file under data.
                        if (m_FatFile == null)
                                return null;

                        // Stays null if the fsh cannot be found, and null is then returned after
                        // the message.
                        Bitmap bitmap = null;
                        Fsh fsh = null;

                        // A loose file under the data folder takes precedence over the archived
                        // copy with the same name.
                        string fullPath = m_DataDir + "\\" + fshFileName;
                        // A relative name with folders, such as a\b.fsh, is looked for at
                        // data\a\b.fsh.
                        if (File.Exists(fullPath))
                                fsh = new Fsh(fullPath);
                        else
                        {
                                // The archived lookup uses the same relative name as the loose
                                // lookup.
                                FifaFile fifaFile = m_FatFile.GetArchivedFile(fshFileName);
                                if (fifaFile != null)
                                {
                                        // Archived files are decompressed in place before the fsh
                                        // is parsed.
                                        if (fifaFile.IsCompressed)
                                                fifaFile.Decompress();
                                        // The reader is released right after the Fsh is built, so
                                        // the Fsh has read everything it needs by then.
                                        BinaryReader reader = fifaFile.GetReader();
                                        fsh = new Fsh(reader);
                                        fifaFile.ReleaseReader(reader);
                                }
                        }
                        // Reached when the name is found neither as a loose file nor in the
                        // archive. Message 1016 names the file.
                        if (fsh == null)
                        {
                                m_UserMessages.ShowMessage(1016, fshFileName, true);
                                return null;
                        }

                        // GetBitmap picks one image of the parsed fsh by index.
                        bitmap = fsh.GetBitmap(imageIndex);

                        return bitmap;
                }//GetBmpFromZdata

                //******************************************************************
                public static Bitmap[] GetBmpsFromZdata(string fshFileName)
                {
                        // Same lookup as GetBmpFromZdata: the FAT must be open, a loose file is
                        // used first, and an archived copy is decompressed before parsing.
                        if (m_FatFile == null)
                                return null;

                        Fsh fsh = null;

                        string fullPath = m_DataDir + "\\" + fshFileName;
                        if (File.Exists(fullPath))
                                fsh = new Fsh(fullPath);
                        else
                        {
                                FifaFile fifaFile = m_FatFile.GetArchivedFile(fshFileName);
                                if (fifaFile != null)
                                {
                                        if (fifaFile.IsCompressed)
                                                fifaFile.Decompress();
                                        BinaryReader reader = fifaFile.GetReader();
                                        fsh = new Fsh(reader);
                                        fifaFile.ReleaseReader(reader);
                                }
                        }
                        if (fsh == null)
                        {
                                m_UserMessages.ShowMessage(1016, fshFileName, true);
                                return null;
                        }

                        // Returns the bitmaps of all images in the fsh.
                        return fsh.GetBitmaps();
                }//GetBmpsFromZdata

                //******************************************************************
                public static Fsh GetFshFromZdata(string fshFileName)
                {
                        // Same lookup again, returning the parsed Fsh itself for callers that work
                        // on it directly rather than on bitmaps.
                        if (m_FatFile == null)
                                return null;

                        Fsh fsh = null;

                        string fullPath = m_DataDir + "\\" + fshFileName;
                        if (File.Exists(fullPath))
                                fsh = new Fsh(fullPath);
                        else
                        {
                                FifaFile fifaFile = m_FatFile.GetArchivedFile(fshFileName);
                                if (fifaFile != null)
                                {
                                        if (fifaFile.IsCompressed)
                                                fifaFile.Decompress();
                                        BinaryReader reader = fifaFile.GetReader();
                                        fsh = new Fsh(reader);
                                        fifaFile.ReleaseReader(reader);
                                }
                        }
                        if (fsh == null)
                        {
                                m_UserMessages.ShowMessage(1016, fshFileName, true);
                                return null;
                        }

                        // The caller gets the parsed object; nothing in the archive or on disk is
                        // changed.
                        return fsh;
                }//GetFshFromZdata

                //******************************************************************
                public static FifaFile GetFileFromZdata(string fileName)
                {
                        // The FAT must be open even when a loose copy would be found.
                        if (m_FatFile == null)
                                return null;

                        string fullPath = m_DataDir + "\\" + fileName;
                        if (File.Exists(fullPath))
                        {
                                // A loose file is wrapped in a new FifaFile; no decompression is
                                // done here for either source.
                                return new FifaFile(fullPath, false);
                        }

                        // No message is shown, so the caller must handle whatever the archive
                        // lookup returns for a missing name.
                        return m_FatFile.GetArchivedFile(fileName);
                }//GetFileFromZdata

                //******************************************************************
                public static bool ExportFileFromZdata(string fileName, string path)
                {
                        // Loose files are copied directly. Only archived files go through the FAT
                        // export, and only that path shows an error message.
                        if (m_FatFile == null || fileName == null)
                                return false;

                        // The loose lookup and the export target both keep the relative name.
                        string fullPath = m_DataDir + "\\" + fileName;
                        // Example: path C:\out and name a.fsh give C:\out\a.fsh.
                        string exportPath = path + "\\" + fileName;
                        if (File.Exists(fullPath))
                        {
                                // A name with folder parts needs those folders to exist under
                                // path, since File.Copy does not create them.
                                File.Copy(fullPath, exportPath, true);
                                return true;
                        }
                        // For archived files the FAT export is given the target folder, not the
                        // full target path.
                        bool result = m_FatFile.ExportFile(fileName, path);
                        if (!result)
                                m_UserMessages.ShowMessage(5053, " " + fileName, true);
                        return result;
                }//ExportFileFromZdata

                //*****************************************************************
                public static bool AskAndExportFromZdata(string fileName)
                {
                        // Checking before the dialog means no folder is asked for when no archive
                        // is open.
                        if (m_FatFile == null)
                        {
                                m_UserMessages.ShowMessage(10002);
                                return false;
                        }

                        FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                        // The dialog starts at the export folder; the chosen folder is not stored
                        // back into m_ExportFolder.
                        folderDialog.SelectedPath = m_ExportFolder;
                        folderDialog.Description = "Select the export folder";
                        folderDialog.ShowNewFolderButton = true;
                        // Any result but OK, including Cancel, ends the method with false.
                        if (folderDialog.ShowDialog() != DialogResult.OK)
                        {
                                folderDialog.Dispose();
                                return false;
                        }
                        string path = folderDialog.SelectedPath;
                        folderDialog.Dispose();

                        // ExportFileFromZdata repeats the FAT check and adds the null-name check.
                        return ExportFileFromZdata(fileName, path);
                }//AskAndExportFromZdata

                //*******************************************************
                public static bool ImportFshIntoZdataAs(Fsh fsh, string archivedFileName)
                {
                        // Zdata writes are refused with message 5035 when the user has not allowed
                        // them.
                        if (!m_UserOptions.m_SaveZdata)
                        {
                                m_UserMessages.ShowMessage(5035);
                                return false;
                        }
                        // The FAT must be open even in folder mode, although folder mode does not
                        // touch it.
                        if (m_FatFile == null)
                        {
                                m_UserMessages.ShowMessage(10002);
                                return false;
                        }
                        // The fsh is stamped with its archive name before saving. The temp copy
                        // keeps only the file part of the name.
                        fsh.Hash(archivedFileName);
                        // Example: archivedFileName data\ball\b1.fsh gives a temp file named
                        // b1.fsh directly under the temp folder.
                        string fshPath = m_TempFolder + "\\" + Path.GetFileName(archivedFileName);
                        fsh.Save(fshPath);
                        // In folder mode the file is copied under the data folder by file name
                        // only, and the FAT is left unchanged.
                        if (m_UserOptions.m_SaveZdataInFolder)
                        {
                                // Folder mode keeps only the file part, so a\b.fsh is copied to
                                // data\b.fsh and the temp copy stays in the temp folder.
                                string fshInZdataPath = m_DataDir + "\\" + Path.GetFileName(archivedFileName);
                                File.Copy(fshPath, fshInZdataPath, true);
                                return true;
                        }
                        // The temp file is imported under archivedFileName. The two true flags are
                        // the delete and compress arguments, in the same positions as in
                        // ImportFileIntoZdataAs, so the import is asked to delete the temp file
                        // and compress the entry.
                        return m_FatFile.ImportFileAs(fshPath, archivedFileName, true, true);
                }//ImportFshIntoZdataAs

                //******************************************************
                public static bool ImportBmpIntoZdata(string templateFshName, int id, Bitmap bitmap)
                {
                        // These checks are repeated in ImportBmpsIntoZdata; doing them here first
                        // means no array is built when the write would be refused.
                        if (!m_UserOptions.m_SaveZdata)
                        {
                                m_UserMessages.ShowMessage(5035);
                                return false;
                        }
                        if (m_FatFile == null)
                        {
                                m_UserMessages.ShowMessage(10002);
                                return false;
                        }
                        // A single bitmap is wrapped in a one-element array so that the
                        // multi-image path does the work.
                        Bitmap[] bitmaps = new Bitmap[1];
                        bitmaps[0] = bitmap;
                        return ImportBmpsIntoZdata(templateFshName, id, bitmaps);
                }//ImportBmpIntoZdata

                //******************************************************
                public static bool ImportBmpsIntoZdata(string templateFshName, int id, Bitmap[] bitmaps)
                {
                        // A null template returns false without any message.
                        if (templateFshName == null)
                                return false;
                        if (!m_UserOptions.m_SaveZdata)
                        {
                                m_UserMessages.ShowMessage(5035);
                                return false;
                        }
                        if (m_FatFile == null)
                        {
                                m_UserMessages.ShowMessage(10002);
                                return false;
                        }

                        // The new fsh is written into the Templates folder under the launch
                        // directory, with "#" in the template name replaced by the id.
                        string fshPath = CreateFshFromTemplate(templateFshName, id, bitmaps);
                        if (m_UserOptions.m_SaveZdataInFolder)
                        {
                                // In folder mode the file built from the template is copied under
                                // data by file name only and is left in the Templates folder.
                                string fshFileName = m_DataDir + "\\" + Path.GetFileName(fshPath);
                                File.Copy(fshPath, fshFileName, true);
                                return true;
                        }
                        bool deleteAfterImport = false;
                        // Files made from a "#" template are per-id temporaries, so the FAT import
                        // deletes them. Files made from a fixed name would be the template itself
                        // and are kept.
                        if (templateFshName.Contains("#"))
                                deleteAfterImport = true;
                        // Compression is requested for every import from a template, and a failed
                        // import is reported with message 10007.
                        bool result = m_FatFile.ImportFile(fshPath, deleteAfterImport, true);
                        if (!result)
                                m_UserMessages.ShowMessage(10007);
                        return result;
                }//ImportBmpsIntoZdata

                //********************************************************
                public static bool ImportFileIntoZdata(string fileName, bool delete, bool isToCompress)
                {
                        // A null name is reported with message 10010; there is nothing to delete
                        // in that case.
                        if (fileName == null)
                        {
                                m_UserMessages.ShowMessage(10010);
                                return false;
                        }
                        if (!m_UserOptions.m_SaveZdata)
                        {
                                m_UserMessages.ShowMessage(5035);
                                // When the delete flag is set, the source file is removed even
                                // when the import is refused, so callers passing true must not
                                // rely on it surviving a failure.
                                if (delete)
                                        File.Delete(fileName);
                                return false;
                        }
                        // The same delete-on-refusal rule applies when no archive is open.
                        if (m_FatFile == null)
                        {
                                m_UserMessages.ShowMessage(10002);
                                if (delete)
                                        File.Delete(fileName);
                                return false;
                        }
                        // A missing source is reported only after the option and FAT checks, and
                        // nothing is deleted in this case.
                        if (!File.Exists(fileName))
                        {
                                m_UserMessages.ShowMessage(10011);
                                return false;
                        }
                        if (m_UserOptions.m_SaveZdataInFolder)
                        {
                                // Folder mode copies by file name only. For example, C:\in\x.fsh
                                // goes to data\x.fsh, and the delete flag is then honoured here.
                                string newZdataFile = m_DataDir + "\\" + Path.GetFileName(fileName);
                                File.Copy(fileName, newZdataFile, true);
                                if (delete)
                                        File.Delete(fileName);
                                return true;
                        }
                        // In archive mode, deleting the source and compressing the entry are left
                        // to the FAT import.
                        return m_FatFile.ImportFile(fileName, delete, isToCompress);
                }//ImportFileIntoZdata

                //***************************************************************
                public static bool ImportFileIntoZdataAs(string fileName, string archivedName, bool delete, bool isToCompress)
                {
                        // No option or null checks are made here, unlike ImportFileIntoZdata.
                        // m_FatFile must be open.
                        return m_FatFile.ImportFileAs(fileName, archivedName, delete, isToCompress);
                }//ImportFileIntoZdataAs

                //****************************************************************
                public static bool DeleteFromZdata(string fileName)
                {
                        // The null name is checked first, so it is reported even when zdata writes
                        // are off.
                        if (fileName == null)
                        {
                                m_UserMessages.ShowMessage(10010);
                                return false;
                        }
                        // Deleting counts as a zdata write, so it needs the same save option as
                        // the imports.
                        if (!m_UserOptions.m_SaveZdata)
                        {
                                m_UserMessages.ShowMessage(5035);
                                return false;
                        }
                        if (m_FatFile == null)
                        {
                                m_UserMessages.ShowMessage(10002);
                                return false;
                        }
                        // A loose copy under data is deleted in preference to the archived one.
                        // The archived file remains and becomes visible again.
                        string fullPath = m_DataDir + "\\" + fileName;
                        if (File.Exists(fullPath))
                        {
                                File.Delete(fullPath);
                                return true;
                        }
                        // With no loose copy, the entry is removed from the FAT archive, and the
                        // result is that call's result.
                        return m_FatFile.DeleteFile(fileName);
                }//DeleteFromZdata

                //***************************************************************
                public static bool CloneIntoZdata(string srcFileName, string destFileName)
                {
                        // Works in the temp folder set by Initialize. The path keeps a trailing
                        // backslash so that names can be appended directly.
                        string path = m_TempFolder + "\\";
                        // Cloning exports to the temp folder, renames the file to the new name,
                        // then imports it with delete set. The final Delete removes the file only
                        // if it still exists, since Delete is a no-op on a missing file.
                        if (!ExportFileFromZdata(srcFileName, m_TempFolder))
                                return false;
                        // Example: ball_1.fsh cloned to ball_9.fsh exports temp\ball_1.fsh,
                        // renames it to temp\ball_9.fsh, and imports that file.
                        string srcPath = path + srcFileName;
                        // If the export left no file under this name, cloning stops with false.
                        if (!File.Exists(srcPath))
                                return false;
                        string destPath = path + destFileName;
                        // A file already there under the new name (a 3D preview's copy) is replaced.
                        File.Delete(destPath);
                        // File.Move throws when the target exists, which is why the delete above
                        // comes first.
                        File.Move(srcPath, destPath);
                        // The import runs with delete and compress set, so on refusal, and in
                        // folder mode, ImportFileIntoZdata removes the file itself.
                        if (!ImportFileIntoZdata(destPath, true, true))
                                return false;
                        File.Delete(destPath);
                        return true;
                }//CloneIntoZdata

                //*****************************************************************
                public static string CreateFshFromTemplate(string templateFshName, int id, Bitmap[] bitmaps)
                {
                        // Templates are read from the Templates folder under the launch directory,
                        // which is the current directory captured at Initialize.
                        string templateFullPath = m_LaunchDir + "\\Templates\\" + templateFshName;
                        // The template is parsed from disk; template names are relative to the
                        // Templates folder.
                        Fsh fsh = new Fsh(templateFullPath);
                        if (fsh == null)
                        {
                                m_UserMessages.ShowMessage(5025);
                                return null;
                        }
                        // ReplaceBitmaps puts the given bitmaps into the template's images before
                        // the result is stamped and saved.
                        fsh.ReplaceBitmaps(bitmaps);
                        // The fsh is stamped with the template name with "#" replaced by the id,
                        // and saved next to the template. The returned path is what the import
                        // uses.
                        string resultFshName = templateFshName.Replace("#", id.ToString());
                        // Example: template ball_#.fsh and id 12 give the name ball_12.fsh and the
                        // path Templates\ball_12.fsh. A name without "#" yields the template path
                        // itself, so the template is overwritten.
                        string resultFullPath = templateFullPath.Replace("#", id.ToString());
                        fsh.Hash(resultFshName);
                        fsh.Save(resultFullPath);
                        // The path is returned for the caller to import; the file stays where it
                        // was saved.
                        return resultFullPath;
                }//CreateFshFromTemplate

                //*****************************************************************
                public static string CreateFshFromTemplate(string templateFshName, int id, Bitmap bitmap)
                {
                        // Wraps one bitmap so that the array overload does the work.
                        Bitmap[] bitmaps = new Bitmap[1];
                        bitmaps[0] = bitmap;
                        return CreateFshFromTemplate(templateFshName, id, bitmaps);
                }//CreateFshFromTemplate
        #endregion

            #region GUI METHODS
                //***************************************************************
                public static string CreateBigFromTemplate(string templateBigName, int id, Bitmap bitmap)
                {
                        // Unlike the fsh template, a missing .big template is checked and reported
                        // with message 5026.
                        string templateBigPath = m_LaunchDir + "\\Templates\\" + templateBigName;
                        if (!File.Exists(templateBigPath))
                        {
                                m_UserMessages.ShowMessage(5026);
                                return null;
                        }

                        // A null format makes ToString give the plain decimal id, for example 42.
                        string idFormat = null;
                        // The id is zero-padded to 5 digits for templates starting with "j" and to
                        // 6 digits for those starting with "g_". For example, id 42 becomes 00042
                        // or 000042. Other templates use the plain id.
                        if (templateBigName.StartsWith("j"))
                                idFormat = "D5";
                        else if (templateBigName.StartsWith("g_"))
                                idFormat = "D6";
                        // The copy is made next to the template in the Templates folder, with "#"
                        // replaced by the id. If the name has no "#", the template file itself is
                        // overwritten in place.
                        string newName = templateBigPath.Replace("#", id.ToString(idFormat));

                        // The copy overwrites any earlier result of the same name and id.
                        File.Copy(templateBigPath, newName, true);

                        // The copy, not the template, is opened and edited.
                        FifaBigFile newBigFile = new FifaBigFile(newName);
                        if (newBigFile == null)
                        {
                                FifaEnvironment.UserMessages.ShowMessage(5027);
                                return null;
                        }

                        // Only the first .fsh in the template .big is replaced, and only its first
                        // image gets the bitmap.
                        FifaFile fshFile = newBigFile.GetArchivedFile("*.fsh");
                        if (fshFile == null)
                        {
                                FifaEnvironment.UserMessages.ShowMessage(5027);
                                return null;
                        }

                        // The fsh is decompressed for reading. The original compression state is
                        // remembered so the writer can restore it.
                        bool isCompressed = false;
                        // A compressed entry is decompressed in place so that the reader gets raw
                        // fsh data.
                        if (fshFile.IsCompressed)
                        {
                                fshFile.Decompress();
                                isCompressed = true;
                        }
                        // A missing reader is reported with message 5027, the same id used for
                        // every failure after the template is found.
                        BinaryReader reader = fshFile.GetReader();
                        if (reader == null)
                        {
                                FifaEnvironment.UserMessages.ShowMessage(5027);
                                return null;
                        }

                        // The reader is released straight after parsing, before the bitmap change.
                        Fsh fsh = new Fsh(reader);
                        fshFile.ReleaseReader(reader);
                        if (fsh == null)
                        {
                                FifaEnvironment.UserMessages.ShowMessage(5027);
                                return null;
                        }
                        // Only image 0 of the fsh receives the new bitmap; the other images are
                        // not touched here.
                        fsh.FshImages[0].ReplaceBitmap(bitmap);

                        // The writer is sized from the fsh after the bitmap change, and
                        // isCompressed asks for the entry to be stored in its original compressed
                        // form.
                        BinaryWriter writer = fshFile.GetWriter(fsh.FileSize, isCompressed);
                        if (writer == null)
                        {
                                FifaEnvironment.UserMessages.ShowMessage(5027);
                                return null;
                        }
                        // The fsh is written through the writer, which is then released to finish
                        // the entry.
                        fsh.Save(writer);
                        fshFile.ReleaseWriter(writer);
                        // Every file inside the new .big also gets "#" replaced by the same padded
                        // id, so inner names match the outer file name.
                        for (int i = 0; i < newBigFile.NFiles; i++)
                        {
                                FifaFile file = newBigFile.GetArchivedFile(i);
                                string newFileName = file.Name.Replace("#", id.ToString(idFormat));
                                file.Rename(newFileName);
                        }
                        // Saving writes the renamed entries and the new fsh into the copied .big
                        // at newName.
                        newBigFile.Save();

                        return newName;
                }//CreateBigFromTemplate

                //***************************************************************
                public static string CreateBigFromTemplate(string templateBigName, int id, Fsh fsh)
                {
                        // Same template lookup, id formatting and inner renaming as the bitmap
                        // overload; only the way the fsh is produced differs.
                        string templateBigPath = m_LaunchDir + "\\Templates\\" + templateBigName;
                        if (!File.Exists(templateBigPath))
                        {
                                m_UserMessages.ShowMessage(5026);
                                return null;
                        }
                        string idFormat = null;
                        if (templateBigName.StartsWith("j"))
                                idFormat = "D5";
                        else if (templateBigName.StartsWith("g_"))
                                idFormat = "D6";

                        // With g_#.big and id 42 this gives g_000042.big.
                        string newName = templateBigPath.Replace("#", id.ToString(idFormat));

                        // This overload skips the copy when the name has no "#", so the template
                        // .big is then edited and saved in place.
                        if (templateBigPath != newName)
                                File.Copy(templateBigPath, newName, true);

                        // The copy, or the template itself when the name has no "#", is opened for
                        // editing.
                        FifaBigFile newBigFile = new FifaBigFile(newName);
                        if (newBigFile == null)
                        {
                                FifaEnvironment.UserMessages.ShowMessage(5027);
                                return null;
                        }

                        FifaFile fshFile = newBigFile.GetArchivedFile("*.fsh");
                        if (fshFile == null)
                        {
                                FifaEnvironment.UserMessages.ShowMessage(5027);
                                return null;
                        }

                        // The incoming fsh is written directly, so the archived fsh is never
                        // decompressed. Only its compression flag is kept.
                        bool isCompressed = false;
                        if (fshFile.IsCompressed)
                                isCompressed = true;

                        // The writer is sized from the caller's fsh, which replaces the archived
                        // fsh as a whole.
                        BinaryWriter writer = fshFile.GetWriter(fsh.FileSize, isCompressed);
                        if (writer == null)
                        {
                                FifaEnvironment.UserMessages.ShowMessage(5027);
                                return null;
                        }
                        fsh.Save(writer);
                        fshFile.ReleaseWriter(writer);
                        // Inner names get the same padded id as the outer file name.
                        for (int i = 0; i < newBigFile.NFiles; i++)
                        {
                                FifaFile file = newBigFile.GetArchivedFile(i);
                                string newFileName = file.Name.Replace("#", id.ToString(idFormat));
                                file.Rename(newFileName);
                        }
                        // Changes are written to newName, which the import methods then use.
                        newBigFile.Save();

                        return newName;
                }//CreateBigFromTemplate

                //************************************************************
                protected static FifaBigFile GetBigFromGui(string bigFileName)
                {
                        // Stays null when the name is absent from an open archive.
                        FifaBigFile bigFile = null;
                        // A loose file under the root directory takes precedence over the same
                        // path inside the gui .big archives.
                        string looseFilePath = m_RootDir + "\\" + bigFileName;
                        if (File.Exists(looseFilePath))
                        {
                                bigFile = new FifaBigFile(looseFilePath);
                        }
                        else
                        {
                                FifaBigFile guiArchive;
                                // The archive is chosen by name: "assetCmn" must be tested before
                                // "assets", because "assetCmn" does not contain "assets" but later
                                // checks match substrings. Anything else goes to gui.big.
                                if (bigFileName.Contains("assetCmn"))
                                        guiArchive = m_AssetCmnBigFile;
                                else if (bigFileName.Contains("assets"))
                                        guiArchive = m_AssetsBigFile;
                                else
                                        guiArchive = m_GuiBigFile;
                                // A missing archive is reported with message 5058, while a name
                                // that is simply absent from an open archive returns null with no
                                // message.
                                if (guiArchive == null)
                                {
                                        m_UserMessages.ShowMessage(5058);
                                        return null;
                                }
                                FifaFile file = guiArchive.GetArchivedFile(bigFileName);
                                // The archived entry is itself a .big, and it is wrapped as its
                                // own FifaBigFile.
                                if (file != null)
                                        bigFile = new FifaBigFile(file);
                        }
                        return bigFile;
                }//GetBigFromGui

                //***************************************************************
                public static bool AskAndExportFromGui(string baseFileName) //like kit_tex_p11_dk_GF06L_01
                {
                        // The folder is asked for before the .big is looked up, so a missing file
                        // is reported only after the user has picked a folder.
                        FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                        folderDialog.SelectedPath = m_ExportFolder;
                        folderDialog.Description = "Select the export folder";
                        folderDialog.ShowNewFolderButton = true;
                        if (folderDialog.ShowDialog() != DialogResult.OK)
                        {
                                folderDialog.Dispose();
                                return false;
                        }
                        string path = folderDialog.SelectedPath;
                        folderDialog.Dispose();

                        // Example: kit_tex_p11_dk_GF06L_01 becomes kit_tex_p11_dk_GF06L_01.big,
                        // and the inner kit_tex_p11_dk_GF06L_01.fsh is exported.
                        string bigFileName = baseFileName + ".big";
                        // The inner fsh name is the base name with .fsh, taken from the .big file
                        // name without any folder part.
                        string fshFileName = Path.GetFileNameWithoutExtension(bigFileName) + ".fsh";
                        // Loose files under the root win over archived ones, as in every GUI
                        // lookup.
                        FifaBigFile bigFile = GetBigFromGui(bigFileName);
                        if (bigFile == null)
                        {
                                m_UserMessages.ShowMessage(10012);
                                return false;
                        }
                        // The export result is not used; true means only that the .big was found.
                        bigFile.ExportFile(fshFileName, path);
                        return true;
                }//AskAndExportFromGui

                //***************************************************************
                public static bool ExportFromGui(string baseFileName, string path) //like kit_tex_p11_dk_GF06L_01
                {
                        // Same naming as AskAndExportFromGui, with a caller-given folder and no
                        // dialog.
                        string bigFileName = baseFileName + ".big";
                        string fshFileName = Path.GetFileNameWithoutExtension(bigFileName) + ".fsh";
                        FifaBigFile bigFile = GetBigFromGui(bigFileName);
                        // No message of its own here; GetBigFromGui reports only a missing
                        // archive.
                        if (bigFile == null)
                                return false;
                        bigFile.ExportFile(fshFileName, path);
                        return true;
                }//ExportFromGui

                //***************************************************************
                public static Bitmap GetBmpFromGui(string pictureBigFileName)
                {
                        // Image 0 is used as the default picture.
                        return GetBmpFromGui(pictureBigFileName, 0);
                }//GetBmpFromGui

                //***************************************************************
                public static Bitmap GetBmpFromGui(string pictureBigFileName, int pictureIndex)
                {
                        Bitmap bitmap = null;
                        // Null from the lookup leaves the result null.
                        Fsh fsh = GetFshFromGui(pictureBigFileName);
                        // pictureIndex is not range-checked against the images in the fsh.
                        if (fsh != null)
                                bitmap = fsh.FshImages[pictureIndex].Bitmap;
                        return bitmap;
                }//GetBmpFromGui

                //***************************************************************
                public static Bitmap[] GetBmpsFromGui(string pictureBigFileName)
                {
                        Bitmap[] bitmaps = null;
                        Fsh fsh = GetFshFromGui(pictureBigFileName);
                        // Returns the bitmaps of all images, or null when the .big or its fsh is
                        // not found.
                        if (fsh != null)
                                bitmaps = fsh.GetBitmaps();
                        return bitmaps;
                }//GetBmpsFromGui

                //***************************************************************
                public static Fsh GetFshFromGui(string pictureBigFileName)
                {
                        // Null here means the .big was not found or its archive is not open.
                        FifaBigFile fifaBigFile = GetBigFromGui(pictureBigFileName);
                        if (fifaBigFile == null)
                                return null;
                        // The inner fsh is named after the .big without folder or extension, so
                        // data/gui/x/abc.big looks for abc.fsh.
                        string fshName = Path.GetFileNameWithoutExtension(pictureBigFileName) + ".fsh";
                        FifaFile fshFile = fifaBigFile.GetArchivedFile(fshName);
                        if (fshFile == null)
                        {
                                // A .big without the expected fsh is reported with message 5030.
                                m_UserMessages.ShowMessage(5030);
                                return null;
                        }

                        // The reader is released once the Fsh is built.
                        BinaryReader reader = fshFile.GetReader();
                        Fsh fsh = new Fsh(reader);
                        fshFile.ReleaseReader(reader);

                        return fsh;
                }//GetFshFromGui

                //******************************************************
                public static bool ImportBmpIntoGui(string templateName, int id, Bitmap bitmap, string importPath)
                {
                        // GUI writes need the GUI save option, and are refused with message 5036
                        // otherwise.
                        if (!m_UserOptions.m_SaveGui)
                        {
                                m_UserMessages.ShowMessage(5036);
                                return false;
                        }
                        string bigPath = null;
                        // Builds the new .big from templateName plus .big, with "#" replaced by
                        // the padded id.
                        bigPath = CreateBigFromTemplate(templateName + ".big", id, bitmap);
                        if (bigPath == null)
                                return false;
                        // The new .big either goes as a loose file under root/importPath, or it is
                        // imported into the matching open archive. In the second case the dirty
                        // flag is set so SaveGui writes that archive.
                        if (m_UserOptions.m_SaveGuiInFolder)
                        {
                                string bigFolder = m_RootDir + "\\" + importPath;
                                // importPath is joined with no separator, so it must end with a
                                // slash, as in "data/gui/assets/stadiums/".
                                string bigFileName = bigFolder + Path.GetFileName(bigPath);
                                if (!Directory.Exists(bigFolder))
                                        Directory.CreateDirectory(bigFolder);
                                File.Copy(bigPath, bigFileName, true);
                        }
                        else
                        {
                                FifaBigFile bigFile;
                                // The dirty flag is set as soon as the archive is chosen, before
                                // the null check below.
                                if (importPath.Contains("assetCmn"))
                                {
                                        bigFile = m_AssetCmnBigFile;
                                        m_NeedToSaveAssetCmn = true;
                                }
                                else if (importPath.Contains("assets"))
                                {
                                        bigFile = m_AssetsBigFile;
                                        m_NeedToSaveAssets = true;
                                }
                                else
                                {
                                        bigFile = m_GuiBigFile;
                                        m_NeedToSaveGui = true;
                                }

                                if (bigFile == null)
                                {
                                        m_UserMessages.ShowMessage(5058);
                                        return false;
                                }
                                // The entry name inside the archive is importPath plus the new
                                // file name, for example data/gui/assets/stadiums/ plus
                                // g_000042.big.
                                string bigName = importPath + Path.GetFileName(bigPath);
                                bigFile.ImportFileAs(bigPath, bigName, true);
                        }
                        // The temporary .big made from the template is always removed after
                        // import.
                        File.Delete(bigPath);
                        return true;
                }//ImportBmpIntoGui

                //******************************************************
                public static bool ImportFshIntoGui(string templateName, int id, Fsh fsh, string importPath)
                {
                        // The same GUI save option check as ImportBmpIntoGui.
                        if (!m_UserOptions.m_SaveGui)
                        {
                                m_UserMessages.ShowMessage(5036);
                                return false;
                        }
                        string bigPath = null;
                        bigPath = CreateBigFromTemplate(templateName + ".big", id, fsh);
                        if (bigPath == null)
                                return false;
                        // Folder mode and archive mode work as in ImportBmpIntoGui.
                        if (m_UserOptions.m_SaveGuiInFolder)
                        {
                                string bigFolder = m_RootDir + "\\" + importPath;
                                string bigFileName = bigFolder + Path.GetFileName(bigPath);
                                if (!Directory.Exists(bigFolder))
                                        Directory.CreateDirectory(bigFolder);
                                File.Copy(bigPath, bigFileName, true);
                        }
                        else
                        {
                                FifaBigFile bigFile;
                                // IndexOf >= 0 is the same substring test that ImportBmpIntoGui
                                // makes with Contains, and "assetCmn" is again tested before
                                // "assets".
                                if (importPath.IndexOf("assetCmn") >= 0)
                                {
                                        bigFile = m_AssetCmnBigFile;
                                        m_NeedToSaveAssetCmn = true;
                                }
                                else if (importPath.IndexOf("assets") >= 0)
                                {
                                        bigFile = m_AssetsBigFile;
                                        m_NeedToSaveAssets = true;
                                }
                                else
                                {
                                        bigFile = m_GuiBigFile;
                                        m_NeedToSaveGui = true;
                                }

                                if (bigFile == null)
                                {
                                        m_UserMessages.ShowMessage(5058);
                                        return false;
                                }
                                string bigName = importPath + Path.GetFileName(bigPath);
                                bigFile.ImportFileAs(bigPath, bigName, true);
                        }
                        // When the template name has no "#", bigPath is the template file itself,
                        // so it is kept.
                        if (templateName.Contains("#"))
                                File.Delete(bigPath);
                        return true;
                }//ImportFshIntoGui

                //********************************************************
                public static bool DeleteFileFromGui(string fileName)
                {
                        if (!m_UserOptions.m_SaveGui)
                        {
                                m_UserMessages.ShowMessage(5036);
                                return false;
                        }
                        // fileName is relative to the root, so a loose copy at that path is
                        // deleted first and the archive is left unchanged.
                        string fullPath = m_RootDir + "\\" + fileName;
                        if (File.Exists(fullPath))
                        {
                                File.Delete(fullPath);
                                return true;
                        }

                        // The dirty flag is set before the archive is checked for null, so it can
                        // be set even when nothing is deleted.
                        FifaBigFile bigFile;
                        if (fileName.Contains("assetCmn"))
                        {
                                m_NeedToSaveAssetCmn = true;
                                bigFile = m_AssetCmnBigFile;
                        }
                        else if (fileName.Contains("assets"))
                        {
                                m_NeedToSaveAssets = true;
                                bigFile = m_AssetsBigFile;
                        }
                        else
                        {
                                m_NeedToSaveGui = true;
                                bigFile = m_GuiBigFile;
                        }
                        if (bigFile == null)
                        {
                                m_UserMessages.ShowMessage(5058);
                                return false;
                        }
                        // The matching flag was set above, so the next SaveGui rewrites this
                        // archive.
                        bigFile.Delete(fileName);
                        return true;
                }//DeleteFileFromGui

                //***************************************************************
                public static bool CloneIntoGui(string srcFileName, string templateFileName, int newId, string importPath) //like kit_tex_p11_dk_GF06L_01
                {
                        // Uses the temp folder set by Initialize, with a trailing backslash for
                        // direct joins.
                        string path = m_TempFolder + "\\";
                        // The source fsh is exported from its .big into the temp folder.
                        if (!ExportFromGui(srcFileName, m_TempFolder))
                                return false;
                        // The exported fsh is named after the source base name, matching the name
                        // used by ExportFromGui.
                        string fshPath = path + Path.GetFileName(srcFileName) + ".fsh";
                        if (!File.Exists(fshPath))
                                return false;

                        // The exported fsh is parsed and handed to ImportFshIntoGui, which builds
                        // a new .big from templateFileName with newId.
                        Fsh fsh = new Fsh(fshPath);
                        if (fsh == null)
                                return false;
                        // The import result is not checked.
                        ImportFshIntoGui(templateFileName, newId, fsh, importPath);
                        // The temp fsh is removed whether or not the import worked.
                        File.Delete(fshPath);
                        return true;
                }//CloneIntoGui

        #endregion

            #region DIALOGS METHODS
                //*************************************************************
                public static bool AskAndSaveBitmap(Bitmap bitmap)
                {
                        // A null bitmap returns false before any dialog is shown.
                        if (bitmap == null)
                                return false;

                        // The save dialog starts in the export folder.
                        SaveFileDialog saveDialog = new SaveFileDialog();
                        saveDialog.Filter = "bmp files (*.bmp)|*.bmp|png files (*.png)|*.png";
                        saveDialog.InitialDirectory = m_ExportFolder;
                        // FilterIndex is 1-based, so 2 preselects PNG.
                        saveDialog.FilterIndex = 2;
                        saveDialog.Title = "Save picture as .bmp or .png";
                        if (saveDialog.ShowDialog() != DialogResult.OK)
                        {
                                saveDialog.Dispose();
                                return false;
                        }

                        // The format follows the extension of the chosen name, compared
                        // case-insensitively.
                        string extension = Path.GetExtension(saveDialog.FileName);
                        ImageFormat format;
                        if (extension.ToLower() == ".bmp")
                        {
                                format = ImageFormat.Bmp;
                                // Saving as BMP drops alpha. Any pixel with alpha below 192 is
                                // painted with the colour of the top-left pixel, so the background
                                // stays uniform. This changes the caller's bitmap in place.
                                Color color = bitmap.GetPixel(0, 0);
                                // Every pixel is visited; the order does not matter, because each
                                // pixel is tested and written on its own.
                                for (int x = bitmap.Width - 1; x >= 0; x--)
                                        for (int y = bitmap.Height - 1; y >= 0; y--)
                                                if (bitmap.GetPixel(x, y).A < 192)
                                                        bitmap.SetPixel(x, y, color);
                        }
                        else if (extension.ToLower() == ".png")
                                format = ImageFormat.Png;
                        else
                        {
                                m_UserMessages.ShowMessage(5034);
                                // An unknown extension returns without disposing the save dialog.
                                return false;
                        }
                        // The bitmap is written in the chosen format to the chosen path.
                        bitmap.Save(saveDialog.FileName, format);
                        saveDialog.Dispose();
                        return true;
                }//AskAndSaveBitmap

                //****************************************************
                public static string BrowseAndCheckModel()
                {
                        // Asks for confirmation first. Both No and Cancel stop the browse.
                        DialogResult answer = m_UserMessages.ShowMessage(12);
                        if (answer == DialogResult.No || answer == DialogResult.Cancel)
                                return null;

                        // The dialog accepts one existing .o file and starts in the export folder.
                        OpenFileDialog openDialog = new OpenFileDialog();
                        openDialog.CheckFileExists = true;
                        openDialog.Multiselect = false;
                        openDialog.InitialDirectory = m_ExportFolder;
                        openDialog.Filter = "3D model files (*.o)|*.o";
                        openDialog.FilterIndex = 1;
                        openDialog.Title = "Open 3D Model file";
                        if (openDialog.ShowDialog() != DialogResult.OK)
                        {
                                openDialog.Dispose();
                                return null;
                        }

                        // Only the path is returned; the model file is not opened or checked here.
                        string fileName = openDialog.FileName;
                        openDialog.Dispose();
                        return fileName;
                }//BrowseAndCheckModel

                //****************************************************
                /// <summary>
                /// this function asks about importing, find the file, check the size of the bitmap and returns it
                /// </summary>
                /// <param name="width">specific width (or 0)</param>
                /// <param name="height">specific height (or 0)</param>
                /// <param name="sizeMultiplier">0: no extra, 1: +50%, 2: *2</param>
                /// <param name="transparentMode">0: default, 1: top left corner</param>
                /// <returns></returns>
                public static Bitmap BrowseAndCheckBitmap(int width, int height, int sizeMultiplier, int transparentMode)
                {
                        // The same confirmation as the other browse methods; No and Cancel both
                        // return null.
                        DialogResult answer = m_UserMessages.ShowMessage(12);
                        if (answer == DialogResult.No || answer == DialogResult.Cancel)
                                return null;

                        OpenFileDialog openDialog = new OpenFileDialog();
                        openDialog.CheckFileExists = true;
                        openDialog.Multiselect = false;
                        openDialog.InitialDirectory = m_ExportFolder;
                        // RestoreDirectory makes the dialog put the process's current directory
                        // back after it closes.
                        openDialog.RestoreDirectory = true;
                        openDialog.Filter = "Image Files (*.bmp;*.png)|*.bmp;*.png";
                        openDialog.FilterIndex = 1;
                        openDialog.Title = "Open Image File";
                        if (openDialog.ShowDialog() != DialogResult.OK)
                        {
                                openDialog.Dispose();
                                return null;
                        }

                        string fileName = openDialog.FileName;
                        openDialog.Dispose();
                        // GDI+ keeps the source file locked while the returned Bitmap is alive.
                        Bitmap bitmap = new Bitmap(fileName);
                        if (bitmap == null)
                        {
                                m_UserMessages.ShowMessage(10006);
                                return null;
                        }
                        // The bitmap is accepted at the exact size, or at the size scaled by
                        // sizeMultiplier. For example, with 128x64 and multiplier 1, 192x96 is
                        // also accepted; with multiplier 2, 256x128 is accepted. Any other
                        // multiplier value allows only the exact size.
                        if (bitmap.Width != width || bitmap.Height != height)
                        {
                                switch (sizeMultiplier)
                                {
                                        case 1:
                                                // Integer division rounds down, so width 127 gives
                                                // 127 + 63 = 190.
                                                width += width / 2;
                                                height += height / 2;
                                                break;
                                        case 2:
                                                // Doubling: 128x64 becomes 256x128.
                                                width *= 2;
                                                height *= 2;
                                                break;
                                }
                                if (bitmap.Width != width || bitmap.Height != height)
                                {
                                        // A size that matches neither the exact nor the scaled
                                        // size is reported with message 5015.
                                        m_UserMessages.ShowMessage(5015);
                                        return null;
                                }
                        }
                        // Only BMP input gets a transparency key. Every pixel equal to the
                        // top-left pixel becomes fully transparent. PNG files keep their own alpha
                        // whatever transparentMode is.
                        if (transparentMode != 0)
                        {
                                // The extension is compared case-insensitively, so .BMP also
                                // counts.
                                string extension = Path.GetExtension(fileName);
                                if (extension.ToLower() == ".bmp")
                                {
                                        // The output is a new 32-bit ARGB bitmap, because the BMP
                                        // source may have no alpha channel to write into.
                                        Bitmap transpBitmap = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format32bppArgb);
                                        // Example: if the top-left pixel is pure magenta, every
                                        // exactly magenta pixel becomes transparent, while nearly
                                        // equal colours stay opaque.
                                        Color c0 = bitmap.GetPixel(0, 0);
                                        // Keyed pixels are written as fully transparent black.
                                        Color transpC = Color.FromArgb(0, 0, 0, 0);
                                        for (int x = 0; x < bitmap.Width; x++)
                                                for (int y = 0; y < bitmap.Height; y++)
                                                {
                                                        Color c = bitmap.GetPixel(x, y);
                                                        if (c == c0)
                                                                transpBitmap.SetPixel(x, y, transpC);
                                                        else
                                                                transpBitmap.SetPixel(x, y, c);
                                                }
                                        // The 32-bit copy is returned in place of the loaded
                                        // bitmap.
                                        return transpBitmap;
                                }
                        }
                        return bitmap;
                }//BrowseAndCheckBitmap

                //*************************************************************
                public static string BrowseFshFileName()
                {
                        // Returns only the chosen path; BrowseFsh also parses the file.
                        DialogResult answer = m_UserMessages.ShowMessage(12);
                        if (answer == DialogResult.No || answer == DialogResult.Cancel)
                                return null;

                        // The dialog accepts one existing .fsh file and starts in the export
                        // folder.
                        OpenFileDialog openDialog = new OpenFileDialog();
                        openDialog.CheckFileExists = true;
                        openDialog.Multiselect = false;
                        openDialog.InitialDirectory = m_ExportFolder;
                        openDialog.Filter = "fsh files (*.fsh)|*.fsh";
                        openDialog.FilterIndex = 1;
                        openDialog.Title = "Open fsh file";
                        if (openDialog.ShowDialog() != DialogResult.OK)
                        {
                                openDialog.Dispose();
                                return null;
                        }

                        string fileName = openDialog.FileName;
                        openDialog.Dispose();

                        return fileName;
                }//BrowseFshFileName

                //*************************************************************
                public static Fsh BrowseFsh()
                {
                        DialogResult answer = m_UserMessages.ShowMessage(12);
                        if (answer == DialogResult.No || answer == DialogResult.Cancel)
                                return null;

                        OpenFileDialog openDialog = new OpenFileDialog();
                        openDialog.CheckFileExists = true;
                        openDialog.Multiselect = false;
                        openDialog.InitialDirectory = m_ExportFolder;
                        openDialog.Filter = "fsh files (*.fsh)|*.fsh";
                        openDialog.FilterIndex = 1;
                        openDialog.Title = "Open fsh file";
                        if (openDialog.ShowDialog() != DialogResult.OK)
                        {
                                openDialog.Dispose();
                                return null;
                        }

                        string fileName = openDialog.FileName;
                        openDialog.Dispose();
                        // The chosen file is parsed as soon as the dialog closes.
                        Fsh fsh = new Fsh(fileName);
                        if (fsh == null)
                                m_UserMessages.ShowMessage(5032);
                        return fsh;
                }//BrowseFsh
        #endregion

                //*********************************************************
                public static bool IsCepDatabase(int version)
                {
                        // Splits a six-digit version into five leading digits and a trailing check
                        // digit. The first digit must be 3, and the other five digits, folded once
                        // to a single digit, must equal the check digit. Example: 312345 gives
                        // digits 3,1,2,3,4 with check 5; the sum is 13, folded to 1+3 = 4, which
                        // is not 5, so the result is false. Version 312344 gives true.
                        int n1, n2, n3, n4, n5, csum;
                        // tmp loses each leading digit in turn, leaving the check digit at the
                        // end.
                        int tmp = version;
                        n1 = tmp / 100000;
                        tmp -= n1 * 100000;
                        n2 = tmp / 10000;
                        tmp -= n2 * 10000;
                        n3 = tmp / 1000;
                        tmp -= n3 * 1000;
                        n4 = tmp / 100;
                        tmp -= n4 * 100;
                        n5 = tmp / 10;
                        tmp -= n5 * 10;
                        csum = tmp;
                        // Numbers that are not six digits fail here: 3123456 gives 31 as its first
                        // digit, and 31234 gives 0.
                        if (n1 != 3)
                                return false;
                        int sum = n1 + n2 + n3 + n4 + n5;
                        // Only one fold is done. Five digits sum to at most 45, and folding 45
                        // gives 4+5 = 9, so one fold always leaves a single digit.
                        if (sum > 9)
                        {
                                n1 = sum / 10;
                                // Example: a sum of 13 becomes 13 - 10 + 1 = 4.
                                sum = sum - n1 * 10 + n1;
                        }

                        return sum == csum;
                }//IsCepDatabase

                //*********************************************************
                public static void LoadLists(EFifaObjects fifaObjects)
                {
                        // Each list is built only when its flag is set. Each link step runs
                        // whenever both lists exist, even if one was loaded by an earlier call. So
                        // the order here matters: a list must be built before any link step that
                        // uses it.
                        if (m_FatFile != null)
                        {
                                // Asset lists need the FAT archive to locate textures, but they
                                // are also given m_FifaDb, which is not checked in this block.
                                if ((fifaObjects & EFifaObjects.FifaBall) != 0)
                                        s_BallList = new BallList(m_FifaDb, m_FatFile);
                                // Each asset list is rebuilt only when its own flag is set,
                                // replacing any earlier object.
                                if ((fifaObjects & EFifaObjects.FifaAdboard) != 0)
                                        s_AdboardList = new AdboardList(m_FifaDb, m_FatFile);
                                if ((fifaObjects & EFifaObjects.FifaJerseyFont) != 0)
                                        s_JerseyFontList = new JerseyFontList(m_FifaDb, m_FatFile);
                                if ((fifaObjects & EFifaObjects.FifaShortsFont) != 0)
                                        s_ShortsFontList = new ShortsFontList(m_FifaDb, m_FatFile);
                                if ((fifaObjects & EFifaObjects.FifaShoes) != 0)
                                        s_ShoesList = new ShoesList(m_FifaDb, m_FatFile);
                                if ((fifaObjects & EFifaObjects.FifaGrass) != 0)
                                        s_GrassList = new GrassList(m_FifaDb, m_FatFile);
                                if ((fifaObjects & EFifaObjects.FifaNet) != 0)
                                        s_NetList = new NetList(m_FifaDb, m_FatFile);
                        }//if fatfile
                        // Everything below reads the main database and is skipped entirely when it
                        // is not open.
                        if (m_FifaDb != null)
                        {
                                // Colors need only the database and take part in no link step
                                // here.
                                if ((fifaObjects & EFifaObjects.FifaColor) != 0)
                                        s_ColorList = new ColorList(m_FifaDb);
                                if ((fifaObjects & EFifaObjects.FifaRole) != 0)
                                        s_RoleList = new RoleList(m_FifaDb);
                                // Formations are linked to roles right after both may exist,
                                // whether roles came from this call or an earlier one.
                                if ((fifaObjects & EFifaObjects.FifaFormation) != 0)
                                        s_FormationList = new FormationList(m_FifaDb);
                                // Roles must exist before formations are linked. RoleList is built
                                // above for that reason.
                                if (s_FormationList != null && s_RoleList != null)
                                        s_FormationList.LinkRoles(s_RoleList);
                                // Countries are built before the referee, league, team and
                                // tournament country links below.
                                if ((fifaObjects & EFifaObjects.FifaCountry) != 0)
                                        s_CountryList = new CountryList(m_FifaDb);
                                // Kits are built before the referee and team kit links.
                                if ((fifaObjects & EFifaObjects.FifaKit) != 0)
                                        s_KitList = new KitList(m_FifaDb);
                                if ((fifaObjects & EFifaObjects.FifaReward) != 0)
                                        s_RewardList = new RewardList(m_FifaDb);
                                if ((fifaObjects & EFifaObjects.FifaReferee) != 0)
                                        s_RefereeList = new RefereeList(m_FifaDb);
                                // Referee kits are linked through a static method, so the result
                                // is shared, not kept on the s_RefereeList instance.
                                if (s_RefereeList != null && s_KitList != null)
                                        RefereeList.LinkRefereeKits(s_KitList);
                                // Referees are linked to countries whenever both lists exist.
                                if (s_RefereeList != null && s_CountryList != null)
                                        s_RefereeList.LinkCountry(s_CountryList);
                                // Leagues are built here, but they are filled from leagueteamlinks
                                // only once teams exist.
                                if ((fifaObjects & EFifaObjects.FifaLeague) != 0)
                                        s_LeagueList = new LeagueList(m_FifaDb);
                                // A new team list always comes with a fresh, empty free-agent
                                // list. Each team's opponent is then resolved inside the same
                                // list.
                                if ((fifaObjects & EFifaObjects.FifaTeam) != 0)
                                {
                                        s_TeamList = new TeamList(m_FifaDb);
                                        s_FreeAgentList = new FreeAgentList();
                                        s_TeamList.LinkOpponent(s_TeamList);
                                }
                                // Kits are linked before players and countries, so later team
                                // links can rely on the team's kits being set.
                                if (s_KitList != null && s_TeamList != null)
                                        s_TeamList.LinkKits(s_KitList);
                                // League membership is rebuilt from the leagueteamlinks table only
                                // when teams are loaded too, because the links refer to teams.
                                if (s_LeagueList != null && s_TeamList != null)
                                        s_LeagueList.FillFromLeagueTeamLinks(m_FifaDb.Table[TI.leagueteamlinks]);
                                // The league country link does not depend on teams, so loading
                                // leagues and countries alone still links them.
                                if (s_LeagueList != null && s_CountryList != null)
                                        s_LeagueList.LinkCountry(s_CountryList);
                                if ((fifaObjects & EFifaObjects.FifaPlayer) != 0)
                                {
                                        // Players are read from the database and linked to shoes
                                        // straight away.
                                        s_PlayerList = new PlayerList(m_FifaDb);
                                        // Shoes are linked only if the shoes list was built in the
                                        // FAT block above. Without an archive, players keep no
                                        // shoe links.
                                        if (s_ShoesList != null)
                                                s_PlayerList.LinkShoes(s_ShoesList);
                                }
                                // This block runs whenever both lists exist, so loading only
                                // players still relinks an existing team list.
                                if (s_TeamList != null && s_PlayerList != null)
                                {
                                        // Team-player links must be filled from the database
                                        // before LinkPlayer resolves them to player objects.
                                        s_TeamList.FillFromTeamplayerlinks(m_FifaDb);
                                        s_TeamList.LinkPlayer(s_PlayerList);
                                }
                                if (s_TeamList != null && s_CountryList != null)
                                {
                                        // International ids and team countries are filled from the
                                        // database before LinkCountry runs, the same
                                        // fill-then-link order as the player links above.
                                        s_TeamList.FillFromInternationalIds(m_FifaDb);
                                        s_TeamList.FillFromTeamCountry(m_FifaDb);
                                        s_TeamList.LinkCountry(s_CountryList);
                                }
                                // Ball and adboard links run only if those lists were built in the
                                // FAT block, so without an open archive the teams get none.
                                if (s_TeamList != null && s_BallList != null)
                                        s_TeamList.LinkBall(s_BallList);
                                if (s_TeamList != null && s_AdboardList != null)
                                        s_TeamList.LinkAdboards(s_AdboardList);
                                // Teams are linked to formations, which were linked to roles
                                // earlier in this method.
                                if (s_TeamList != null && s_FormationList != null)
                                        s_TeamList.LinkFormation(s_FormationList);
                                // Stadiums are built after all other team links, just before the
                                // team-stadium pair.
                                if ((fifaObjects & EFifaObjects.FifaStadium) != 0)
                                        s_StadiumList = new StadiumList(m_FifaDb);
                                // Stadiums and teams reference each other, so the two link steps
                                // run as a pair.
                                if (s_TeamList != null && s_StadiumList != null)
                                {
                                        s_TeamList.LinkStadiums(s_StadiumList);
                                        s_StadiumList.LinkTeam(s_TeamList);
                                }
                                // Sponsors are built but linked to nothing in this method.
                                if ((fifaObjects & EFifaObjects.FifaSponsor) != 0)
                                        s_SponsorList = new SponsorList(m_FifaDb);
                                // Tournaments are built after leagues, countries and stadiums.
                                if ((fifaObjects & EFifaObjects.FifaTournament) != 0)
                                        s_TournamentList = new TournamentList(m_FifaDb);
                                // Tournament links need leagues, countries and stadiums already
                                // built. That is why tournaments are created last.
                                if (s_TournamentList != null && s_LeagueList != null)
                                        s_TournamentList.LinkLeague(s_LeagueList);
                                if (s_TournamentList != null && s_CountryList != null)
                                        s_TournamentList.LinkCountry(s_CountryList);
                                if (s_TournamentList != null && s_StadiumList != null)
                                        s_TournamentList.LinkStadium(s_StadiumList);
                        }//if FifaDb
                }//LoadLists

                //*********************************************************
                public static void LoadLists()
                {
                        // Loads every list type. FifaFixtures and FifaManager are not set here,
                        // because those lists exist only in career data.
                        EFifaObjects fifaObjects = EFifaObjects.FifaAdboard;
                        fifaObjects |= EFifaObjects.FifaBall;
                        fifaObjects |= EFifaObjects.FifaColor;
                        fifaObjects |= EFifaObjects.FifaCountry;
                        fifaObjects |= EFifaObjects.FifaFormation;
                        fifaObjects |= EFifaObjects.FifaGrass;
                        fifaObjects |= EFifaObjects.FifaJerseyFont;
                        fifaObjects |= EFifaObjects.FifaKit;
                        fifaObjects |= EFifaObjects.FifaLeague;
                        fifaObjects |= EFifaObjects.FifaNet;
                        fifaObjects |= EFifaObjects.FifaPlayer;
                        fifaObjects |= EFifaObjects.FifaReferee;
                        fifaObjects |= EFifaObjects.FifaRole;
                        fifaObjects |= EFifaObjects.FifaShoes;
                        fifaObjects |= EFifaObjects.FifaShortsFont;
                        fifaObjects |= EFifaObjects.FifaSponsor;
                        fifaObjects |= EFifaObjects.FifaStadium;
                        fifaObjects |= EFifaObjects.FifaTeam;
                        fifaObjects |= EFifaObjects.FifaTournament;
                        fifaObjects |= EFifaObjects.FifaReward;
                        // With all these flags set, every database list is rebuilt, replacing the
                        // objects from any earlier load.
                        LoadLists(fifaObjects);
                }//LoadLists

                //********************************************************
                public static void SaveLists()
                {
                        // Saves in dependency order: roles before formations, and kits, countries
                        // and leagues before teams and players. Asset lists (balls, shoes and
                        // similar) and colors are never written here.
                        if (s_RoleList != null)
                                s_RoleList.Save(m_FifaDb);
                        // m_FifaDb is not checked here; it must be open, and SaveFifaDb must
                        // follow to put the changes on disk.
                        if (s_FormationList != null)
                                s_FormationList.Save(m_FifaDb);
                        if (s_CountryList != null)
                                s_CountryList.Save(m_FifaDb);
                        if (s_KitList != null)
                                s_KitList.Save(m_FifaDb);
                        if (s_RewardList != null)
                                s_RewardList.Save(m_FifaDb);
                        if (s_RefereeList != null)
                                s_RefereeList.Save(m_FifaDb);
                        if (s_LeagueList != null)
                                s_LeagueList.Save(m_FifaDb);
                        // Teams are saved after kits, countries and leagues, and before players.
                        if (s_TeamList != null)
                                s_TeamList.Save(m_FifaDb);
                        if (s_PlayerList != null)
                                s_PlayerList.Save(m_FifaDb);
                        if (s_StadiumList != null)
                                s_StadiumList.Save(m_FifaDb);
                        // Sponsors and tournaments are written last.
                        if (s_SponsorList != null)
                                s_SponsorList.Save(m_FifaDb);
                        if (s_TournamentList != null)
                                s_TournamentList.Save(m_FifaDb);
                }//SaveLists

                //******************************************************
                public static void SaveLists(EFifaObjects fifaObjects)
                {
                        // Same order as SaveLists(); each list is written only if it is loaded and
                        // its flag is set.
                        if (s_RoleList != null && ((fifaObjects & EFifaObjects.FifaRole) != 0))
                                s_RoleList.Save(m_FifaDb);
                        // An edited list whose flag is not set is not written.
                        if (s_FormationList != null && ((fifaObjects & EFifaObjects.FifaFormation) != 0))
                                s_FormationList.Save(m_FifaDb);
                        if (s_CountryList != null && ((fifaObjects & EFifaObjects.FifaCountry) != 0))
                                s_CountryList.Save(m_FifaDb);
                        if (s_KitList != null && ((fifaObjects & EFifaObjects.FifaKit) != 0))
                                s_KitList.Save(m_FifaDb);
                        if (s_RewardList != null && ((fifaObjects & EFifaObjects.FifaReward) != 0))
                                s_RewardList.Save(m_FifaDb);
                        if (s_RefereeList != null && ((fifaObjects & EFifaObjects.FifaReferee) != 0))
                                s_RefereeList.Save(m_FifaDb);
                        if (s_LeagueList != null && ((fifaObjects & EFifaObjects.FifaLeague) != 0))
                                s_LeagueList.Save(m_FifaDb);
                        if (s_TeamList != null && ((fifaObjects & EFifaObjects.FifaTeam) != 0))
                                s_TeamList.Save(m_FifaDb);
                        if (s_PlayerList != null && ((fifaObjects & EFifaObjects.FifaPlayer) != 0))
                                s_PlayerList.Save(m_FifaDb);
                        if (s_StadiumList != null && ((fifaObjects & EFifaObjects.FifaStadium) != 0))
                                s_StadiumList.Save(m_FifaDb);
                        if (s_SponsorList != null && ((fifaObjects & EFifaObjects.FifaSponsor) != 0))
                                s_SponsorList.Save(m_FifaDb);
                        if (s_TournamentList != null && ((fifaObjects & EFifaObjects.FifaTournament) != 0))
                                s_TournamentList.Save(m_FifaDb);
                }//SaveLists

                //********************************************************
                public static void SaveCareerLists()
                {
                        // Career data is split between the database and the career file. Leagues,
                        // teams, players and formations are written to both, and tournaments,
                        // managers, fixtures and standings go to the career file only.
                        if (s_RoleList != null)
                                s_RoleList.Save(m_FifaDb);
                        // The career formation list is saved through its own field with both
                        // targets.
                        if (s_CareerFormationList != null)
                                s_CareerFormationList.Save(m_FifaDb, m_CareerFile);
                        // Countries, kits, referees, stadiums and sponsors go to the database
                        // only, as in SaveLists.
                        if (s_CountryList != null)
                                s_CountryList.Save(m_FifaDb);
                        if (s_KitList != null)
                                s_KitList.Save(m_FifaDb);
                        if (s_RefereeList != null)
                                s_RefereeList.Save(m_FifaDb);
                        if (s_LeagueList != null)
                                s_LeagueList.Save(m_FifaDb, m_CareerFile);
                        // Career teams and players are saved through their own fields, not through
                        // s_TeamList or s_PlayerList.
                        if (s_CareerTeamList != null)
                                s_CareerTeamList.Save(m_FifaDb, m_CareerFile);
                        if (s_CareerPlayerList != null)
                                s_CareerPlayerList.Save(m_FifaDb, m_CareerFile);
                        if (s_StadiumList != null)
                                s_StadiumList.Save(m_FifaDb);
                        if (s_SponsorList != null)
                                s_SponsorList.Save(m_FifaDb);
                        // Rewards, colors and asset lists are not written by this method.
                        if (s_TournamentList != null)
                                s_TournamentList.Save(m_CareerFile);
                        if (s_ManagerList != null)
                                s_ManagerList.Save(m_CareerFile);
                        if (s_FixtureList != null)
                                s_FixtureList.Save(m_CareerFile);
                        // SaveFifaDb and SaveCareer are the calls in this class that put these
                        // targets on disk.
                        if (s_StandingList != null)
                                s_StandingList.Save(m_CareerFile);
                }//SaveCareerLists

                //********************************************************************
                public static ArrayList FindMissedFiles()
                {
                        // Returns null, not an empty list, when teams or the FAT archive are
                        // missing. Otherwise the last entry is always a summary line, so the
                        // result is never empty.
                        ArrayList missedFiles = new ArrayList();
                        if (s_TeamList == null)
                                return null;
                        if (m_FatFile == null)
                                return null;

                        int cnt = s_TeamList.Count;
                        foreach (Team team in s_TeamList)
                        {
                                // Only the archive is checked, so a loose replacement under data
                                // does not count as present.
                                string fileName = team.GameLogoFileName();
                                if (!m_FatFile.IsArchivedFilePresent(fileName))
                                        missedFiles.Add("Logo of " + team.m_Name + "\r\n");
                                // Teams with the generic-banner flag have no flags file of their
                                // own, so their flags file is not checked.
                                if (!team.m_genericbanner)
                                {
                                        fileName = team.FlagsFileName();
                                        if (!m_FatFile.IsArchivedFilePresent(fileName))
                                                missedFiles.Add("Flags file of " + team.m_Name + "\r\n");
                                }
                                // Each kit of the team adds its own line when its texture is
                                // missing, naming the kit type.
                                foreach (Kit kit in team.m_KitList)
                                {
                                        fileName = kit.KitTextureFileName();
                                        if (!m_FatFile.IsArchivedFilePresent(fileName))
                                                missedFiles.Add("Kit type #" + kit.m_kittype + " of " + team.m_Name + "\r\n");
                                }
                        }//foreach Team

                        if (s_TeamList != null && s_BallList != null)
                        {
                                // Each asset list checks its own files against the teams and
                                // returns lines to append.
                                ArrayList errors = s_BallList.FindMissedFiles(s_TeamList);
                                missedFiles.AddRange(errors);
                        }//if balllist

                        if (s_TeamList != null && s_AdboardList != null)
                        {
                                ArrayList errors = s_AdboardList.FindMissedFiles(s_TeamList);
                                missedFiles.AddRange(errors);
                        }//if boardlist

                        if (s_TeamList != null && s_JerseyFontList != null)
                        {
                                ArrayList errors = s_JerseyFontList.FindMissedFiles(s_TeamList);
                                missedFiles.AddRange(errors);
                        }//if JerseyFontList

                        if (s_TeamList != null && s_ShortsFontList != null)
                        {
                                ArrayList errors = s_ShortsFontList.FindMissedFiles(s_TeamList);
                                missedFiles.AddRange(errors);
                        }//if ShortsFontList

                        // Nets are checked against stadiums rather than teams.
                        if (s_StadiumList != null && s_NetList != null)
                        {
                                ArrayList errors = s_NetList.FindMissedFiles(s_StadiumList);
                                missedFiles.AddRange(errors);
                        }//if NetList

                        if (s_PlayerList != null && s_ShoesList != null)
                        {
                                ArrayList errors = s_ShoesList.FindMissedFiles(s_PlayerList);
                                missedFiles.AddRange(errors);
                        }//if ShoesList

                        // The player list checks its own files without any asset list.
                        if (s_PlayerList != null)
                        {
                                ArrayList errors = s_PlayerList.FindMissedFiles();
                                missedFiles.AddRange(errors);
                        }//if PlayerList

                        // The count in the summary line counts entries added so far. Each missing
                        // team item adds one entry, and the other lists add whatever they return.
                        if (missedFiles.Count == 0)
                                missedFiles.Add("No missed files found.");
                        else
                                missedFiles.Add(missedFiles.Count.ToString() + " missed files found.");
                        // Example: three missing logos and nothing else give three lines followed
                        // by "3 missed files found." as a fourth entry.
                        return missedFiles;
                }//FindMissedFiles

                //********************************************************
                public static void LoadCareerLists(EFifaObjects fifaObjects)
                {
                        // Like LoadLists, these asset lists still take m_FifaDb, which may be null
                        // here. Only the FAT file is checked.
                        if (m_FatFile != null)
                        {
                                // The same asset block as in LoadLists, built only with an open
                                // FAT archive.
                                if ((fifaObjects & EFifaObjects.FifaBall) != 0)
                                        s_BallList = new BallList(m_FifaDb, m_FatFile);
                                if ((fifaObjects & EFifaObjects.FifaAdboard) != 0)
                                        s_AdboardList = new AdboardList(m_FifaDb, m_FatFile);
                                if ((fifaObjects & EFifaObjects.FifaJerseyFont) != 0)
                                        s_JerseyFontList = new JerseyFontList(m_FifaDb, m_FatFile);
                                if ((fifaObjects & EFifaObjects.FifaShortsFont) != 0)
                                        s_ShortsFontList = new ShortsFontList(m_FifaDb, m_FatFile);
                                if ((fifaObjects & EFifaObjects.FifaShoes) != 0)
                                        s_ShoesList = new ShoesList(m_FifaDb, m_FatFile);
                                if ((fifaObjects & EFifaObjects.FifaGrass) != 0)
                                        s_GrassList = new GrassList(m_FifaDb, m_FatFile);
                                if ((fifaObjects & EFifaObjects.FifaNet) != 0)
                                        s_NetList = new NetList(m_FifaDb, m_FatFile);
                        }//if fatfile
                        // Everything below reads from the career file, so nothing database-only is
                        // loaded when no career file is open, even if m_FifaDb is open.
                        if (m_CareerFile != null)
                        {
                                // Colors, roles, countries, referees, leagues, stadiums and
                                // sponsors still come from the main database, which must be open
                                // even though only the career file is tested.
                                if ((fifaObjects & EFifaObjects.FifaColor) != 0)
                                        s_ColorList = new ColorList(m_FifaDb);
                                if ((fifaObjects & EFifaObjects.FifaRole) != 0)
                                        s_RoleList = new RoleList(m_FifaDb);
                                // Career formations, kits, teams and players are stored in both
                                // the career field and the base field. Code that reads Formations,
                                // Kits, Teams or Players then sees the career data.
                                if ((fifaObjects & EFifaObjects.FifaFormation) != 0)
                                {
                                        // Career formations are read from the career file.
                                        s_CareerFormationList = new CareerFormationList(m_CareerFile);
                                        s_FormationList = s_CareerFormationList;
                                }
                                // Formations are linked to roles as in LoadLists.
                                if (s_FormationList != null && s_RoleList != null)
                                        s_FormationList.LinkRoles(s_RoleList);
                                if ((fifaObjects & EFifaObjects.FifaCountry) != 0)
                                        s_CountryList = new CountryList(m_FifaDb);
                                // Career kits are read from the career file.
                                if ((fifaObjects & EFifaObjects.FifaKit) != 0)
                                {
                                        s_CareerKitList = new CareerKitList(m_CareerFile);
                                        s_KitList = s_CareerKitList;
                                }
                                if ((fifaObjects & EFifaObjects.FifaReferee) != 0)
                                        s_RefereeList = new RefereeList(m_FifaDb);
                                // Referee kits are linked against whatever kit list is current,
                                // career or not.
                                if (s_RefereeList != null && s_KitList != null)
                                        RefereeList.LinkRefereeKits(s_KitList);
                                if (s_RefereeList != null && s_CountryList != null)
                                        s_RefereeList.LinkCountry(s_CountryList);
                                // Leagues come from the main database.
                                if ((fifaObjects & EFifaObjects.FifaLeague) != 0)
                                        s_LeagueList = new LeagueList(m_FifaDb);
                                if ((fifaObjects & EFifaObjects.FifaTeam) != 0)
                                {
                                        s_CareerTeamList = new CareerTeamList(m_CareerFile);
                                        s_TeamList = s_CareerTeamList;
                                        s_FreeAgentList = new FreeAgentList();
                                        // Opponents are linked within the career team list.
                                        s_CareerTeamList.LinkOpponent(s_CareerTeamList);
                                }
                                if (s_KitList != null && s_TeamList != null)
                                        s_TeamList.LinkKits(s_KitList);
                                // League membership comes from the main database's leagueteamlinks
                                // table, not from the career file.
                                if (s_LeagueList != null && s_TeamList != null)
                                        s_LeagueList.FillFromLeagueTeamLinks(m_FifaDb.Table[TI.leagueteamlinks]);
                                if (s_LeagueList != null && s_CountryList != null)
                                        s_LeagueList.LinkCountry(s_CountryList);
                                // Career players are read from the career file and linked to shoes
                                // when the shoes list exists.
                                if ((fifaObjects & EFifaObjects.FifaPlayer) != 0)
                                {
                                        s_CareerPlayerList = new CareerPlayerList(m_CareerFile);
                                        s_PlayerList = s_CareerPlayerList;
                                        if (s_ShoesList != null)
                                                s_PlayerList.LinkShoes(s_ShoesList);
                                }
                                // These steps test the career fields, so they run only when career
                                // teams and players exist from this or an earlier career load.
                                if (s_CareerTeamList != null && s_CareerPlayerList != null)
                                {
                                        // Career team-player links come from the career file's own
                                        // table, not from the main database.
                                        s_CareerTeamList.FillFromTeamplayerlinks(m_CareerFile.CareerTables[CTI.teamplayerlinks]);
                                        s_CareerTeamList.LinkPlayer(s_CareerPlayerList);
                                }
                                if (s_CareerTeamList != null && s_CountryList != null)
                                {
                                        s_CareerTeamList.FillFromInternationalIds(m_FifaDb);
                                        s_CareerTeamList.FillFromTeamCountry(m_FifaDb);
                                        // Team prestige is read from the career file, a step the
                                        // non-career loader does not have.
                                        s_CareerTeamList.FillFromCareerTeamPrestige(m_CareerFile);
                                        s_CareerTeamList.LinkCountry(s_CountryList);
                                }
                                // Ball, adboard and formation links use the shared fields, which
                                // hold the career lists after a career load.
                                if (s_TeamList != null && s_BallList != null)
                                        s_TeamList.LinkBall(s_BallList);
                                if (s_TeamList != null && s_AdboardList != null)
                                        s_TeamList.LinkAdboards(s_AdboardList);
                                if (s_TeamList != null && s_FormationList != null)
                                        s_TeamList.LinkFormation(s_FormationList);
                                // Stadiums come from the main database and are paired with teams
                                // as in LoadLists.
                                if ((fifaObjects & EFifaObjects.FifaStadium) != 0)
                                        s_StadiumList = new StadiumList(m_FifaDb);
                                if (s_TeamList != null && s_StadiumList != null)
                                {
                                        s_TeamList.LinkStadiums(s_StadiumList);
                                        s_StadiumList.LinkTeam(s_TeamList);
                                }
                                // Sponsors are built here and passed to the manager link at the
                                // end.
                                if ((fifaObjects & EFifaObjects.FifaSponsor) != 0)
                                        s_SponsorList = new SponsorList(m_FifaDb);
                                // Fixtures, standings and classifica are always loaded together
                                // under one flag. Classifica is built from the standing list, so
                                // it must come after it.
                                if ((fifaObjects & EFifaObjects.FifaFixtures) != 0)
                                {
                                        // Fixtures are read from the career file.
                                        s_FixtureList = new FixtureList(m_CareerFile);
                                        // The first and last fixture dates are kept in static
                                        // fields of Fixture, so they stay in force until the next
                                        // career load.
                                        Fixture.s_LastGameDate = s_FixtureList.GetLastDate();
                                        Fixture.s_FirstGameDate = s_FixtureList.GetFirstDate();
                                        s_StandingList = new StandingList(m_CareerFile);
                                        // Standings come from the career file and classifica from
                                        // the standings just built.
                                        s_ClassificaList = new ClassificaList(s_StandingList);
                                }
                                if ((fifaObjects & EFifaObjects.FifaTournament) != 0)
                                {
                                        // The tournament list in career mode is built from the
                                        // career team lookup, the database rtsg and finalstadiums
                                        // tables, and the language table. This needs CareerFile,
                                        // its database and LangDb all to be open.
                                        Table t0 = CareerFile.CareerTables[CTI.team_lookup];
                                        Table t1 = CareerFile.FifaDbFile.Table[TI.rtsg];
                                        Table t2 = CareerFile.FifaDbFile.Table[TI.finalstadiums];
                                        Table t3 = LangDb.Table[TI.lang];
                                        // Tournaments are built from the four tables above, rather
                                        // than from the database alone as in LoadLists.
                                        s_TournamentList = new TournamentList(t0,t1, t2, t3);
                                }
                                if (s_TournamentList != null && s_LeagueList != null)
                                        s_TournamentList.LinkLeague(s_LeagueList);
                                if (s_TournamentList != null && s_CountryList != null)
                                        s_TournamentList.LinkCountry(s_CountryList);
                                if (s_TournamentList != null && s_StadiumList != null)
                                        s_TournamentList.LinkStadium(s_StadiumList);
                                // These links need teams, fixtures and tournaments all present, so
                                // the tournament flag and the fixtures flag must both be set.
                                if (s_TeamList != null && s_FixtureList != null && s_TournamentList != null)
                                {
                                        // s_ClassificaList and s_StandingList are used here
                                        // without their own null checks; they are non-null
                                        // whenever s_FixtureList is, because the fixtures block
                                        // builds all three together.
                                        s_FixtureList.LinkTeams(s_TeamList, s_TournamentList);
                                        s_ClassificaList.LinkTournament(s_TournamentList);
                                        s_StandingList.LinkTeam(s_TeamList);
                                }
                                if ((fifaObjects & EFifaObjects.FifaManager) != 0)
                                {
                                        // Managers are read from the career file.
                                        s_ManagerList = new ManagerList(m_CareerFile);
                                }
                                // The current game number is taken from the first manager record
                                // only. It is set only when both managers and fixtures were loaded
                                // in this pass.
                                if (s_ManagerList != null && s_FixtureList != null)
                                {
                                        // Indexing entry 0 assumes the manager list is not empty.
                                        // An empty list fails at this line rather than at the null
                                        // check below.
                                        Manager mng = (Manager)s_ManagerList[0];
                                        // Example: if the first manager's m_last_game_number is
                                        // 17, Fixture.TodayGameNumber becomes 17.
                                        if (mng != null)
                                                Fixture.TodayGameNumber = mng.m_last_game_number;
                                }
                                // Manager linking is given the team, country, tournament and
                                // sponsor lists whatever flags were set. Any of them may be null
                                // or stale from an earlier load.
                                if (s_ManagerList != null)
                                        s_ManagerList.Link(s_TeamList, s_CountryList, s_TournamentList, s_SponsorList);
                        }//if CareerFile
                }//LoadCareerLists

                //*****************************************************
                public static void ShowOptions()
                {
                        // Only an OK result changes the export folder; any other result leaves it
                        // as it was.
                        DialogResult result = m_UserOptions.ShowOptions();
                        // A user-chosen folder is not created here, unlike in Initialize, and
                        // m_TempFolder is not changed.
                        if (result == DialogResult.OK)
                        {
                                // Automatic mode points at the Personal folder itself, not at the
                                // temp subfolder that Initialize uses.
                                if (m_UserOptions.m_AutoExportFolder)
                                {
                                        m_ExportFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                                }
                                else
                                        m_ExportFolder = m_UserOptions.m_ExportFolder;
                        }
                }//ShowOptions
        }
}

/*
 * Runs the editor window for three kinds of game audio: chants, commentary and songs.
 * m_CurrentEditing holds the mode (1, 2 or 3, with 0 meaning nothing open), and that mode decides
 * which controls EnablePanels shows and which Save method AskAndSave calls. Opening a mode reads
 * audio.big from m_AudioFolder and takes its chants.bin or songlist.bin, and the list and panel
 * methods fill the form from the loaded headers. Exports, edits and imports pass sound files
 * through m_LaunchDir, where an external "sx" process converts between wave and asf, and through
 * m_ExportFolder, which the user sees. Only one sound can be edited at a time, guarded by
 * m_EditFileFlag.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel.Design;
using FifaLibrary08;


namespace SoundMaster
{
	public partial class SoundMasterForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for its dialogs. Visual styles and the
		/// text rendering default must be set before the first form is created, so both calls come
		/// before Run.
		/// </summary>
		[System.STAThread]
		static void Main() 
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new SoundMasterForm());
		}

		/// <summary>
		/// Save and Close are available only while something is open; CloseFile calls this with
		/// false.
		/// </summary>
		private void EnableMenus(bool enable)
		{
			menuSave.Enabled = enable;
			menuClose.Enabled = enable;
		}

		/// <summary>
		/// Shows or hides the controls of one editing mode: 1 chants, 2 commentary, 3 songs. Any
		/// other value, such as 0, changes nothing. Modes 1 and 2 clear listSound whether enabling
		/// or disabling, so the list never keeps entries from the previous mode.
		/// </summary>
		private void EnablePanels(bool enable, int currentEditing)
		{
			switch (currentEditing)
			{
				case 1 : // chants
					listChants.Visible            = enable;
					panelChantDetails.Visible     = enable;
					panelLeftBottom.Visible		  = enable;
					listSound.Items.Clear();
					listSound.Visible             = enable;
					// In chant mode the file list is sorted by name only while shown, so chant
					// files appear alphabetically.
					listSound.Sorted              = enable;
					toolStripLeft.Enabled         = enable;
					toolStripRight.Enabled        = enable;
					stripButtonNewReference.Visible   = enable;
					stripButtonRemoveReference.Visible= enable;
                    stripButtonCloneReference.Visible = enable;
                    stripButtonImportChantAsf.Visible = enable;
                    stripButtonImportChantWav.Visible = enable;
					stripButtonExportChantWav.Visible = enable;
                    stripButtonExportChantAsf.Visible = enable;
					stripButtonRemoveChant.Visible    = enable;
					stripButtonEditChant.Visible      = enable;
					stripButtonPlaySound.Visible      = enable;
					menuChants.Visible                = enable;
                    menuChantsPatch.Visible           = enable;
					break;
				case 2 : // commentary
					// Commentary hides the bottom-left panel when enabled, which is the reverse of
					// the chant and song modes.
					panelLeftBottom.Visible           = !enable;
					listSpeech.Visible                = enable;
					listSpeech.Sorted                 = true;
					listSound.Visible                 = enable;
					listSound.Items.Clear();
					// The sample list stays unsorted while commentary is shown, so each row keeps
					// the index of its sample. Sorted, "Sample 10" would come before "Sample 2".
					listSound.Sorted                  = !enable;
					toolStripLeft.Enabled             = enable;
					toolStripRight.Enabled            = enable;
					toolStripFilter.Visible           = enable;
					stripButtonImportSpeech.Visible   = enable;
					stripButtonExportSpeech.Visible   = enable;
					stripButtonCloneTarget.Visible    = enable;
					stripButtonRemoveTarget.Visible   = enable;
					stripButtonAssignTarget.Visible   = enable;
					stripButtonImportSound.Visible    = enable;
					stripButtonExportSound.Visible    = enable;
					stripButtonEditSample.Visible     = enable;
					stripButtonCopySample.Visible     = enable;
					stripButtonPasteSample.Visible    = enable;
					stripButtonPlaySound.Visible      = enable;
					menuCommentary.Visible            = enable;
                    menuCommentaryPatch.Visible       = enable;
					break;
				case 3 : // songs
					panelSongDetails.Visible          = enable; 
					panelLeftBottom.Visible           = enable;
					stripButtonExportSong.Visible     = enable;
					stripButtonImportSong.Visible     = enable;
					stripButtonEditSong.Visible       = enable;
					stripButtonPlaySound.Visible      = enable;
					toolStripRight.Enabled            = enable;
					listSound.Visible                 = enable;
					// Songs are never sorted, so row i stays "Song n. i" as OpenSongs added it.
					listSound.Sorted                  = false;
					menuSongs.Visible                 = enable;
					break;
			}
		}

		/// <summary>
		/// Opens the game database and loads the object lists that later lookups read. It returns
		/// true on every path that completes; failures inside the library calls are not caught
		/// here.
		/// </summary>
		private bool OpenDb()
		{
			statusBar.Text = "Opening database ...";
			FifaEnvironment.OpenFifaDb();
			// Countries are loaded for the Country filter of the commentary targets.
			EFifaObjects objects = EFifaObjects.FifaTeam |
								   EFifaObjects.FifaStadium |
								   EFifaObjects.FifaLeague | 
								   EFifaObjects.FifaPlayer |
                                   EFifaObjects.FifaManager |
								   EFifaObjects.FifaCountry;
			// ChantHeaderToPanel searches Teams, Players and Leagues, and SetTarget also reads
			// Stadiums, so these lists must be loaded before headers are shown.
			FifaEnvironment.LoadLists(objects); 
			return true;
		}


		/// <summary>
		/// EnablePanels still receives the old mode before m_CurrentEditing is reset to 0, so the
		/// controls of the mode being closed are the ones hidden.
		/// </summary>
		private void CloseFile()
		{
			m_OpenFileFlag = false;
			EnableMenus(false);
			EnablePanels(false, m_CurrentEditing);
			m_CurrentEditing = 0;
		}



		/// <summary>
		/// Returns true when the caller may go on: after Yes, once the current mode has been saved
		/// (mode 0 saves nothing), or after No or OK. It returns false after Cancel or any other
		/// answer.
		/// </summary>
		private bool AskAndSave()
		{
			DialogResult response = m_UserMessages.ShowMessage(Messages.e_SaveChanges);
			if (response == DialogResult.Yes)
			{
				switch (m_CurrentEditing)
				{
					case 1 :
						// Chants are saved only if ChantsAreOk agrees. If the user answers No
						// about a missing file, nothing is written and false stops the caller.
						if (ChantsAreOk())
							SaveChants();
						else
							return false;
						break;
					case 2 :
						SaveCommentary();
						break;
					case 3 :
						SaveSongs();
						break;
					default :
						break;
				} // end switch
				return true;
			} // end if response == yes
			if (response == DialogResult.No || response == DialogResult.OK)
				return true;
			return false;  // Cancel or other
		}


		#region Chants management
		//**************************************************************************
		// Chants
		//**************************************************************************
		private void ChantsSoundsToPanel()
		{
			// Lists every .asf file in m_AudioFolder by base name, so "goal1.asf" appears as
			// "goal1". The same names fill comboChantNames, which lets a header pick only a chant
			// file that exists.
			statusBar.Text = "Listing Chants";
			listSound.BeginUpdate();
			listSound.Items.Clear();
			string[] ss = System.IO.Directory.GetFiles(m_AudioFolder,"*.asf");
			for (int i = 0; i < ss.Length; i++)
				ss[i] = Path.GetFileNameWithoutExtension(ss[i]);
			listSound.Items.AddRange(ss);
			listSound.EndUpdate();
			comboChantNames.BeginUpdate();
			comboChantNames.Items.Clear();
			comboChantNames.Items.AddRange(ss);
			comboChantNames.EndUpdate();
			statusBar.Text = "Ready";
		}

		private void ChantsHeadersToPanel()
		{
			statusBar.Text = "Listing Chants Heders";
			// Populate the listView of chant headers with the ChantHeaders list
			listChants.BeginUpdate();
			listChants.Items.Clear();
			// The list view is rebuilt from m_ChantHeaders. Only the object that is m_ChantHeader,
			// compared by reference, comes back selected.
			foreach ( ChantHeader ch in m_ChantHeaders )
			{
				ListViewItem lvi = ch.ConvertToListViewItem();
				if (ch == m_ChantHeader)
					lvi.Selected = true;
				listChants.Items.Add(lvi);
			}
			listChants.EndUpdate();
			statusBar.Text = "Ready";
		}

		/// <summary>
		/// Fills the chant detail controls from h. Chant types start at 1, so ChantType 1 selects
		/// combo index 0 (team), and that index chooses the lookup below.
		/// </summary>
		private void ChantHeaderToPanel(ChantHeader h)
		{
			// An empty name clears the combo text. Otherwise the name must match an entry added by
			// ChantsSoundsToPanel for the item to be selected.
			if (h.Name == "")
				comboChantNames.Text = "";
			else
			{
				comboChantNames.SelectedItem = h.Name;
				// The list allows only one selection while h.Name is selected, then
				// multi-selection is restored for RemoveChant and the export methods.
				listSound.SelectionMode = SelectionMode.One;
				listSound.SelectedItem = h.Name;
				listSound.SelectionMode = SelectionMode.MultiExtended;
			};
			comboChantType.SelectedIndex = (int)(h.ChantType)-1;
			int type = comboChantType.SelectedIndex;
			string identifierName = null;
			switch(type)
			{
				case 0: // team
					// If the team id is not found, the first team is shown and its id is written
					// back into h. Just displaying a header can therefore change it.
					Team team = (Team)(FifaEnvironment.Teams).SearchId(h.Id);
					if (team == null)
					{
						team = (Team)FifaEnvironment.Teams[0];
						h.Id = team.Id;
					} 
					comboIdentifier.SelectedItem = team;
					identifierName = comboIdentifier.SelectedItem.ToString();
					comboEvent.SelectedItem = h.Event.ToString();
					break;
				case 1: // region
					// Region ids are shown by the names that OpenChants put into m_Regions, so id
					// 4 appears as "Spain".
					comboIdentifier.SelectedItem = m_Regions.GetMnemonic(h.Id);
					comboEvent.SelectedItem = h.Event.ToString();
					break;
				case 2: // player
					comboIdentifier.SelectedItem = FifaEnvironment.Players.SearchId(h.Id);
					if (comboIdentifier.SelectedItem != null)
						identifierName = comboIdentifier.SelectedItem.ToString();
					else
						identifierName = "Undefined";
					comboEvent.SelectedItem = h.Event.ToString();
					break;
				case 3: // league
					comboIdentifier.SelectedItem = FifaEnvironment.Leagues.SearchId(h.Id);
					if (comboIdentifier.SelectedItem != null)
						identifierName = comboIdentifier.SelectedItem.ToString();
					else
						identifierName = "Undefined";
					comboEvent.SelectedItem = h.Event.ToString();
					break;	
			}
			// This is only reached when a player or league id was not found. Clearing the combo
			// text keeps a stale name from showing.
			if (identifierName == "Undefined") comboIdentifier.Text = "";
		}

		#endregion

		#region Commentary management
		//*********************************************************************************
		// Commentary
		//*********************************************************************************

		private void CommentaryHeadersToPanel()
		{
			// Each header is bound to the current league, team, player and stadium lists before it
			// is listed. The array is sized to Count and added with one AddRange call.
			listSpeech.Items.Clear();
			int n = m_CommentaryHeaders.Count;
			CommentaryHeader[] cc = new CommentaryHeader[n];
			int i = 0;
			foreach (CommentaryHeader ch in m_CommentaryHeaders)
			{
				ch.SetTarget
				(
					FifaEnvironment.Leagues,
					FifaEnvironment.Teams,
					FifaEnvironment.Players,
					FifaEnvironment.Stadiums
				);
				cc[i] = ch;
				i++;
			}
			listSpeech.Items.AddRange(cc);
		}


		/// <summary>
		/// Adds one row per sample, from "Sample 0" to "Sample NSamples-1", and selects the first.
		/// With no current header the list stays empty.
		/// </summary>
		private void CommentarySoundsToPanel()
		{
			listSound.Items.Clear();
			CommentaryHeader ch = m_CommentaryHeader;
			if (ch != null)
			{
				for (int i = 0; i < ch.NSamples; i++)
				{
					listSound.Items.Add("Sample " + i.ToString());
				}
				listSound.SelectedIndex = 0;
			}
		}
		#endregion

		#region Songs management
		//*********************************************************************************
		// Songs
		//*********************************************************************************

		private bool OpenSongs()
		{
			// Returns false, with a message and a status text, when audio.big is missing or holds
			// no songlist.bin. On success it replaces m_AudioBig and clears m_SongHeader, so no
			// song is current until one is picked.
			statusBar.Text = "Opening songs ...";

			// 1) Open audio.big and songlist.bin
			string audioBigName = m_AudioFolder + "\\" + "audio.big";
			if (!File.Exists(audioBigName))
			{
				m_UserMessages.ShowMessage(Messages.e_FileNotValidBig);
				statusBar.Text = "Failed while opening audio.big";
				return false;
			}
			m_AudioBig = new FifaBigFile(audioBigName);
			if (m_AudioBig == null)
			{
				m_UserMessages.ShowMessage(Messages.e_FileNotValidBig);
				statusBar.Text = "Failed while opening audio.big";
				return false;
			}

			// The song headers are parsed from the archived songlist.bin, not from a loose file in
			// the folder.
			m_SonglistBin = m_AudioBig.GetArchivedFile("songlist.bin");
			if (m_SonglistBin == null)
			{
				m_UserMessages.ShowMessage(Messages.e_InvalidSonglist);
				statusBar.Text = "Failed while opening songlist.bin";
				return false;
			}
			m_SongHeaders = new SongHeaders(m_SonglistBin);
			m_SongHeader = null;

			// 2) enlist all tracks
			listSound.BeginUpdate();
			listSound.Items.Clear();
			listSound.Sorted = false;
			// The list always shows the same fixed number of rows, whatever the headers hold, and
			// each row's position equals its song number.
			for (int i = 0; i < 50; i++)
			{
				listSound.Items.Add("Song n. " + i.ToString());
			}
			listSound.EndUpdate();
			statusBar.Text = "Ready";
			return true;
		}


		#endregion

		#region Reading & Writing
		//************************************************************************************
		// Opening & Closing
		//************************************************************************************
		private bool OpenChants()
		{	
			// Opens audio.big and keeps its chants.bin in m_ChantsBin, then builds the id-to-name
			// tables used to show regions and events. Failure paths return false after setting the
			// status text and showing a message.
			statusBar.Text = "Opening chants ...";

			// 1) Open audio.big and chants.bin
			string audioBigName = m_AudioFolder + "\\" + "audio.big";
			if (!File.Exists(audioBigName))
			{
				statusBar.Text = "Failed while opening audio.big";
				m_UserMessages.ShowMessage(Messages.e_FileNotValidBig);
				return false;
			}
			m_AudioBig = new FifaBigFile(audioBigName);
			if (m_AudioBig == null)
			{
				statusBar.Text = "Failed while opening audio.big";
				m_UserMessages.ShowMessage(Messages.e_FileNotValidBig);
				return false;
			}


			m_ChantsBin = m_AudioBig.GetArchivedFile("chants.bin");
			if (m_ChantsBin == null)
			{
				statusBar.Text = "Failed while opening chants.bin";
				m_UserMessages.ShowMessage(Messages.e_InvalidChantBin);
				return false;
			}

			//--------------------------
			// Prepare the Mnemonics
			//--------------------------
			// populate the regions and events
			m_Regions = new IdMnemonic(9) ; // regions numbers are up to 8
			m_Regions.Add(0, "England");
			m_Regions.Add(2, "Germany");
			m_Regions.Add(3, "Italy");
			m_Regions.Add(4, "Spain");
			m_Regions.Add(5, "South America");
			m_Regions.Add(6, "Japan");
			m_Regions.Add(7, "Korea");
			m_Regions.Add(8, "USA");
			m_Regions.Add(1, "Other");
			m_TeamEvents    = new IdMnemonic(8) ; // team events types are up to 7
		    m_RegionEvents  = new IdMnemonic(8) ; // region events types are up to 7
		    m_PlayerEvents  = new IdMnemonic(1) ; // player events types are up to 1
			m_LeagueEvents  = new IdMnemonic(1) ; // league events types are up to 1
			// Team event ids are not contiguous (0, 2, 3, 7, 8, 9, 12, 16). Each name belongs to
			// its exact id, not to a position.
			m_TeamEvents.Add(0, "Generic");
			m_TeamEvents.Add(2, "Team_Celebration");
			m_TeamEvents.Add(3, "Leading_1_Goal");
			m_TeamEvents.Add(7, "Motivational");
			m_TeamEvents.Add(8, "Vs_Generic_Opponent");
			m_TeamEvents.Add(9, "Vs_Specific_Opponent");
			m_TeamEvents.Add(12, "Goal_Celebration");
			m_TeamEvents.Add(16, "Anthem");
			m_RegionEvents.Add(2, "Team_Celebration");
			m_RegionEvents.Add(6, "Speaker");
			m_RegionEvents.Add(7, "Motivational");
			m_RegionEvents.Add(8, "Vs_Generic_Opponent");
			m_RegionEvents.Add(10, "Leading_3_Goals");
			m_RegionEvents.Add(11, "Leading_2_Goals");
			m_RegionEvents.Add(14, "Background");
			m_RegionEvents.Add(15, "Gloating_Opponent");
			m_PlayerEvents.Add(13, "Player_Celebration");
			m_LeagueEvents.Add(17, "Music");

			statusBar.Text = "Ready";
			return true;
		}

		/// <summary>
		/// Checks that each header's Name plus ".asf" exists in m_AudioFolder. At the first missing
		/// file it asks: Yes returns true without checking the rest, No returns false, and any
		/// other answer goes on scanning. With no headers, or all files present, it returns true.
		/// </summary>
		private bool ChantsAreOk() 
		{
			foreach (ChantHeader h in m_ChantHeaders)
			{
				string name = h.Name + ".asf";
				bool ok = File.Exists(m_AudioFolder + "\\" + name);
				if(!ok)
				{
					string message = "Warning on file " + name + ".\r\n "
					               + "One or more chants are referenced but are not present. "
					               + "Do you want to continue anyway? "
					               + "If you choose YES this can cause a FIFA crash at run-time";
					AskContinueForm fd = new AskContinueForm(message);			
					DialogResult dr = fd.ShowDialog();
					switch(dr)
					{
						case DialogResult.Yes :
							return true;
						case DialogResult.No :
							return false;
					}//end switch      
					fd.Dispose();
				}
			}
			return true;
		}


		/// <summary>
		/// Refresh repaints the form so the status text shows during the blocking save. The chant
		/// headers are saved before the archive.
		/// </summary>
		private void SaveChants()
		{
			statusBar.Text = "Saving chants ...";
			Refresh();
			m_ChantHeaders.Save();
			m_AudioBig.Save();
			statusBar.Text = "Ready";
		}


		private void SaveSongs()
		{
			statusBar.Text = "Saving songs ...";
			// Same order as for chants: the headers first, then the archive they were read from.
			m_SongHeaders.Save();
			m_AudioBig.Save();
			statusBar.Text = "Ready";
		}

		private void SaveCommentary()
		{
			statusBar.Text = "Saving commentary ...";
			Refresh();
			m_CommentaryHeaders.Save();
			// Both commentary archives are sorted before being written. They are then reopened, so
			// the old archive objects are not used after this point.
			m_HdrBig.Sort();
			m_HdrBig.Save();
			m_DatBig.Sort();
			m_DatBig.Save();
			OpenCommentaryBig();
			// The headers and the listed samples are bound to the reopened archives, so that later
			// edits reach the files saved next time.
			foreach (CommentaryHeader h in m_CommentaryHeaders)
				h.theFifaFile = m_HdrBig.GetArchivedFile(h.HdrFileName);
			// Calling the selection handler directly with no event data redraws the detail view
			// for the current selection from the reopened archives.
			listSpeech_SelectedIndexChanged(listSpeech, null);
			statusBar.Text = "Ready";
		}
	

		#endregion


		#region editing methods

		
		// removeChant
		private void RemoveChant()
		{
			// Deletes the .asf file of each selected chant from m_AudioFolder, then removes the
			// rows. Headers that still name a deleted chant are left as they are; ChantsAreOk
			// warns about them when saving.
			int n = listSound.SelectedIndices.Count;
			if (n == 0)
			{
				m_UserMessages.ShowMessage(Messages.i_NoSoundSelected);
				statusBar.Text = "No Sound Selected - Ready";
				return;
			}

			DialogResult dr = m_UserMessages.ShowMessage(Messages.i_DeleteIt);
			// Only No and Cancel stop the deletion; any other answer goes ahead.
			if (dr == DialogResult.No || dr == DialogResult.Cancel)
				return;
			n = 0;
			// Selected items are gathered into an array first, because removing rows while
			// enumerating SelectedItems would change that collection during the loop.
			object[] o = new object[listSound.SelectedIndices.Count];
			foreach (object b in listSound.SelectedItems)
			{
				string f  = Path.GetFileNameWithoutExtension(b as string);
				string sf = f + ".asf";
				File.Delete(m_AudioFolder + "\\" + sf);
				o[n] = b;
				n ++;
			}
			for (int i = 0; i < n; i++)
			{
				listSound.Items.Remove(o[i]);
			}
			statusBar.Text = n.ToString() + " Chants Removed - Ready";
		}


		// editChant
		private void EditChant()
		{
			// Exports the selected chants as wave files and opens the first one in the external
			// editor. The write time is read right after export, before the editor can touch the
			// file.
			if (m_EditFileFlag == true)
			    {
				m_UserMessages.ShowMessage(Messages.i_SoundEditing);
				statusBar.Text = "Already editing a sound - Ready";
				return;
				}

			m_EditFileName = ExportChant();
			if (m_EditFileName == null) 
			    return;
			m_EditDateTime = File.GetLastWriteTime(m_EditFileName);
			LaunchAudacity(m_EditFileName);			
		}

		// editSample
		private void EditSample()
		{
			// Same guard and order as EditChant, for one commentary sample; ExportSample supplies
			// the file.
			if (m_EditFileFlag == true)
			    {
				m_UserMessages.ShowMessage(Messages.i_SoundEditing);
				statusBar.Text = "Already editing a sound - Ready";
				return;
				}

			if (listSound.SelectedItem == null)
			    {
				m_UserMessages.ShowMessage(Messages.i_NoSoundSelected);
				statusBar.Text = "No sound selected - Ready";
				return;
				}

			m_EditFileName = ExportSample();
			if (m_EditFileName == null) 
							return;
			m_EditDateTime = File.GetLastWriteTime(m_EditFileName);
			LaunchAudacity(m_EditFileName);			
		}

		
		// editSong
		private void EditSong()
		{		
			// Same steps for the current song, exported by ExportSong.
			if (m_EditFileFlag == true)
			    {
				m_UserMessages.ShowMessage(Messages.i_SoundEditing);
				statusBar.Text = "Already editing a sound - Ready";
				return;
				}
			    
			if (listSound.SelectedItem == null)
			    {
				m_UserMessages.ShowMessage(Messages.i_NoSongSelected);
				statusBar.Text = "No sound selected - Ready";
				return;
				}

			m_EditFileName = ExportSong();
			if (m_EditFileName == null) 
							return;
			m_EditDateTime = File.GetLastWriteTime(m_EditFileName);
			LaunchAudacity(m_EditFileName);			
		}


		// launchAudacity
		private void LaunchAudacity(string fullPath)
		{
			// Starts the external editor with m_ExportFolder as its working directory and only the
			// file name as its argument, so the file must lie in that folder. The export methods
			// put it there.
			if (fullPath == null)
			    return;
			
			string fileName = Path.GetFileName(fullPath);
			processAudacity.StartInfo.WorkingDirectory = m_ExportFolder;
			processAudacity.StartInfo.FileName = "audacity";
			processAudacity.StartInfo.CreateNoWindow = false;               // make this process ahow a window
			processAudacity.StartInfo.UseShellExecute = false;
			processAudacity.StartInfo.Arguments = fileName;
			processAudacity.Start();
			// Waits until the editor can take input, then disables the whole form and sets
			// m_EditFileFlag. The form stays disabled when this method returns.
			processAudacity.WaitForInputIdle();
		
			statusBar.Text = "Editing " + fileName + ". Close it to continue";

			Enabled = false;
			m_EditFileFlag = true;

		}



		#endregion

		#region export methods

		//---------------------------
		// Chants
		//---------------------------

		private void RenameChant()
		{
		}


		/// <summary>
		/// For each selected chant: copy the .asf into m_LaunchDir, run sx there to write a .wav,
		/// delete the temporary .asf, copy the .wav to m_ExportFolder and delete the local one.
		/// Selecting "goal1" and "goal2" returns m_ExportFolder\goal1.wav. It returns null when
		/// nothing is selected.
		/// </summary>
		private string ExportChant()
		{
			int n = listSound.SelectedIndices.Count;
			if (n == 0)
			{
				m_UserMessages.ShowMessage(Messages.i_NoSoundSelected);
				statusBar.Text = "No Sound Selected";
				return null;
			}
			n = 0;
			string exportedFile = null;
			foreach (object b in listSound.SelectedItems)
			{
				string f = Path.GetFileNameWithoutExtension(b as string);
				string sf = f + ".asf";
				string wf = f + ".wav";
				File.Copy(m_AudioFolder  + "\\" + sf, m_LaunchDir + "\\" + sf, true);
				// The same processSX component runs once per file, and all of its start settings
				// are set again each time. The sx arguments are bare file names, so they resolve
				// in the working directory.
				processSX.StartInfo.WorkingDirectory = m_LaunchDir;
				processSX.StartInfo.FileName = "sx"; 
				processSX.StartInfo.CreateNoWindow = true;                      // do not show a window
				processSX.StartInfo.UseShellExecute = false;                    // do not use the shell to start this process
				processSX.StartInfo.Arguments = "-wave " + sf + " -=" + wf;		
				processSX.StartInfo.RedirectStandardOutput = false;
				processSX.Start();
				// WaitForExit makes sure the .wav has been written before it is copied and
				// deleted.
				processSX.WaitForExit();
				File.Delete(m_LaunchDir + "\\" + sf);
				File.Copy(m_LaunchDir + "\\" + wf, m_ExportFolder + "\\" + wf, true);
				File.Delete(m_LaunchDir + "\\" + wf);
				if (n == 0) 
				    exportedFile = m_ExportFolder + "\\" + wf;
				n++;
			}

			return exportedFile;
		}


		/// <summary>
		/// Copies the selected .asf files to m_ExportFolder with no conversion, replacing files of
		/// the same name. It returns the path of the first one, or null when nothing is selected.
		/// </summary>
		private string ExportChantAsf()
		{
			int n = listSound.SelectedIndices.Count;
			if (n == 0)
			{
				m_UserMessages.ShowMessage(Messages.i_NoSoundSelected);
				statusBar.Text = "No Sound Selected";
				return null;
			}
			n = 0;
			string exportedFile = null;
			foreach (object b in listSound.SelectedItems)
			{
				string f = Path.GetFileNameWithoutExtension(b as string);
				string sf = f + ".asf";
				File.Copy(m_AudioFolder + "\\" + sf, m_ExportFolder + "\\" + sf, true);
				if (n == 0) exportedFile = m_ExportFolder + "\\" + sf;
				n++;
			}

			return exportedFile;
		}

		#endregion

		#region import methods
		//
		//---------------------------
		//  Importing
		//---------------------------
		//
		private void ImportSpeech()
		{
			// Lets the user pick several .hdr files and passes their full paths to
			// ImportSelectedSpeech. The dialog is disposed whether or not the user confirms.
			OpenFileDialog fdl = new OpenFileDialog();
		    fdl.InitialDirectory = m_ExportFolder;
			fdl.Title = "Import Files";
			fdl.Filter = "header files (*.hdr)|*.hdr";
			fdl.FilterIndex = 1;
			fdl.Multiselect = true;

			if (fdl.ShowDialog() == DialogResult.OK)
			{
				string[] fileNames = fdl.FileNames;
				ImportSelectedSpeech(fileNames);
				statusBar.Text = "Import operation complete - Ready";
			}
			fdl.Dispose();
		}


		/// <summary>
		/// Imports each commentary as a pair of .hdr and .dat files, named by the chosen file's
		/// base name, into m_HdrBig and m_DatBig. A name already in the header archive triggers the
		/// overwrite dialog: OK means yes to all, Yes this one, No skip this one, Ignore no to all,
		/// and anything else cancels the rest. A new name gets a new CommentaryHeader, which is
		/// listed.
		/// </summary>
		public void ImportSelectedSpeech(string[] fileNames)
		{
			if (fileNames == null) return;

			bool asking = true;
			bool overwrite = true;
			bool cancel = false;
			int importedCount = 0;

			for (int i = 0; i < fileNames.Length; i++)
			{
				// note that fileNames[i] can be full path; we don't care
				// and take only the file name
				string commentaryName = Path.GetFileNameWithoutExtension(fileNames[i]);
				string headerName = commentaryName + ".hdr";
				string datName =    commentaryName + ".dat";
				// The index only tells whether the name is already archived; the header object is
				// built only for a name that is not.
				int index = m_HdrBig.GetArchivedFileIndex(headerName);
				FifaFile fileInBig = m_HdrBig.GetArchivedFile(headerName);
				CommentaryHeader commentaryHeader = null;
				if (fileInBig == null)
				{
					fileInBig = new FifaFile(fileNames[i], false);
					commentaryHeader = new CommentaryHeader(fileInBig);
				}
				bool alreadyInBig = false;
				bool importIt = true;
				if (index >= 0)
				{
					alreadyInBig = true;
					if (asking)
					{
						FormOverwrite f = new FormOverwrite(commentaryName);
						DialogResult response = f.ShowDialog();
						switch (response)
						{
							case DialogResult.OK :
								asking = false;
								importIt = true;
								overwrite = true;
								break;
							case DialogResult.Yes :
								importIt = true;
								break;
							case DialogResult.No :
								importIt = false;
								break;
							case DialogResult.Ignore :
								asking = false;
								importIt = false;
								overwrite = false;
								break;
							default :  // cancel
								cancel = true;
								importIt = false;
								break;
						}
						f.Dispose();
					}
					else
						importIt = overwrite; // either true or false as decided before
				}
				if (cancel) break;
				if (importIt)
				{
					importedCount ++;
					statusBar.Text = "Importing " + commentaryName;

					// The names are rebuilt with the chosen file's folder, so both files must sit
					// side by side: picking intro.hdr also needs intro.dat in the same folder. If
					// either is missing, a message is shown and that file is skipped.
					string dir = Path.GetDirectoryName(fileNames[i]);
					commentaryName = dir + "\\" + commentaryName;
					headerName = commentaryName + ".hdr";
					datName = commentaryName + ".dat";
					if (!File.Exists(headerName))
					{
						string  message = "Cannot import. File " + Path.GetFileName(headerName) + " not found";
						m_UserMessages.ShowMessage(Messages.e_General, message);
						continue;
					}
					else if (!File.Exists(datName))
					{
						string  message = "Cannot import. File " + Path.GetFileName(datName) + " not found";
						m_UserMessages.ShowMessage(Messages.e_General, message);
						continue;
					}

					// Each file replaces an archived file of the same name, or is added as new.
					ImportFileInBig(headerName, m_HdrBig);
					ImportFileInBig(datName, m_DatBig);
					// A commentary already in the archive keeps its existing header object;
					// SaveCommentary rebinds the headers after saving.
					if (!alreadyInBig)
					{
						commentaryHeader.SetTarget
						(
							FifaEnvironment.Leagues,
							FifaEnvironment.Teams,
							FifaEnvironment.Players,
							FifaEnvironment.Stadiums
						);
						listSpeech.Items.Add(commentaryHeader);
						m_CommentaryHeaders.Add(commentaryHeader);
					}
				}
			} // end for
			statusBar.Text = importedCount.ToString() + " Files imported";
		}


		// Importing songs
		private void ImportSong()
		{
			// Imports one wave or mp3 file as the current song, so m_SongHeader must be set. The
			// file is copied into m_LaunchDir under the song's name with its own extension,
			// converted, and the result is stored as <song name>.sng in m_AudioFolder.
			OpenFileDialog fod = new OpenFileDialog();
			fod.InitialDirectory = m_ExportFolder;
			fod.Title = "Import Files";
			fod.Filter = "mp3 or wave files |*.wav;*.mp3";
			fod.FilterIndex = 1;
			fod.Multiselect = false;

			if (fod.ShowDialog() == DialogResult.OK)
			{
				string inputFile = fod.FileName;
				if (inputFile == null) 
				    return;
				string songName = m_SongHeader.Name;
				string extension = Path.GetExtension(inputFile);
				string fileName = songName + extension;
				string localCopy = m_LaunchDir + "\\" + fileName;
				File.Copy(inputFile, localCopy, true);
				// For an mp3, ConvertWavToAsf copies the local file to a .wav name before
				// converting. For a wave file that is already local, it deletes that file itself,
				// and the File.Delete on the next line has nothing left to remove.
				string asfFile = ConvertWavToAsf(localCopy); // full path 
				File.Delete(localCopy);
				fileName = m_AudioFolder + "\\" + songName + ".sng";
                if (asfFile != null)
                {
                    File.Copy(asfFile, fileName, true);
                    File.Delete(asfFile);
                    statusBar.Text = inputFile + " imported as " + songName + ".sng";
                }
                else
                {
                    m_UserMessages.ShowMessage(Messages.e_UnableToConvert);
                    statusBar.Text = "Unable to import " + inputFile;
                }
			}
		}

		#region importing chants
		//----------------------
		// Importing Chants
		//----------------------
		private void ImportChant()
		{
			// Converts each chosen wave file to .asf and adds it to m_AudioFolder. Names with
			// spaces or longer than 12 characters are skipped. The overwrite dialog works as for
			// speech, except that there is no Ignore case, so Ignore cancels like any other
			// unlisted answer.
			OpenFileDialog fdl = new OpenFileDialog();
		    fdl.InitialDirectory = m_ExportFolder;
			fdl.Title = "Import Files";
			fdl.Filter = "waveform files (*.wav)|*.wav";
			fdl.FilterIndex = 1;
			fdl.Multiselect = true;

			if (fdl.ShowDialog() == DialogResult.OK)
			{
				string[] fileNames = fdl.FileNames;
				if (fileNames == null) return;
				bool asking = true;
				bool overwrite = true;
				bool cancel = false;
				for (int i = 0; i < fileNames.Length; i++)
				{
					string baseName = Path.GetFileNameWithoutExtension(fileNames[i]);
					if (IsWrongName(baseName, 12)) continue;
					string wavName = baseName + ".wav";
					string asfName = baseName + ".asf";
					bool exists = File.Exists(m_AudioFolder + "\\" + asfName);
					if (exists)
					{							
						if (asking)
						{
							FormOverwrite f = new FormOverwrite(baseName);
							DialogResult response = f.ShowDialog();
							switch (response)
							{
								case DialogResult.OK :
									asking = false;
									overwrite = true;
									break;
								case DialogResult.Yes :
									overwrite = true;
									break;
								case DialogResult.No :
									overwrite = false;
									break;
								default :  // cancel
									cancel = true;
									overwrite = false;
									break;
							}
							f.Dispose();
						}
					}
					if (cancel) break;
					// A name not yet in the folder is always imported. An existing one follows
					// overwrite, which after an OK stays true for the rest of the files.
					if (!exists || overwrite)
					{
						// The converted .asf is made in m_LaunchDir and moved into m_AudioFolder,
						// replacing any chant of the same name.
						asfName = ConvertWavToAsf(fileNames[i]);
						if (asfName != null)
						{
							File.Copy(asfName, m_AudioFolder + "\\" + Path.GetFileName(asfName) , true);
							File.Delete(asfName);
						}
					}
				} // end for
				// The list is reloaded from the folder even after a cancel, so chants imported
				// before the cancel appear.
				ChantsSoundsToPanel();
			}
			fdl.Dispose();
		}

		// chant.asf 
		private void ImportChantAsf()
		{
			// Lets the user pick several .asf chant files and passes them to the overload that
			// takes file names.
			OpenFileDialog fdl = new OpenFileDialog();
			fdl.InitialDirectory = m_ExportFolder;
			fdl.Title = "Import Files";
			fdl.Filter = "asf files (*.asf)|*.asf";
			fdl.FilterIndex = 1;
			fdl.Multiselect = true;
			if (fdl.ShowDialog() == DialogResult.OK)
			{
				string[] fileNames = fdl.FileNames;
				ImportChantAsf(fileNames);
			}
			fdl.Dispose();
		}


		/// <summary>
		/// Copies ready-made .asf files into m_AudioFolder with no conversion, using the same name
		/// checks and overwrite dialog as ImportChant. The chant list is reloaded at the end.
		/// </summary>
		public void ImportChantAsf(string[] fileNames)
		{
			if (fileNames == null) return;
			bool asking = true;
			bool overwrite = true;
			bool cancel = false;
			for (int i = 0; i < fileNames.Length; i++)
			{
				string baseName = Path.GetFileNameWithoutExtension(fileNames[i]);
				string asfName = baseName + ".asf"; 
				if (IsWrongName(baseName, 12)) continue;
				bool exists = File.Exists(m_AudioFolder + "\\" + asfName);
				if (exists)
				{							
					if (asking)
					{
						FormOverwrite f = new FormOverwrite(baseName);
						DialogResult response = f.ShowDialog();
						switch (response)
						{
							case DialogResult.OK :
								asking = false;
								overwrite = true;
								break;
							case DialogResult.Yes :
								overwrite = true;
								break;
							case DialogResult.No :
								overwrite = false;
								break;
							default :             // cancel (like cancel or abort or retry)
								cancel = true;
								overwrite = false;
								break;
						}
						f.Dispose();
					}
				}
				if (cancel) break;
				if (!exists || overwrite)
				{
					File.Copy
					(
						fileNames[i], 
						m_AudioFolder + "\\" + Path.GetFileName(fileNames[i]) , 
						true
					);
				}
			} // end for
			ChantsSoundsToPanel();
		}



		#endregion


        /// <summary>
        /// Returns true, after showing a message, when baseName contains a space or is longer than
        /// len. With len 12, "home goal" and the 13-letter "abcdefghijklm" are both rejected, while
        /// "homegoal" passes.
        /// </summary>
        private bool IsWrongName(string baseName, int len)
        {
            if (baseName.LastIndexOf(' ') >= 0)
            {
                string message = "Cannot import " + baseName;
                message += " Please remove spaces from the name.";
                FifaEnvironment.UserMessages.ShowMessage(Messages.e_General, message);
                return true;
            }
            if (baseName.Length > len)
            {
                string message = "Cannot import " + baseName;
                message += " Please use names no longer then " + len.ToString() + " characters.";
                FifaEnvironment.UserMessages.ShowMessage(Messages.e_General, message);
                return true;
            }			
             return false;
        }

        #region converting sounds

        /// <summary>
        /// Converts a wave file with sx inside m_LaunchDir and returns the full path of the .asf it
        /// made there, or null when the input is missing or no .asf appears. The caller must move
        /// and delete that file. The local wave copy is always deleted.
        /// </summary>
        private string ConvertWavToAsf(string fullWavName)
        {
            string baseName = Path.GetFileNameWithoutExtension(fullWavName);
            string wavName  = baseName + ".wav";
            string asfName  = baseName + ".asf";
            string localWav = m_LaunchDir + "\\" + wavName;
            if (!File.Exists(fullWavName))
                return null;
            // Only the base name is kept, so "x.mp3" is copied to m_LaunchDir\x.wav. A file that
            // is already there under that name is used in place.
            if (fullWavName != localWav) // e.g. sx.exe is being called by an external command
                File.Copy(fullWavName, localWav, true);	
            processSX.StartInfo.WorkingDirectory = m_LaunchDir;
            processSX.StartInfo.FileName = "sx";
            processSX.StartInfo.CreateNoWindow = true; // do not show a window
            processSX.StartInfo.UseShellExecute = false; // do not use the shell to start this process
            // sx reads and writes bare file names, which resolve in m_LaunchDir because that is
            // the working directory.
            processSX.StartInfo.Arguments    = "-sndstream " + wavName + " -=" + asfName;		
            processSX.StartInfo.RedirectStandardOutput = false;
            processSX.Start();
            processSX.WaitForExit();
            // Callers only test the result for null: the input wave is missing or the converter
            // produced no stream (e.g. from a file it cannot read).
            asfName = m_LaunchDir + "\\" + asfName;
            wavName = m_LaunchDir + "\\" + wavName;
            File.Delete(localWav);
            return File.Exists(asfName) ? asfName : null;
        }


        /// <summary>
        /// Converts an .asf file to wave through m_LaunchDir and returns the copy in
        /// m_ExportFolder. It returns null only when the input does not exist.
        /// </summary>
        private string ConvertAsfToWav(string fullAsfName)
        {
            if (!File.Exists(fullAsfName))
                return null;
            string baseName = Path.GetFileNameWithoutExtension(fullAsfName);
            string asfName  = baseName + ".asf";
            string wavName  = baseName + ".wav";
            string localAsf = m_LaunchDir + "\\" + asfName;
            string localWav = m_LaunchDir + "\\" + wavName;
            string locallyExportedWav = m_ExportFolder + "\\" + wavName;
            // The .asf is copied into m_LaunchDir unless it is already there, since sx is given
            // only its bare name.
            if (fullAsfName != localAsf)
                File.Copy(fullAsfName, localAsf, true);
            processSX.StartInfo.WorkingDirectory = m_LaunchDir;
            processSX.StartInfo.FileName = "sx"; 
            processSX.StartInfo.CreateNoWindow = true; // do not show a window
            processSX.StartInfo.UseShellExecute = false; // do not use the shell to start this process
            processSX.StartInfo.Arguments    = "-wave " + asfName + " -=" + wavName;		
            processSX.StartInfo.RedirectStandardOutput = false;
            processSX.Start();
            processSX.WaitForExit();
            File.Delete(localAsf);
            File.Copy(localWav, locallyExportedWav, true);
            File.Delete(localWav);	
            return locallyExportedWav;
        }

        #endregion

		/// <summary>
		/// Adds a file to an archive by its file name alone. If that name is already archived, it
		/// is replaced at the same index; otherwise it is added as a new entry.
		/// </summary>
		private void ImportFileInBig(string fullFileName, FifaBigFile bigFile)
		{
			string fileName = Path.GetFileName(fullFileName);
			int index = bigFile.GetArchivedFileIndex(fileName);
			if (index >= 0)
			{
				bigFile.ImportReplacingFile(fullFileName, index);
				return;
			}
			index = bigFile.ImportNewFile(fullFileName, false);
		}
		#endregion
	}




}

/* ------------------------------

			SmForm1.cs

			Sound Master for FIFA 08

			Version 1.02

			14/08/06


			11/04/08

		- 1.01

			Added new folders to manage options

		- 1.02

			Removed recreate player team table function

-------------------------------*/


using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using FifaLibrary08;
using FifaControls08;

namespace SoundMaster
{
	public partial class SoundMasterForm : System.Windows.Forms.Form
	{
		//******************************************************************
		//
		//	SOUNDS
		//
		//******************************************************************

		private void ImportSample()
		{
			// Each selected sample is looked up under the same name ExportSample writes, so a wav
			// that was exported and edited comes back into the slot it left. With no row selected
			// the method stops before the dat is touched.
			if (listSound.SelectedIndices.Count == 0)
			{ 
				m_UserMessages.ShowMessage(Messages.i_NoSoundSelected);
				statusBar.Text = "No Sound Selected";
				return;
			}

			foreach (int ix in listSound.SelectedIndices)
			{
				// The extension is dropped from the header name before the index is appended. For
				// example, a header named "speech.hdr" with selected index 4 gives
				// "speech_Sample_4.wav" in the export folder.
				string fileRadix = Path.GetFileNameWithoutExtension(m_CommentaryHeader.Name);
				string wavName = fileRadix + "_Sample_" + ix.ToString() + ".wav";
				string wavFullName = m_ExportFolder + @"\" + wavName;
            string asfName = ConvertWavToAsf(wavFullName);

				// A null result from ConvertWavToAsf is reported as a missing wav, and that slot
				// is left unchanged while the loop goes on to the other selected indices.
				if (asfName != null)
				{
               ImportSoundInDat(ix, asfName);
					// The asf is only a temporary file. It is deleted after ImportSoundInDat has
					// loaded it into a Sound, so the delete must stay after the import.
					File.Delete(asfName);
					statusBar.Text = wavFullName + " imported";
				}
				else
				{
					statusBar.Text = "File not found: " + wavFullName;
					m_UserMessages.ShowMessage(10005, statusBar.Text);
				}	
			}
		}

		private void PasteSample()
		{
         // Pasting needs exactly one target row; zero or several selected rows both end here with
         // the same message.
         if (listSound.SelectedIndices.Count != 1)
			{ 
				m_UserMessages.ShowMessage(1018);
				statusBar.Text = "Can copy from the clipboard only one sample";
				return;
			}

			if (m_ClipboardSound == null)
			{ 
				m_UserMessages.ShowMessage(5045);
				statusBar.Text = "Cannot copy. There is no Sound in the clipboard";
				return;
			}

         int ix = listSound.SelectedIndices[0];

				// The inserted object is the one held in m_ClipboardSound, which CopySample took
				// directly from the sound collection.
				ImportSoundInDat(ix, m_ClipboardSound);
		}

		/// <summary>
		/// Replaces one slot of the open commentary with a sound loaded from an asf file, then
		/// writes the sounds and a rebuilt header. A negative index, which is what SelectedIndex
		/// gives with no selection, does nothing at all.
		/// </summary>
		private void ImportSoundInDat(int ix, string asfName)
		{
			if (ix >= 0)
			{
				Sound currentSound = new Sound();
				currentSound.Load(asfName);

				// RemoveAt followed by Insert at the same index keeps the count and the order of
				// the other sounds. Only slot ix changes.
				m_CommentarySounds.RemoveAt(ix);
				m_CommentarySounds.Insert(ix, currentSound);
				m_CommentarySounds.Save();
				// The header is rebuilt from the collection after the swap and saved last.
				// Rebuilding before the swap would describe the old sound.
				m_CommentaryHeader.Rebuild(m_CommentarySounds);
				m_CommentaryHeader.Save();
			}
		}

		/// <summary>
		/// Same replace, save and rebuild sequence as the asf overload, but for a Sound already in
		/// memory, such as the clipboard sound from PasteSample.
		/// </summary>
		private void ImportSoundInDat(int ix, Sound s)
		{
			if (ix >= 0)
			{
				m_CommentarySounds.RemoveAt(ix);
				m_CommentarySounds.Insert(ix, s);
				m_CommentarySounds.Save();
				m_CommentaryHeader.Rebuild(m_CommentarySounds);
				m_CommentaryHeader.Save();
			}
		}

		/// <summary>
		/// Converts the current song to wav and returns the wav's path in the export folder, or
		/// null when nothing is selected or the .sng is missing. The file is chosen by
		/// m_SongHeader, which listSound_SelectedIndexChanged sets. For example, a header Name of
		/// "intro" reads intro.sng and yields intro.wav.
		/// </summary>
		private string ExportSong()
		{
			if (listSound.SelectedIndices.Count == 0)
			{ 
				m_UserMessages.ShowMessage(Messages.i_NoSongSelected);
				statusBar.Text = "No Song Selected";
            return null;
			}

			int ix = listSound.SelectedIndex;
			string songRadix = m_SongHeader.Name;
			string songName = songRadix + ".sng";
			string wavName = songRadix + ".wav";

			if (! File.Exists(m_AudioFolder + @"\" + songName))
			{
				m_UserMessages.ShowMessage(10025);
				statusBar.Text = "Song not present";
				return null;
			}

			// The converter runs with m_LaunchDir as its working directory and receives bare file
			// names, so its input has to be copied there first. The copy overwrites any leftover
			// file.
			File.Copy(m_AudioFolder + @"\" + songName, m_LaunchDir + @"\" + songName, true);

			processSX.StartInfo.WorkingDirectory = m_LaunchDir;
			processSX.StartInfo.FileName = "sx";
			processSX.StartInfo.CreateNoWindow = true;
			processSX.StartInfo.UseShellExecute = false;
			processSX.StartInfo.Arguments = "-wave " + songName + " -=" + wavName;
			processSX.StartInfo.RedirectStandardOutput = false;

			// WaitForExit blocks until the converter ends; the wav it writes is copied on the next
			// lines and must be complete by then.
			processSX.Start();

			processSX.WaitForExit();

			// Both intermediate files are removed from the launch folder, so only the wav in the
			// export folder remains.
			File.Delete(m_LaunchDir + @"\" + songName);

			File.Copy(m_LaunchDir + @"\" + wavName, m_ExportFolder + @"\" + wavName, true);
			File.Delete(m_LaunchDir + @"\" + wavName);
			
			return m_ExportFolder + @"\" + wavName;
		}

		/// <summary>
		/// For each selected sample, writes the Sound as an asf in the launch folder, converts it
		/// to wav with the same external tool, and moves the wav to the export folder. Only the
		/// path of the first exported sample is returned. For example, selecting 2 and 5 writes
		/// both wavs and returns the one the loop visited first.
		/// </summary>
		private string ExportSample()
		{
			if (listSound.SelectedIndices.Count == 0)
			{ 
				m_UserMessages.ShowMessage(Messages.i_NoSoundSelected);
				statusBar.Text = "No Sound Selected";
				return null;
			}

			int ix = 0;
			string exportFile = null;

			foreach (int i in listSound.SelectedIndices)
			{
				
				// The name follows the same pattern as ImportSample, the header name without its
				// extension plus "_Sample_" and the index, so the exported wav can be imported
				// back into the same slot.
				string fileRadix = m_CommentaryHeader.Name;
				fileRadix = Path.GetFileNameWithoutExtension(fileRadix) + "_Sample_" + i.ToString();
				string asfName = fileRadix + ".asf";
				string wavName = fileRadix + ".wav";

				// The writer and stream are closed before the converter starts, so the asf is
				// fully flushed to disk when it is read.
				FileStream outFileStream = new FileStream(m_LaunchDir + @"\" + asfName, FileMode.Create, FileAccess.Write);
				BinaryWriter outStream = new BinaryWriter(outFileStream);

				Sound currSound = (Sound) m_CommentarySounds[i];
				currSound.Save(outStream);
			
				outStream.Close();
				outFileStream.Close();	

				// The one process object is reused for every sample; its StartInfo is set again
				// each pass, and the wait ensures one conversion ends before the next starts.
				processSX.StartInfo.WorkingDirectory = m_LaunchDir;
				processSX.StartInfo.FileName = "sx";
				processSX.StartInfo.CreateNoWindow = true;
				processSX.StartInfo.UseShellExecute = false;
				processSX.StartInfo.Arguments = "-wave " + asfName + " -=" + wavName;
				processSX.StartInfo.RedirectStandardOutput = false;

				processSX.Start();

				processSX.WaitForExit();

				File.Delete(m_LaunchDir + @"\" + asfName);

				File.Copy(m_LaunchDir + @"\" + wavName, m_ExportFolder + @"\" + wavName, true);
				File.Delete(m_LaunchDir + @"\" + wavName);
				
				// ix counts the exported samples and serves only to catch the first one for the
				// return value.
				if (ix == 0)
				{
					exportFile = m_ExportFolder + @"\" + wavName;
				}
				ix++;
			}
			
			return exportFile;
		}

		//******************************************************************
		//
		//	CHANTS
		//
		//******************************************************************

		private void CopySample()
		{
         // No selection and more than one selection get separate messages; only a single selected
         // sound reaches the loop below, which therefore runs once.
         if (listSound.SelectedIndices.Count == 0)
			{ 
				m_UserMessages.ShowMessage(Messages.i_NoSoundSelected);
				statusBar.Text = "No Sound Selected";
				return;
			}

			if (listSound.SelectedIndices.Count != 1)
			{ 
				m_UserMessages.ShowMessage(5048);
				statusBar.Text = "Can copy only one sound on the clipboard.";
				return;
			}

			foreach (int ix in listSound.SelectedIndices)
			{
				// The clipboard keeps the collection's own Sound object; PasteSample later inserts
				// that object elsewhere.
				m_ClipboardSound = (Sound) m_CommentarySounds[ix];
			}
		}

		/// <summary>
		/// Every click flips the direction, even when a different column was clicked. For example,
		/// ascending on column 0 followed by a click on column 1 sorts column 1 descending. Column
		/// 2 alone gets a comparer built with true as its third argument.
		/// </summary>
		private void listChants_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Reverse the current sort direction.
			if (listChants.Sorting == SortOrder.Ascending)
			{
				listChants.Sorting = SortOrder.Descending;
			}
			else
			{
				listChants.Sorting = SortOrder.Ascending;
			}

			// Perform the sort with these new sort options.
			if (e.Column != 2)
			{
				listChants.ListViewItemSorter = new ListViewItemComparer(e.Column, listChants.Sorting, false);
			}
			else
			{
				listChants.ListViewItemSorter = new ListViewItemComparer(e.Column, listChants.Sorting, true);
			}

			listChants.Sort();
		}

		private void listChants_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Update repaints the list before the selection is read.
			listChants.Update();
			   
			// While the selection moves, the event can fire with nothing selected; the current
			// header is then kept.
			if (listChants.SelectedItems.Count > 0)
			{
				// The row's Tag carries its ChantHeader, which becomes the header that the combo
				// handlers edit and RemoveChantReference deletes.
				m_ChantHeader = (ChantHeader) listChants.SelectedItems[0].Tag;

				ChantHeaderToPanel(m_ChantHeader);

				m_LastSelectedItem = listChants.SelectedItems[0];
			}    
		}

		/// <summary>
		/// Renames the current chant header. The row is rebuilt with ConvertToListViewItem and
		/// swapped in at the same position, which relies on a row being selected, as it is when
		/// m_ChantHeader came from the selection.
		/// </summary>
		private void comboChantNames_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_ChantHeader == null) return;

			string chantName = (string) comboChantNames.SelectedItem;

			if ( m_ChantHeader.Name != chantName)
			{           
				m_ChantHeader.Name = chantName;
		
				ListViewItem listViewItemWithCheck = m_ChantHeader.ConvertToListViewItem();

				// The new item is marked selected before it is inserted, so the edited row stays
				// selected and the combos keep working on it.
				listViewItemWithCheck.Selected = true;;
				// The index is read before Remove; afterwards the selection is gone.
				int index = listChants.SelectedIndices[0];
				listChants.SelectedItems[0].Remove();
				listChants.Items.Insert(index, listViewItemWithCheck);
			}
		}

		/// <summary>
		/// Adds a default ChantHeader to m_ChantHeaders and as a selected row scrolled into view;
		/// it becomes the header that the combos edit.
		/// </summary>
		private void NewChantReference()
		{
			m_ChantHeader = new ChantHeader();

			m_ChantHeaders.Add(m_ChantHeader);
		
			ListViewItem listViewItemWithCheck = m_ChantHeader.ConvertToListViewItem();

			listViewItemWithCheck.Selected = true;
			listChants.Items.Add(listViewItemWithCheck);
			listChants.TopItem = listViewItemWithCheck;

			statusBar.Text = "New reference created - Ready";
		}

		/// <summary>
		/// Confirmation is asked first; a No or Cancel answer returns before anything is removed.
		/// The removed header is m_ChantHeader, while the removed row is the selected one, so the
		/// two must refer to the same reference, as listChants_SelectedIndexChanged sets them.
		/// </summary>
		private void RemoveChantReference()
		{
			DialogResult popRes;
			popRes = m_UserMessages.ShowMessage(23);

			if (listChants.SelectedItems.Count <= 0)
			{ 
				m_UserMessages.ShowMessage(1020);
			}

			if (popRes == DialogResult.No || popRes == DialogResult.Cancel)
				return;

			if (listChants.SelectedItems.Count > 0)
			{
				m_ChantHeaders.Remove(m_ChantHeader);

				listChants.SelectedItems[0].Remove();
				m_ChantHeader = null;

				statusBar.Text = "Reference removed - Ready";
			}
		}

		/// <summary>
		/// Uses the ChantHeader copy constructor to add a duplicate of the current reference, which
		/// then becomes current. With no current header nothing happens.
		/// </summary>
		private void CloneChantReference()
		{
			if (m_ChantHeader == null)
				return;

			m_ChantHeader = new ChantHeader(m_ChantHeader);
			m_ChantHeaders.Add(m_ChantHeader);

			ListViewItem listViewItemWithCheck = m_ChantHeader.ConvertToListViewItem();

			listViewItemWithCheck.Selected = true;
			listChants.Items.Add(listViewItemWithCheck);
			listChants.TopItem = listViewItemWithCheck;

			statusBar.Text = "Reference cloned - Ready";
		}
	
		//******************************************************************
		//
		//	SPEECH
		//
		//******************************************************************

		private void ExportSpeech()
		{
			// listSpeech holds CommentaryHeader objects; for each selected one, both its hdr entry
			// and its dat entry are extracted to the export folder, and the status shows how many
			// headers were handled.
			int nrExported = 0;

			foreach (CommentaryHeader currentHeader in listSpeech.SelectedItems)
			{
				m_HdrBig.ExportFile(currentHeader.HdrFileName, m_ExportFolder);
				m_DatBig.ExportFile(currentHeader.DatFileName, m_ExportFolder);
				nrExported ++;
			}

			statusBar.Text = nrExported.ToString() + " Export operation completed - Ready";
		}

		/// <summary>
		/// Only a clonable header can be removed. After confirmation it leaves the header
		/// collection, both archives and the list, and the current header and sound collection are
		/// set to null, so later edits need a new selection from listSpeech.
		/// </summary>
		private void RemoveTarget()
		{
			if (m_CommentaryHeader.IsClonable)
			{
				DialogResult popRes;
				popRes = m_UserMessages.ShowMessage(24);
				if (popRes == DialogResult.No || popRes == DialogResult.Cancel)
					return;
				m_CommentaryHeaders.Remove(m_CommentaryHeader);
				m_HdrBig.Delete(m_CommentaryHeader.HdrFileName);
				m_DatBig.Delete(m_CommentaryHeader.DatFileName);
				listSpeech.Items.Remove(m_CommentaryHeader);
				listSound.Items.Clear();
				m_CommentaryHeader = null;
				m_CommentarySounds = null;

				statusBar.Text = "Player removed - Ready";
				return;
			}
			else
			{
				m_UserMessages.ShowMessage(1021);

				statusBar.Text = "Cannot remove - Ready";
			}
		}

		/// <summary>
		/// Creates a copy of the current commentary for the target picked in comboSearch. The
		/// current sounds are written as a new dat and the cloned header as a new hdr, both named
		/// after the new target's id; both are imported into their archives, and the copy is listed
		/// and made current. Returns true only when every step succeeded.
		/// </summary>
		private bool QuickCloneTarget()
		{
			int id;
			string idName;
			IdObject anObject;
			
			if (m_CommentaryHeader == null || ! m_CommentaryHeader.IsClonable)
			{
				m_UserMessages.ShowMessage(1021);
				statusBar.Text = "Cannot clone - Ready";
				return false;
			}

			id = 0;
			idName = null;

			anObject = (IdObject) comboSearch.SelectedItem;

			// The picked object must match the header's target kind by its runtime class name. For
			// example, a Player header with a Team picked stops here. Target kinds without a case
			// accept any object.
			switch (m_CommentaryHeader.TargetType)
			{
				case ETargetType.Player:
					if (anObject.GetType().Name != "Player")
					{
						statusBar.Text = "Unable to complete the operation";
						return false;
					}
					break;
				case ETargetType.Team:
					if (anObject.GetType().Name != "Team")
					{
						statusBar.Text = "Unable to complete the operation";
						return false;
					}
					break;
				case ETargetType.Stadium:
					if (anObject.GetType().Name != "Stadium")
					{
						statusBar.Text = "Unable to complete the operation";
						return false;
					}
					break;
			}
			
			id     = anObject.Id;
			idName = anObject.ToString();

			//	
			//	=> Save in the temp folder the dat & hdr file with the new name, import the dat one
			//
			
			string commName;
			string fileRadix = null;

			fileRadix = m_CommentaryHeader.GetNameRadix();

			// The padded id is appended to the header's name radix, so each target id gives its
			// own file names in the export folder.
			string targetIdPadString = m_CommentaryHeader.IntToPadString(id);
			
			fileRadix = m_ExportFolder + @"\" + fileRadix + targetIdPadString;

			string datFullName = fileRadix + ".dat";
			string hdrFullName = fileRadix + ".hdr";
			commName = Path.GetFileName(hdrFullName);

			// The hdr name is checked against the archive before anything is written. A target
			// that already has commentary under that name stops here, with no file created.
			if (m_HdrBig.GetArchivedFileIndex(commName) >= 0)
			{
				m_UserMessages.ShowMessage(5054);

				statusBar.Text = "Unable to complete the operation";
				return false;
			}

			// The new dat is written from m_CommentarySounds as it is held in memory.
			m_CommentarySounds.Save(datFullName);
			
			// Once imported, the dat entry stays in m_DatBig even if a later step returns false.
			m_DatBig.ImportNewFile(datFullName, false);
			
			//
			//	=> Clone the CommentaryHeader, replace fields with new target, create the hdr file (a new one) and import it
			//     Add the header to the commentaryHeaders
			//

			CommentaryHeader currCopy = m_CommentaryHeader.Clone();
			currCopy.TargetId = id;
			currCopy.TargetName = idName;
			currCopy.TargetObject = anObject;

			commName = Path.GetFileName(hdrFullName);
			commName = Path.GetFileNameWithoutExtension(hdrFullName);
			// The header's Name is the new file name without extension, matching the entry names
			// used in the archives.
			currCopy.Name = commName;
				
			commName = Path.GetFileName(datFullName);
			
			// The hdr file is written only after the target fields are set, so it carries the new
			// target.
			currCopy.Save(hdrFullName);
			
			m_HdrBig.ImportNewFile(hdrFullName, false);

			// The archived entry is looked up by bare file name and linked to the copy as
			// theFifaFile; a null result stops before the copy is added to any collection or list.
			FifaFile hdrFile = m_HdrBig.GetArchivedFile(Path.GetFileName(hdrFullName));
			
			currCopy.theFifaFile = hdrFile;

			if (hdrFile == null)
			{
				m_UserMessages.ShowMessage(10022);

				statusBar.Text = "Unable to complete the operation";
				return false;
			}
		
			m_CommentaryHeaders.Add(currCopy);

			// Under Mono, adding to the sorted list raises selection changes that reset
			// m_CommentaryHeader, so the copy becomes current once it is listed.
			listSpeech.Items.Add(currCopy);

			m_CommentaryHeader = currCopy;

			// The copy is selected and scrolled to the top of the visible rows.
			listSpeech.SelectedItem = m_CommentaryHeader;
			listSpeech.TopIndex = listSpeech.Items.IndexOf(listSpeech.SelectedItem);
			
			statusBar.Text = "Cloned - Ready";
			
			return true;
		}

		/// <summary>
		/// Moves the current commentary to another target by cloning it and then removing the
		/// original. If the clone fails nothing changes; if the removal is cancelled at its prompt,
		/// both the original and the clone remain.
		/// </summary>
		private void QuickReassignTarget()
		{
			CommentaryHeader oldTarget = m_CommentaryHeader;

			if (! QuickCloneTarget())
			{
				return;
			}	

			CommentaryHeader newTarget = m_CommentaryHeader;

			// RemoveTarget acts on m_CommentaryHeader, so the original is made current again for
			// the removal.
			m_CommentaryHeader = oldTarget;
			RemoveTarget();

			// RemoveTarget leaves the current header and sounds null and clears listSound. The
			// clone is restored here, and the selection handler is called directly to reload its
			// sounds.
			m_CommentaryHeader = newTarget;

			listSpeech.SelectedItem = m_CommentaryHeader;
			listSpeech.TopIndex = listSpeech.Items.IndexOf(listSpeech.SelectedItem);

			// The handler does not read its event arguments, so null is passed.
			listSpeech_SelectedIndexChanged(listSpeech, null);

			statusBar.Text = "Reassigned - Ready";
		}

		//******************************************************************
		//
		//	MENUS
		//
		//******************************************************************

		private void menuSave_Click(object sender, System.EventArgs e)
		{
			// Saving follows the mode set when a file was opened: 1 chants, saved only when
			// ChantsAreOk accepts them; 2 commentary; 3 songs.
			if (m_OpenFileFlag)
			{
				switch (m_CurrentEditing)
				{
					case 1 :
						if (ChantsAreOk())
						{
							SaveChants();
						}
						break;

					case 2 :
						SaveCommentary();
						break;

					case 3 :
						SaveSongs();
						break;

					default:
						break;
				}
			}
		}

		private void menuClose_Click(object sender, System.EventArgs e)
		{
			// CloseFile runs only when AskAndSave returns true; otherwise the file stays open.
			if (AskAndSave())
			{
				CloseFile();
			}		
		}

		private void menuExit_Click(object sender, System.EventArgs e)
		{
			if (m_OpenFileFlag)
			{
				// The flag is cleared once the answer lets the program exit, so closing the window
				// does not ask again; Cancel keeps the file open.
				if (AskAndSave())
				{
					m_OpenFileFlag = false;
					Application.Exit();
				}
			}
			else
			{
				Application.Exit();
			}
		}
		
		/// <summary>
		/// Any open file is closed first, after AskAndSave allows it. The database and the chants
		/// are then opened. If OpenChants fails, mode 1 is still set but menus and panels are
		/// disabled and the flag stays false, so Save does nothing.
		/// </summary>
		private void menuChants_Click(object sender, System.EventArgs e)
		{
			Refresh();

			if (m_OpenFileFlag)
			{
				if (AskAndSave())
				{
					CloseFile();
				}
				else
				{
					return;
				}
			}
			
			if (! OpenDb())
			{
				statusBar.Text = "Failed while opening fifa.db - Ready";
				return;
			}

			if (! OpenChants())
			{
				m_CurrentEditing	= 1;
				m_OpenFileFlag = false;

				EnableMenus(false);
				EnablePanels(false, m_CurrentEditing);

				return;
			}
			
			m_CurrentEditing	= 1;
			m_OpenFileFlag = true;

			EnableMenus(true);
			EnablePanels(true, m_CurrentEditing);

			// OpenDb loaded new team, player and league objects: clearing the type makes the
			// first reference shown refill the combos from them.
			m_ChantHeader = null;
			comboChantType.SelectedIndex = -1;
			// Headers are built from m_ChantsBin, and the first one becomes current; this needs at
			// least one header in the collection.
			m_ChantHeaders = new ChantHeaders(m_ChantsBin);
			m_ChantHeader = (ChantHeader) m_ChantHeaders[0];

			// Sounds and headers are loaded into the panels only after the state above is set.
			ChantsSoundsToPanel();
			ChantsHeadersToPanel();
		}

		/// <summary>
		/// Each language menu item only chooses the pair of archive names: the hdr archive is
		/// looked up inside audio.big, and the dat archive is opened as a separate file in the
		/// audio folder.
		/// </summary>
		private void menuEngComm_Click(object sender, System.EventArgs e)
		{
			m_HdrBigFileName = "hdr_eng.big";
			m_DatBigFileName = "dat_eng.big";
			OpenCommentary();
		}

		private void menuItaComm_Click(object sender, System.EventArgs e)
		{
			m_HdrBigFileName = "hdr_ita.big";
			m_DatBigFileName = "dat_ita.big";
			OpenCommentary();	
		}

		private void menuFraComm_Click(object sender, System.EventArgs e)
		{
			m_HdrBigFileName = "hdr_fre.big";
			m_DatBigFileName = "dat_fre.big";
			OpenCommentary();	
		}

		private void menuGerComm_Click(object sender, System.EventArgs e)
		{
			m_HdrBigFileName = "hdr_ger.big";
			m_DatBigFileName = "dat_ger.big";
			OpenCommentary();	
		}

		private void menuSpaComm_Click(object sender, System.EventArgs e)
		{
			m_HdrBigFileName = "hdr_spa.big";
			m_DatBigFileName = "dat_spa.big";
			OpenCommentary();	
		}

		private void menuDutCommentary_Click(object sender, System.EventArgs e)
		{
			m_HdrBigFileName = "hdr_dut.big";
			m_DatBigFileName = "dat_dut.big";
			OpenCommentary();	
		}

		private void menuSong_Click(object sender, System.EventArgs e)
		{
			if (m_OpenFileFlag)
			{
				if (AskAndSave())
				{
					CloseFile();
				}
				else
				{
					return;
				}
			}
			
			if (! OpenSongs())
			{
				return;
			}

			m_CurrentEditing = 3;
			m_OpenFileFlag = true;

			EnableMenus(true);
			EnablePanels(true, m_CurrentEditing);
		}

		//******************************************************************
		//
		//		COMMENTARY
		//
		//******************************************************************

		private void OpenCommentary()
		{
			// Opens commentary for the language chosen by the calling menu item; any open file is
			// closed first or, if AskAndSave says no, nothing happens.
			if (m_OpenFileFlag)
			{
				if (AskAndSave())
				{
					CloseFile();
				}
				else
				{
					return;
				}
			}

			Refresh();
			
			statusBar.Text = "Opening commentary ...";

			m_AudioBig = new FifaBigFile(m_AudioFolder + @"\audio.big");

			if (m_AudioBig == null)
			{
				m_UserMessages.ShowMessage(Messages.e_FileNotValidBig);
				statusBar.Text = "Failed while opening audio.big";
				return;
			}

			int ix = m_AudioBig.GetArchivedFileIndex(m_HdrBigFileName);
			FifaFile hdrFile = m_AudioBig.GetArchivedFile(m_HdrBigFileName);

			if (ix == -1)
			{
				m_UserMessages.ShowMessage(10022);
				statusBar.Text = "Failed while opening hdr file";
				return;
			}
			
			// The nested hdr archive is opened from its entry in audio.big and stored back into
			// the same slot of m_AudioBig.Files, so audio.big's entry list holds the opened
			// archive object.
			m_HdrBig = new FifaBigFile(m_AudioBig.Files[ix]);
			m_AudioBig.Files[ix] = m_HdrBig;
			
			if (m_HdrBig == null)
			{
				m_UserMessages.ShowMessage(10022);
				statusBar.Text = "Failed while opening hdr file";
				return;
			}
			
			m_DatBig = new FifaBigFile(m_AudioFolder + @"\" + m_DatBigFileName);

			if (m_DatBig == null)
			{
				m_UserMessages.ShowMessage(10023);
				statusBar.Text = "Failed while opening dat file";
				return;
			}

			// The database is opened before the headers are read and before the search combo is
			// filled from FifaEnvironment's lists.
			OpenDb();
			
			m_CommentaryHeaders = new CommentaryHeaders(m_HdrBig);
			CommentaryHeadersToPanel();
			
			m_CurrentEditing	= 2;
			m_OpenFileFlag = true;
			EnableMenus(true);
			EnablePanels(true, m_CurrentEditing);

			// The combo holds players, then stadiums, then teams. Selecting index 0 gives
			// QuickCloneTarget a selected item from the start.
			comboSearch.Items.Clear();
			comboSearch.Items.AddRange(FifaEnvironment.Players.ToArray());
			comboSearch.Items.AddRange(FifaEnvironment.Stadiums.ToArray());
			comboSearch.Items.AddRange(FifaEnvironment.Teams.ToArray());
			comboSearch.Text = String.Empty;
			comboSearch.SelectedIndex = 0;
			m_CurrentSearchIndex = 0;

			statusBar.Text = "Ready";
		}

		/// <summary>
		/// Asks to save and closes the open file; when nothing is open, or the answer stops the
		/// close, the state is unchanged.
		/// </summary>
		private void CheckForSave()
		{
			if (m_OpenFileFlag == true)
			{
				if (AskAndSave())
				{
					CloseFile();
				}
			}
		}

		/// <summary>
		/// Opens the same two archives as OpenCommentary, without the save prompt, database, header
		/// list or panel changes.
		/// </summary>
		private void OpenCommentaryBig()
		{
			statusBar.Text = "Opening commentary ...";

   	      m_AudioBig = new FifaBigFile(m_AudioFolder + @"\audio.big");

			if (m_AudioBig == null)
			{
				m_UserMessages.ShowMessage(Messages.e_FileNotValidBig);
				statusBar.Text = "Failed while opening audio.big";
				return;
			}


			int ix = m_AudioBig.GetArchivedFileIndex(m_HdrBigFileName);
			FifaFile hdrFile = m_AudioBig.GetArchivedFile(m_HdrBigFileName);

			if (ix == -1)
			{
				m_UserMessages.ShowMessage(10022);
				statusBar.Text = "Failed while opening hdr file";
				return;
			}
			
			m_HdrBig = new FifaBigFile(m_AudioBig.Files[ix]);
			m_AudioBig.Files[ix] = m_HdrBig;
			
			if (m_HdrBig == null)
			{
				m_UserMessages.ShowMessage(10022);
				statusBar.Text = "Failed while opening hdr file";
				return;
			}
			
			m_DatBig = new FifaBigFile(m_AudioFolder + @"\" + m_DatBigFileName);

			if (m_DatBig == null)
			{
				m_UserMessages.ShowMessage(10023);
				statusBar.Text = "Failed while opening dat file";
			}
		}

		//************************************************************************
		//
		//		START SCREEN
		//

		private void textRootFolder_TextChanged(object sender, System.EventArgs e)
		{
			// Every edit of the root folder also moves the audio folder. For example, a root of
			// "root" gives "root\data\audio".
			FifaEnvironment.RootDir = textRootFolder.Text;
			m_AudioFolder = textRootFolder.Text + @"\data\audio";
		}


		/// <summary>
		/// Setting textRootFolder.Text fires its TextChanged handler, which updates RootDir and the
		/// audio folder. The dialog is disposed after each use.
		/// </summary>
		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			folderBrowser.SelectedPath = FifaEnvironment.RootDir;
			folderBrowser.ShowNewFolderButton = false;
			folderBrowser.Description = "Select the root folder";

			if (folderBrowser.ShowDialog(this) == DialogResult.OK)
			{
				textRootFolder.Text = folderBrowser.SelectedPath;
			}

			folderBrowser.Dispose();
		}
		
		//****************************************************************
		//			Processes Events

		private void processAudacity_Exited(object sender, System.EventArgs e)
		{
			// Runs when the external editor closes. The edited wav is imported only if its last
			// write time differs from m_EditDateTime, so a file that was opened but not saved
			// leaves everything as it was. The form is enabled again at the end of every path.
			m_EditFileFlag = false;

			if (File.Exists(m_EditFileName))
			{
				DateTime lastWriteTime = File.GetLastWriteTime(m_EditFileName);

				if (m_EditDateTime != lastWriteTime)
				{
					string asfName;

					switch (m_CurrentEditing)
					{
						// The converted chant replaces the one in the audio folder, as ImportChant puts it.
						case 1:
							// In chant mode the converted asf is copied into the audio folder
							// under its own file name, overwriting any file of that name.
							asfName = ConvertWavToAsf(m_EditFileName);

							if (asfName != null)
							{
								File.Copy(asfName, m_AudioFolder + "\\" + Path.GetFileName(asfName), true);
								File.Delete(asfName);
								statusBar.Text = m_EditFileName + " Imported";
							}
							else
							{
								statusBar.Text = "Failed to convert " + m_EditFileName;
							}
							break;

						case 2:
							asfName = ConvertWavToAsf(m_EditFileName);

							if (asfName != null)
							{
								// The sound goes into the slot selected now; with no selection the
								// index is -1 and ImportSoundInDat does nothing.
								int ix = listSound.SelectedIndex;
								ImportSoundInDat(ix, asfName);
								File.Delete(asfName);
								statusBar.Text = m_EditFileName + " Imported";
							}
							else
							{
								statusBar.Text = "File not found: " + m_EditFileName;					
							}
							break;

						case 3:
							asfName = ConvertWavToAsf(m_EditFileName);
							// The song file is taken from m_SongHeader's name. For example, Name
							// "intro" means intro.sng in the audio folder, which the converted
							// file overwrites.
							string songName = m_AudioFolder + @"\" + m_SongHeader.Name;
							songName += ".sng";

							if (asfName != null)
							{
								File.Copy(asfName, songName, true);
								File.Delete(asfName);
								statusBar.Text = m_EditFileName + " Imported";
							}
							else
							{
								statusBar.Text = "File not found: " + m_EditFileName;					
							}
							break;

						default:
							break;
					}
				}
				else
				{
					statusBar.Text = "Ready";
				}
			}
			else
			{
				statusBar.Text = "Ready";
			}

			this.Enabled = true;
		}

		//***********************************************************************
		//						Combo and Text Boxes
		//

		private void comboChantType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Combo positions 0 to 3 map to enum values one higher; for example, index 2 becomes
			// (EChantType)3. The identifier and event combos are refilled for that type (teams,
			// regions, players, leagues) whenever the index changes, even if the header already
			// has that type. Index -1 is reached only while m_ChantHeader is null, so it returns
			// here.
			if (m_ChantHeader == null)	return;

			int comboIndex = comboChantType.SelectedIndex;
			EChantType chantType = (EChantType) (comboIndex + 1);

			switch (comboIndex)
			{
				case 0 :
					comboIdentifier.Items.Clear();
					comboIdentifier.Items.AddRange(FifaEnvironment.Teams.ToArray());
					m_TeamEvents.InitializeCombo(comboEvent);
					break;

				case 1 :
					m_Regions.InitializeCombo(comboIdentifier);
					m_RegionEvents.InitializeCombo(comboEvent);
					break;

				case 2 :
					comboIdentifier.Items.Clear();
					comboIdentifier.Items.AddRange(FifaEnvironment.Players.ToArray());
					m_PlayerEvents.InitializeCombo(comboEvent);
					break;

				case 3 :
					comboIdentifier.Items.Clear();
					comboIdentifier.Items.AddRange(FifaEnvironment.Leagues.ToArray());
					m_LeagueEvents.InitializeCombo(comboEvent);
					break;
			}
			
			if (m_ChantHeader.ChantType != chantType)
			{
				m_ChantHeader.ChantType = chantType;
				
				ListViewItem listViewItemWithCheck = m_ChantHeader.ConvertToListViewItem();

				listViewItemWithCheck.Selected = true;
				
				comboIndex = listChants.SelectedIndices[0];
				
				// With Sorting set, a ListView places inserted items by sort order; switching it
				// off keeps the rebuilt row at its old index.
				listChants.Sorting = SortOrder.None;
				listChants.Sorting = SortOrder.None;
				
				listChants.SelectedItems[0].Remove();
				listChants.Items.Insert(comboIndex, listViewItemWithCheck);

				// Selecting the first identifier and event fires their handlers, which write a
				// matching Id and Event into the header for its new type.
				comboIdentifier.SelectedIndex = 0;
				comboEvent.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Makes the picked header current and loads its sounds from the dat entry named by the
		/// header. If that entry is missing, the header is current but the sound collection is not
		/// reloaded.
		/// </summary>
		private void listSpeech_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_CommentaryHeader = (CommentaryHeader) listSpeech.SelectedItem;

			if (m_CommentaryHeader == null)  return;
			
			FifaFile datFile = m_DatBig.GetArchivedFile(m_CommentaryHeader.DatFileName);

			if (datFile == null)
			{
				statusBar.Text = "hdr dat mismatch";
				return;
			}

			m_CommentarySounds = new SoundCollection(datFile);

			CommentarySoundsToPanel();

		}

		private void comboIdentifier_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_ChantHeader == null)	return;

			IdObject anObject = null;
			string regionName = "";
			int id = 0;

			int comboIndex = comboChantType.SelectedIndex;

			// Regions map a display name to an id through m_Regions; the other types take Id from
			// the selected IdObject, and a null selection returns before the header is changed.
			switch (comboIndex)
			{
				case 0 :
					anObject = (IdObject) comboIdentifier.SelectedItem;
					if (anObject == null) return;

					id = anObject.Id;
					break;

				case 1 :
					regionName = (string) comboIdentifier.SelectedItem;
					id = m_Regions.GetId(regionName);
					break;

				case 2 :
					anObject = (IdObject) comboIdentifier.SelectedItem;
					if (anObject == null) return;

					id = anObject.Id;
					break;

				case 3 :
					anObject = (IdObject) comboIdentifier.SelectedItem;
					if (anObject == null) return;

					id = anObject.Id;
					break;
			}

			// Only a real change rebuilds the row, in place and with sorting off, as the other
			// combo handlers do.
			if (m_ChantHeader.Id != id)
			{
				m_ChantHeader.Id = id;

				ListViewItem listViewItemWithCheck = m_ChantHeader.ConvertToListViewItem();

				listViewItemWithCheck.Selected = true;

				listChants.Sorting = SortOrder.None;

				comboIndex = listChants.SelectedIndices[0];
				listChants.SelectedItems[0].Remove();
				listChants.Items.Insert(comboIndex, listViewItemWithCheck);
			}
		}

		/// <summary>
		/// The event name is turned into an id by the event table of the current chant type and
		/// cast to EChantEvent. If the chant type index matches no case, the event stays 0.
		/// </summary>
		private void comboEvent_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_ChantHeader == null)	return;

			string eventName = (string) comboEvent.SelectedItem;
			EChantEvent anEvent = 0;

			int comboIndex = comboChantType.SelectedIndex;

			switch (comboIndex)
			{
				case 0 :
					anEvent = (EChantEvent)	m_TeamEvents.GetId(eventName);
					break;

				case 1 :
					anEvent = (EChantEvent)	m_RegionEvents.GetId(eventName);
					break;

				case 2 :
					anEvent = (EChantEvent)	m_PlayerEvents.GetId(eventName);
					break;

				case 3 :
					anEvent = (EChantEvent)	m_LeagueEvents.GetId(eventName);
					break;
			}

			if (m_ChantHeader.Event != anEvent)
			{
				m_ChantHeader.Event = anEvent;

				ListViewItem listViewItemWithCheck = m_ChantHeader.ConvertToListViewItem();

				listViewItemWithCheck.Selected = true;
				
				comboIndex = listChants.SelectedIndices[0];
				
				listChants.SelectedItems[0].Remove();
				listChants.Items.Insert(comboIndex, listViewItemWithCheck);
			}
		}

		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			m_AboutForm.labelProduct.Text = "Sound Master 08";
			m_AboutForm.labelRelease.Text = "Release 1.02";
			
			m_AboutForm.ShowDialog();
		}

		private void menuTempFolder_Click(object sender, System.EventArgs e)
		{
			FifaEnvironment.ShowOptions();
		}

		private void listSound_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only song mode uses this. The selected row indexes m_SongHeaders in the same order
			// as the list.
			if (m_CurrentEditing == 3) 
			{	
				int ix = listSound.SelectedIndex;

				if (ix >= 0)
				{
					m_SongHeader = (SongHeader) m_SongHeaders[ix];
				
					// A null entry means the slot has no song file; its boxes are cleared and the
					// setters below skip it.
					if (m_SongHeader != null)
					{
						textSongInfo1.Text = m_SongHeader.Info1;
						textSongInfo2.Text = m_SongHeader.Info2;
						textSongInfo3.Text = m_SongHeader.Info3;

						statusBar.Text = "Ready";
					}
					else
					{
						textSongInfo1.Text = "";
						textSongInfo2.Text = "";
						textSongInfo3.Text = "";

						statusBar.Text = "Song not present in the directory";
					}
				}
			}
		}

		private void textSongInfo1_TextChanged(object sender, System.EventArgs e)
		{
			// An empty slot has no header; its boxes are only cleared.
			if (m_SongHeader != null)
				m_SongHeader.Info1 = textSongInfo1.Text;
		}

		private void textSongInfo2_TextChanged(object sender, System.EventArgs e)
		{
			if (m_SongHeader != null)
				m_SongHeader.Info2 = textSongInfo2.Text;
		}

		private void textSongInfo3_TextChanged(object sender, System.EventArgs e)
		{
			if (m_SongHeader != null)
				m_SongHeader.Info3 = textSongInfo3.Text;
		}

		/// <summary>
		/// The remaining menu handlers only forward to the chant, sample and speech methods.
		/// </summary>
		private void menuImportChantsAsf_Click(object sender, System.EventArgs e)
		{
			ImportChantAsf();
		}
		
		private void menuImportChantsWav_Click(object sender, System.EventArgs e)
		{
			ImportChant();
		}

		private void menuExportChantsAsf_Click(object sender, System.EventArgs e)
		{
			ExportChantAsf();
		}

		private void menuExportChantsWav_Click(object sender, System.EventArgs e)
		{
			ExportChant();
		}

		private void menuChantsEdit_Click(object sender, System.EventArgs e)
		{
			EditChant();
		}

		private void menuChantsRemove_Click(object sender, System.EventArgs e)
		{
			RemoveChant();
		}

		private void menuNewReference_Click(object sender, System.EventArgs e)
		{
			NewChantReference();
		}

		private void menuCloneReference_Click(object sender, System.EventArgs e)
		{
			CloneChantReference();
		}

		private void menuRemoveReference_Click(object sender, System.EventArgs e)
		{
			RemoveChantReference();
		}

		private void menuImportSound_Click(object sender, System.EventArgs e)
		{
			ImportSample();
		}

		private void menuExportSound_Click(object sender, System.EventArgs e)
		{
			ExportSample();
		}

		private void menuEditSound_Click(object sender, System.EventArgs e)
		{
			EditSample();
		}

		private void menuImportSpeech_Click(object sender, System.EventArgs e)	
		{
			ImportSpeech();
		}
	}
}

/*
 * Form event handlers that pass menu and toolbar actions to the form's editing routines. They also
 * switch between language commentary archives, filter and search the speech list, play the
 * selected sound, and pack or unpack zip patches. Most state lives in fields shared with the rest
 * of the partial class. m_HdrBigFileName and m_DatBigFileName must be set before OpenCommentary
 * runs. The m_TargetType, m_FilterType and m_FilterBy fields, together with the m_NeedFilter flag,
 * decide what Filter copies from m_CommentaryHeaders into listSpeech. m_CurrentEditing picks which
 * export feeds the audio player. The comboShow, comboFilter and comboBy boxes form a cascade, and
 * each change reruns the filter.
 */
using System;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Media;
using System.Xml.Serialization;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.AudioVideoPlayback;
using FifaLibrary08;
using ICSharpCode.SharpZipLib.Zip;

namespace SoundMaster
{
  public partial class SoundMasterForm : System.Windows.Forms.Form
  {
    
    // ++++++++++++++++++ Menu Stuff

    #region Menu

    private void menuExportSpeech_Click(object sender, System.EventArgs e)
    {
      ExportSpeech();
    }

    private void menuClonePlayer_Click(object sender, System.EventArgs e)
    {
      QuickCloneTarget();
    }

    private void menuRemovePlayer_Click(object sender, System.EventArgs e)
    {
      RemoveTarget();
    }

    private void menuExportSong_Click(object sender, System.EventArgs e)
    {
      ExportSong();
    }

    private void menuImportSong_Click(object sender, System.EventArgs e)
    {
      ImportSong();
    }

    private void menuEditSong_Click(object sender, System.EventArgs e)
    {
      EditSong();
    }

    private void menuBraComm_Click(object sender, System.EventArgs e)
    {
      // Each language entry sets the matching header/data archive pair first, because
      // OpenCommentary reads these two fields.
      m_HdrBigFileName = "hdr_brp.big";
      m_DatBigFileName = "dat_brp.big";
      OpenCommentary();
    }

    private void menuDanComm_Click(object sender, System.EventArgs e)
    {
      m_HdrBigFileName = "hdr_dan.big";
      m_DatBigFileName = "dat_dan.big";
      OpenCommentary();
    }

    private void menuGreComm_Click(object sender, System.EventArgs e)
    {
      m_HdrBigFileName = "hdr_gre.big";
      m_DatBigFileName = "dat_gre.big";
      OpenCommentary();
    }

    private void menuHunComm_Click(object sender, System.EventArgs e)
    {
      m_HdrBigFileName = "hdr_hun.big";
      m_DatBigFileName = "dat_hun.big";
      OpenCommentary();
    }

    private void menuKorComm_Click(object sender, System.EventArgs e)
    {
      m_HdrBigFileName = "hdr_kor.big";
      m_DatBigFileName = "dat_kor.big";
      OpenCommentary();
    }

    private void menuMexComm_Click(object sender, System.EventArgs e)
    {
      m_HdrBigFileName = "hdr_mex.big";
      m_DatBigFileName = "dat_mex.big";
      OpenCommentary();
    }

    private void menuNorComm_Click(object sender, System.EventArgs e)
    {
      m_HdrBigFileName = "hdr_nor.big";
      m_DatBigFileName = "dat_nor.big";
      OpenCommentary();
    }

    private void menuPolComm_Click(object sender, System.EventArgs e)
    {
      m_HdrBigFileName = "hdr_pol.big";
      m_DatBigFileName = "dat_pol.big";
      OpenCommentary();
    }

    private void menuPorComm_Click(object sender, System.EventArgs e)
    {
      m_HdrBigFileName = "hdr_por.big";
      m_DatBigFileName = "dat_por.big";
      OpenCommentary();
    }

    private void menuRusComm_Click(object sender, System.EventArgs e)
    {
      m_HdrBigFileName = "hdr_rus.big";
      m_DatBigFileName = "dat_rus.big";
      OpenCommentary();
    }

    private void menuSweComm_Click(object sender, System.EventArgs e)
    {
      m_HdrBigFileName = "hdr_swe.big";
      m_DatBigFileName = "dat_swe.big";
      OpenCommentary();
    }

    private void menuImportAllPlayers_Click(object sender, System.EventArgs e)
    {
      // Imports every file in the export folder whose name matches pn*.hdr in a single call. If
      // none match, the array is empty.
      string[] files = Directory.GetFiles(m_ExportFolder, "pn*.hdr");
      ImportSelectedSpeech(files);
    }

    private void SoundMasterForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The flag is cleared before asking, so a later close event does not prompt to save again.
      if (m_OpenFileFlag)
      {
        m_OpenFileFlag = false;
        AskAndSave();
      }
    }

    private void menuEnableAllMessages_Click(object sender, System.EventArgs e)
    {
      m_UserMessages.EnableMessages(true);
    }

    private void menuHelpFile_Click(object sender, System.EventArgs e)
    {
      // Try Opening the correct file for the user's language:
      CultureInfo currentCult = CultureInfo.CurrentUICulture;
      // For a culture such as German, the code looks for launchDir\de\SoundMaster08.htm. If that
      // folder or file is missing, it opens SoundMaster08.htm by a relative name instead.
      string lang = currentCult.TwoLetterISOLanguageName;
      string helpFile = m_LaunchDir + "\\" + lang;
      if (Directory.Exists(helpFile))
      {
        helpFile = helpFile + "\\SoundMaster08.htm";
        if (File.Exists(helpFile))
        {
          Help.ShowHelp(this, helpFile);
          return;
        }
      }      
      
      Help.ShowHelp(this, "SoundMaster08.htm");
    }


    // ++++++++++++++++++++++++ Chants Patch ++++++++++++++++++++++++

    private void menuCreateChantsPatch_Click(object sender, System.EventArgs e)
    {
      this.Refresh();
      CreateChantPatchForm frm = new CreateChantPatchForm(this);
      frm.ShowDialog();
      frm.Dispose();
    }

    /// <summary>
    /// Reads the whole stream into one buffer sized to its Length. It computes the CRC-32 and sets
    /// the size on the entry before PutNextEntry, then writes the data. A null stream shows message
    /// 10025 and returns false, and nothing is added to the zip.
    /// </summary>
    public bool AddStreamToZip(ZipOutputStream zip, Stream inputStream, string fileName)
    {
      if (inputStream == null)
      {
        m_UserMessages.ShowMessage(10025);
        return false;
      }
      
      ICSharpCode.SharpZipLib.Checksum.Crc32 crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
      byte[] buffer = new byte[inputStream.Length];
      inputStream.Read(buffer, 0, buffer.Length);
      ZipEntry entry = new ZipEntry(fileName);
      entry.DateTime = DateTime.Now;
      entry.Size = inputStream.Length;
      crc.Reset();
      crc.Update(buffer);
      entry.Crc = crc.Value;

      zip.PutNextEntry(entry);

      zip.Write(buffer, 0, buffer.Length);

      return true;
    }

    private void menuLoadChantsPatch_Click(object sender, System.EventArgs e)
    {
      this.Refresh();
      LoadChantsPatchForm frm = new LoadChantsPatchForm(this);
      frm.ShowDialog();
      frm.Dispose();

      // Rebuilds both chant panels after the dialog closes so they show whatever the patch loaded.
      ChantsSoundsToPanel();
      ChantsHeadersToPanel();
    }

    /// <summary>
    /// Writes one entry under exportFolder, keeping its relative folders. Entries with no file
    /// name, such as folder entries, are skipped. Any entry whose full path resolves outside
    /// exportFolder is also skipped, and no file is written for it.
    /// </summary>
    private void ZipExtractSingleFile(ZipInputStream zip, ZipEntry zipEntry, string exportFolder)
    {
      string directory = Path.GetDirectoryName(zipEntry.Name);
      string fileName = Path.GetFileName(zipEntry.Name);
      if (fileName != String.Empty)
      {
        string baseFolder = Path.GetFullPath(exportFolder + "\\");
        string targetPath = Path.GetFullPath(exportFolder + "\\" + zipEntry.Name);
        if (!targetPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
          return;
        Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
        FileStream fileStream = File.Create(targetPath);
        int size = 2048;
        byte[] data = new byte[2048];
        while (true)
        {
          // ZipInputStream.Read returns 0 at the end of the current entry, so this loop copies
          // only that entry, 2048 bytes at a time.
          size = zip.Read(data, 0, data.Length);
          if (size > 0)
          {
            fileStream.Write(data, 0, size);
          }
          else
          {
            break;
          }
        }
        fileStream.Close();
      }
    }

    /// <summary>
    /// GetNextEntry moves the stream to the next entry and returns null after the last one. Each
    /// entry is extracted before the loop advances.
    /// </summary>
    public void ZipExtractAllFiles(ZipInputStream zip, string exportFolder)
    {
			ZipEntry theEntry;
			while ((theEntry = zip.GetNextEntry()) != null)
			{
        ZipExtractSingleFile(zip, theEntry, exportFolder);
			}
    }

    // ++++++++++++++++++++++++ Commentary Patch ++++++++++++++++++++++++

    private void menuCreateCommentaryPatch_Click(object sender, System.EventArgs e)
    {
      this.Refresh();
      CreateCommPatchForm frm = new CreateCommPatchForm(this);
      frm.ShowDialog();
      frm.Dispose();
    }

    private void menuLoadCommentaryPatch_Click(object sender, System.EventArgs e)
    {
      this.Refresh();
      LoadCommPatchForm frm = new LoadCommPatchForm(this);
      frm.ShowDialog();
      frm.Dispose();
    }

    

    #endregion

    #region Play Audio File

    /// <summary>
    /// Double-clicking while a sound plays stops it by loading Silence.wav and re-enables
    /// toolStripRight. Otherwise the current editor exports its selection: 1 is a chant, 2 a sample
    /// and 3 a song. The returned file is then played.
    /// </summary>
    private void listSound_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (m_Audio != null && m_Audio.Playing)
      {
        toolStripRight.Enabled = true;
        m_Audio.Open(m_LaunchDir + "\\Silence.wav");
        return;
      }
      
      string file = null;
      switch (m_CurrentEditing)
      {
        case 1:
          file = ExportChant();
          break;
        case 2:
          file = ExportSample();
          break;
        case 3:
          file = ExportSong();
          break;
      }

      // A null path means no editor matched or the export produced no file, so nothing is played.
      if (file == null)
        return;
      
      // The Audio object is created once and its Ending handler attached once. Later plays reopen
      // files on the same object.
      if (m_Audio == null)
      {
        m_Audio = new Audio(file, true);
        m_Audio.Ending += new System.EventHandler(audio_Ending);
      }
      else
        m_Audio.Open(file, true);

      // The disabled toolbar marks playback in progress, and audio_Ending checks for it.
      toolStripRight.Enabled = false;
    }

    private void audio_Ending(object sender, System.EventArgs e)
    {
      // Only a playback started here, which left the toolbar disabled, is reset by loading
      // Silence.wav and enabling the toolbar again.
      if (!toolStripRight.Enabled)
      {
        m_Audio.Open(m_LaunchDir + "\\Silence.wav");
        toolStripRight.Enabled = true;
      }
    }
    #endregion

    private void stripButtonImportSpeech_Click(object sender, System.EventArgs e)
    {
      ImportSpeech();
    }

    private void stripButtonExportSpeech_Click(object sender, System.EventArgs e)
    {
      ExportSpeech();
    }

    private void stripButtonCloneTarget_Click(object sender, System.EventArgs e)
    {
      QuickCloneTarget();
    }

    private void stripButtonRemoveTarget_Click(object sender, System.EventArgs e)
    {
      RemoveTarget();
    }

    private void stripButtonAssignTarget_Click(object sender, System.EventArgs e)
    {
      QuickReassignTarget();
    }

    private void stripButtonImportSound_Click(object sender, System.EventArgs e)
    {
      ImportSample();
    }

    private void stripButtonExportSound_Click(object sender, System.EventArgs e)
    {
      ExportSample();
    }

    private void stripButtonEditSample_Click(object sender, System.EventArgs e)
    {
      EditSample();
    }

    private void stripButtonImportChantAsf_Click(object sender, System.EventArgs e)
    {
      ImportChantAsf();
    }

    private void stripButtonExportChantAsf_Click(object sender, System.EventArgs e)
    {
      ExportChantAsf();
    }

    private void stripButtonImportChantWav_Click(object sender, System.EventArgs e)
    {
      ImportChant();
    }

    private void stripButtonExportChantWav_Click(object sender, System.EventArgs e)
    {
      ExportChant();
    }

    private void stripButtonEditChant_Click(object sender, System.EventArgs e)
    {
      EditChant();
    }

    private void stripButtonRemoveChant_Click(object sender, System.EventArgs e)
    {
      RemoveChant();
    }

    private void stripButtonNewReference_Click(object sender, System.EventArgs e)
    {
      NewChantReference();
    }

    private void stripButtonRemoveReference_Click(object sender, System.EventArgs e)
    {
      RemoveChantReference();
    }

    private void stripButtonCloneReference_Click(object sender, System.EventArgs e)
    {
      CloneChantReference();
    }

    private void stripButtonEditSong_Click(object sender, System.EventArgs e)
    {
      EditSong();
    }

    private void stripButtonImportSong_Click(object sender, System.EventArgs e)
    {
      ImportSong();
    }

    private void stripButtonExportSong_Click(object sender, System.EventArgs e)
    {
      ExportSong();
    }

    private void comboSearchtarget_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      SearchTarget();
    }

    private void stripButtonSearchAgain_Click(object sender, System.EventArgs e)
    {
      SearchTarget();
    }

    /// <summary>
    /// Searches listSpeech cyclically for a header whose TargetName ends with the chosen search
    /// text, starting just after the last hit. For example, with 5 items and a last hit at 3, it
    /// checks 4, 0, 1, 2 and then 3 itself before giving up.
    /// </summary>
    private void SearchTarget()
    {
      string target = comboSearch.SelectedItem.ToString();
      int sIndex = m_CurrentSearchIndex;
      int count = listSpeech.Items.Count;

      // An empty list reports nothing and leaves the status bar as it was.
      if (count == 0)
        return;
      if (m_CurrentSearchIndex >= count)
        m_CurrentSearchIndex = count - 1;
      sIndex++;
      if (sIndex >= count)
        sIndex = 0;
      while (true)
      {
        CommentaryHeader item = (CommentaryHeader)listSpeech.Items[sIndex];
        if (item.TargetName.EndsWith(target))
        {
          listSpeech.SelectedIndex = sIndex;
          listSpeech.TopIndex = sIndex;
          statusBar.Text = "Target Found";
          m_CurrentSearchIndex = sIndex;
          return;
        }
        // The current index is checked for a match before this test, so the whole list, including
        // the previous hit, is visited exactly once.
        if (sIndex == m_CurrentSearchIndex)
          break;
        sIndex++;
        if (sIndex == count)
          sIndex = 0;
      }
      statusBar.Text = "Target Not Found";
    }

    private void othersToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      OpenFileDialog openFileDialog1 = new OpenFileDialog();
      openFileDialog1.InitialDirectory = m_AudioFolder;
      openFileDialog1.Title = "Select a language .bi file";
      openFileDialog1.Filter = "Commenatry Files(*.big)|dat_*.big";
      openFileDialog1.FilterIndex = 1;
      openFileDialog1.Multiselect = false;
      string fileName = null;

      if (openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        fileName = openFileDialog1.FileName;
      }

      openFileDialog1.Dispose();
      if (fileName != null)
      {
        // The header archive name is built from the chosen data file by replacing "dat" with
        // "hdr", so dat_xyz.big pairs with hdr_xyz.big.
        m_DatBigFileName = Path.GetFileName(fileName);
        m_HdrBigFileName = m_DatBigFileName.Replace("dat", "hdr");
      }

      OpenCommentary();
    }

    /// <summary>
    /// Sets the target kind, then refills the filter choices and the search list for that kind.
    /// Index 0 shows every kind and offers all players, stadiums and teams for searching.
    /// </summary>
    private void comboShow_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (comboShow.SelectedIndex < 0) return;
      m_NeedFilter = true;

      switch (comboShow.SelectedIndex)
      {
        case 0: //All
          m_TargetType = ETargetType.Undefined;
          comboFilter.Items.Clear();
          comboFilter.Items.Add("All");
          comboFilter.Items.Add("Country");
          comboFilter.Items.Add("Team");
          // Moving the filter box from -1 to 0 raises its own handler, which filters at once with
          // the new m_TargetType.
          comboFilter.SelectedIndex = 0;
          comboSearch.Items.Clear();
          comboSearch.Items.AddRange(FifaEnvironment.Players.ToArray());
          comboSearch.Items.AddRange(FifaEnvironment.Stadiums.ToArray());
          comboSearch.Items.AddRange(FifaEnvironment.Teams.ToArray());
          comboSearch.Text = string.Empty;
          // Choosing the first search entry raises comboSearch_SelectedIndexChanged, which updates
          // textId and may start a search.
          comboSearch.SelectedIndex = 0;
          m_CurrentSearchIndex = 0;
          break;
        case 1:
          m_TargetType = ETargetType.Player;
          comboFilter.Items.Clear();
          comboFilter.Items.Add("All");
          comboFilter.Items.Add("Country");
          comboFilter.Items.Add("Team");
          comboFilter.Items.Add("Player");
          comboFilter.SelectedIndex = 0;
          comboSearch.Items.Clear();
          comboSearch.Items.AddRange(FifaEnvironment.Players.ToArray());
          comboSearch.Text = string.Empty;
          comboSearch.SelectedIndex = 0;
          m_CurrentSearchIndex = 0;
          break;
        case 2:
          m_TargetType = ETargetType.Stadium;
          comboFilter.Items.Clear();
          comboFilter.Items.Add("All");
          comboFilter.Items.Add("Stadium");
          comboFilter.SelectedIndex = 0;
          comboSearch.Items.Clear();
          comboSearch.Items.AddRange(FifaEnvironment.Stadiums.ToArray());
          comboSearch.Text = string.Empty;
          comboSearch.SelectedIndex = 0;
          m_CurrentSearchIndex = 0;
          break;
        case 3:
          m_TargetType = ETargetType.Team;
          comboFilter.Items.Clear();
          comboFilter.Items.Add("All");
          comboFilter.Items.Add("Country");
          comboFilter.Items.Add("Team");
          comboFilter.SelectedIndex = 0;
          comboSearch.Items.Clear();
          comboSearch.Items.AddRange(FifaEnvironment.Teams.ToArray());
          comboSearch.Text = string.Empty;
          comboSearch.SelectedIndex = 0;
          m_CurrentSearchIndex = 0;
          break;
      }

      // If the nested filter handler already ran, it cleared m_NeedFilter, so this call returns
      // without rebuilding the list.
      Filter();
    }

    private void comboFilter_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (comboFilter.SelectedIndex < 0) return;
      m_NeedFilter = true;

      // Filters are told apart by the type of the first element of each FifaEnvironment list. This
      // requires those lists to be non-empty. "All" clears the type and disables comboBy.
      if (comboFilter.SelectedItem.ToString() == "All")
      {
        m_FilterType = null;
        comboBy.Enabled = false;
        comboBy.Items.Clear();
        comboBy.Text = string.Empty;
      }
      else if (comboFilter.SelectedItem.ToString() == "Country")
      {
        m_FilterType = FifaEnvironment.Countries[0].GetType();
        comboBy.Enabled = true;
        comboBy.Items.Clear();
        comboBy.Items.AddRange(FifaEnvironment.Countries.ToArray());
        // Selecting the first value raises comboBy_SelectedIndexChanged, which stores m_FilterBy
        // and filters.
        comboBy.SelectedIndex = 0;
      }
      else if (comboFilter.SelectedItem.ToString() == "Team")
      {
        m_FilterType = FifaEnvironment.Teams[0].GetType();
        comboBy.Enabled = true;
        comboBy.Items.Clear();
        comboBy.Items.AddRange(FifaEnvironment.Teams.ToArray());
        comboBy.SelectedIndex = 0;
      }
      else if (comboFilter.SelectedItem.ToString() == "Stadium")
      {
        m_FilterType = FifaEnvironment.Stadiums[0].GetType();
        comboBy.Enabled = true;
        comboBy.Items.Clear();
        comboBy.Items.AddRange(FifaEnvironment.Stadiums.ToArray());
        comboBy.SelectedIndex = 0;
      }
      else if (comboFilter.SelectedItem.ToString() == "Player")
      {
        m_FilterType = FifaEnvironment.Players[0].GetType();
        comboBy.Enabled = true;
        comboBy.Items.Clear();
        comboBy.Items.AddRange(FifaEnvironment.Players.ToArray());
        comboBy.SelectedIndex = 0;
      }

      Filter();
    }

    private void comboBy_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      m_FilterBy = (IdObject)comboBy.SelectedItem;
      m_NeedFilter = true;
      Filter();
    }

    /// <summary>
    /// Rebuilds listSpeech from m_CommentaryHeaders, but only when m_NeedFilter is set. Each
    /// handler that changes a criterion sets the flag before calling this, and the flag is cleared
    /// at the end.
    /// </summary>
    private void Filter()
    {
      if (!m_NeedFilter)
        return;
      listSpeech.Items.Clear();
      
      foreach (CommentaryHeader item in m_CommentaryHeaders)
      {
        // With the type set to Undefined, speech for every kind of target passes this check.
        if (m_TargetType != ETargetType.Undefined && item.TargetType != m_TargetType)
          continue;

        bool accepted = true;
        if (m_FilterType != null)
        {
          // The branches are chosen by the filter type's class name. A Country filter matches
          // players and teams whose m_Country is m_FilterBy. A Team filter matches players playing
          // for that team, or the team itself. Player and Stadium filters match only that exact
          // object. Any other combination is rejected, as is a header with no target object.
          if (m_FilterType.Name == "Country")
          {
            switch (item.TargetType)
            {
              case ETargetType.Player:
                Player player = (Player)item.TargetObject;
                accepted = player != null && player.m_Country == m_FilterBy;
                break;
              case ETargetType.Team:
                Team team = (Team)item.TargetObject;
                accepted = team != null && team.m_Country == m_FilterBy;
                break;
              default:
                accepted = false;
                break;
            }
          }
          else if (m_FilterType.Name == "Team")
          {
            switch (item.TargetType)
            {
              case ETargetType.Player:
                Player player = (Player)item.TargetObject;
                accepted = player != null && player.IsPlayingFor((Team)m_FilterBy);
                break;
              case ETargetType.Team:
                Team team = (Team)item.TargetObject;
                accepted = team != null && team == (Team)m_FilterBy;
                break;
              default:
                accepted = false;
                break;
            }
          }
          else if (m_FilterType.Name == "Player")
          {
            switch (item.TargetType)
            {
              case ETargetType.Player:
                Player player = (Player)item.TargetObject;
                accepted = player != null && player == (Player)m_FilterBy;
                break;
              default:
                accepted = false;
                break;
            }
          }
          else if (m_FilterType.Name == "Stadium")
          {
            switch (item.TargetType)
            {
              case ETargetType.Stadium:
                Stadium stadium = (Stadium)item.TargetObject;
                accepted = stadium != null && stadium == (Stadium)m_FilterBy;
                break;
              default:
                accepted = false;
                break;
            }
          }
        }

        if (accepted)
          listSpeech.Items.Add(item);
      }

      m_NeedFilter = false;
    }

    /// <summary>
    /// Always shows the selected target's Id in textId. m_ChangingTarget skips the search while the
    /// target is being changed.
    /// </summary>
    private void comboSearch_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      IdObject item = (IdObject)comboSearch.SelectedItem;
      textId.Text = item.Id.ToString();
      if (m_ChangingTarget)
        return;
      SearchTarget();
    }

    #region Sample Functions

    private void stripButtonPlaySound_Click(object sender, System.EventArgs e)
    {
      // Passes null arguments, which the double-click handler never reads. A toolbar click
      // therefore toggles playback the same way a double-click does.
      listSound_MouseDoubleClick(null, null);
    }

    private void stripButtonCopySample_Click(object sender, EventArgs e)
    {
      CopySample();
    }

    private void stripButtonPasteSample_Click(object sender, EventArgs e)
    {
      PasteSample();
    }

    private void copySampleToClipboardToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      CopySample();
    }

    private void pasteSampleFromClipboardToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      PasteSample();  
    }
    #endregion
  }
}

/*
 * Drives the roster, transfer and formation tabs of the team editor. Selection handlers store the
 * picked roster entry in m_CurrentTeamPlayer and the picked candidate in m_CurrentAvailablePlayer,
 * and EnableRosterButtons reads both, together with m_CurrentTeam and m_CurrentAvailableTeam, to
 * decide which buttons are active. Transfer and call actions change Team rosters and then rebuild
 * the list views from the model. m_ChangeAvailablePlayerFlag, m_ChangeNumberFlag and
 * m_ChangeFormationFlag are cleared during programmatic updates and set again afterwards, so
 * handlers guarded by them do nothing while the form fills its own controls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using FifaLibrary08;
using FifaControls08;

namespace CreationMaster08
{
	public partial class TeamForm : System.Windows.Forms.Form
	{
		#region Init Available Players
		/// <summary>
		/// Rebuilds the candidate list from FifaEnvironment.Players filtered by filterObject.
		/// Because the flag is cleared on entry, a nested call made during the rebuild returns at
		/// once.
		/// </summary>
		private void InitListViewPlayersAvailable(IdObject filterObject, bool excludeYoung)
		{
			if (m_ChangeAvailablePlayerFlag == false)
			{
				return;
			}

			m_ChangeAvailablePlayerFlag = false;

			// save sort order
            IComparer columnSorter = listViewPlayersAvailable.ListViewItemSorter;

			// The sorter is detached while items are added so the list is not re-sorted on each
			// Add, and it is reattached at the end so the user's column sort applies to the new
			// items.
			listViewPlayersAvailable.ListViewItemSorter = null;

			listViewPlayersAvailable.BeginUpdate();

			listViewPlayersAvailable.Items.Clear();

			PlayerList players = (PlayerList) FifaEnvironment.Players.Filter(filterObject);

			for (int i = 0; i < players.Count; i++)
			{
				Player player = (Player) players[i];

				// When excludeYoung is true, players with an Id above 400000 are left out: Id
				// 400001 is skipped and Id 400000 is kept. When it is false, every filtered player
				// is shown.
				if (player.Id <= 400000 || excludeYoung == false)
				{
					// Columns are surname, first name, role acronym and average role attribute,
					// and the Tag holds the Player that the selection and double-click handlers
					// read back.
					ListViewItem lvi = new ListViewItem(player.m_surname);
					lvi.Tag = player;
					lvi.SubItems.Add(player.m_firstname);

					string acronym = player.GetRoleAcronym();
					lvi.SubItems.Add(acronym);

					int average = player.GetAverageRoleAttribute();
					lvi.SubItems.Add(average.ToString());

					this.listViewPlayersAvailable.Items.Add(lvi);
				}
			}

			if (this.listViewPlayersAvailable.Items.Count > 0)
			{
				listViewPlayersAvailable.Items[0].Selected = true;
			}

			listViewPlayersAvailable.EndUpdate();

			EnableRosterButtons();

			listViewPlayersAvailable.ListViewItemSorter = columnSorter;

			m_ChangeAvailablePlayerFlag = true;
		}
		#endregion

		#region Init Teams
		/// <summary>
		/// The transfer button needs a selected roster player and a source team that is set,
		/// differs from the edited team and has a nonzero Id. Transfer-from and call need a
		/// candidate who is not already playing for the edited team.
		/// </summary>
		private void EnableRosterButtons()
		{
			if (this.m_CurrentTeamPlayer != null)
			{
				this.buttonRosterLetFree.Enabled = true;

				if (
					this.m_CurrentAvailableTeam != null &&
					this.m_CurrentAvailableTeam != m_CurrentTeam  &&
					this.m_CurrentAvailableTeam.Id != 0)
				{
					this.buttonTransferPlayer.Enabled = true;
				}
				else
				{
					this.buttonTransferPlayer.Enabled = false;
				}
			}
			else
			{
				this.buttonTransferPlayer.Enabled = false;
				this.buttonRosterLetFree.Enabled = false;
			}
        
				//AvailablePlayers
			if (this.m_CurrentAvailablePlayer == null)
			{
				this.buttonTransferFrom.Enabled = false;
				this.buttonCall.Enabled = false;
			}
			else if (this.m_CurrentAvailablePlayer.IsPlayingFor(this.m_CurrentTeam))
			{
				this.buttonTransferFrom.Enabled = false;
				this.buttonCall.Enabled = false;
			}
			else
			{
				this.buttonTransferFrom.Enabled = true;
				this.buttonCall.Enabled = true;
			}
		}

		private void tabEditTeam_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabEditTeam.SelectedIndex >= 0)
			{
				UpdateCurrentPage();
			}
		}
		#endregion

		#region Init Roster
		/// <summary>
		/// The guard makes this return while listViewTeamPlayers_SelectedIndexChanged refills the
		/// combo. Items are numeric strings, so Convert.ToInt32 parses them, and the new number
		/// replaces column 0 of the selected row.
		/// </summary>
		private void comboRosterNumber_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_ChangeNumberFlag == false)
			{
				return;
			}

			m_ChangeNumberFlag = false;

			string item = (string) this.comboRosterNumber.SelectedItem;
			int num = Convert.ToInt32(item);

			this.m_CurrentTeamPlayer.m_jerseynumber = num;

			if (this.listViewTeamPlayers.SelectedItems.Count > 0)
			{
				ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem(this.listViewTeamPlayers.SelectedItems[0], item);
				this.listViewTeamPlayers.SelectedItems[0].SubItems[0] = subitem;
			}

			m_ChangeNumberFlag = true;
		}

		/// <summary>
		/// Writes the contract year to the model first, then mirrors it into column 3 of the
		/// selected row if a row is selected.
		/// </summary>
		private void numericRosterYear_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.m_CurrentTeamPlayer == null)
				return;

			this.m_CurrentTeamPlayer.m_yearcontractvalidtil = (int) this.numericRosterYear.Value;

			if (this.listViewTeamPlayers.SelectedItems.Count <= 0)
				return;

			ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem(this.listViewTeamPlayers.SelectedItems[0], this.m_CurrentTeamPlayer.m_yearcontractvalidtil.ToString());
			this.listViewTeamPlayers.SelectedItems[0].SubItems[3] = subitem;
		}
		
		/// <summary>
		/// Reselecting the same player returns early, so the combo is not rebuilt. The number guard
		/// is cleared first so that setting SelectedIndex to 0 does not write a number back.
		/// </summary>
		private void listViewTeamPlayers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.listViewTeamPlayers.SelectedItems.Count <= 0)
			{
				return;
			}

			TeamPlayer tp = (TeamPlayer) this.listViewTeamPlayers.SelectedItems[0].Tag;

			if (this.m_CurrentTeamPlayer == tp)
			{
				return;
			}

			m_ChangeNumberFlag = false;

			this.m_CurrentTeamPlayer = tp;
			if (this.m_CurrentTeamPlayer != null)
			{
				this.comboRosterNumber.Items.Clear();
				// The player's own number comes first and is followed by the roster's free
				// numbers, so index 0 keeps the current number.
				this.comboRosterNumber.Items.Add(this.m_CurrentTeamPlayer.m_jerseynumber.ToString());

				string[] freenumbers = this.m_CurrentTeam.m_Roster.GetFreeNumbers();
				this.comboRosterNumber.Items.AddRange(freenumbers);

				this.comboRosterNumber.SelectedIndex = 0;

				this.labelRosterName.Text = this.m_CurrentTeamPlayer.m_Player.ToString();
				this.numericRosterYear.Value = this.m_CurrentTeamPlayer.m_yearcontractvalidtil;
				this.pictureRosterTeamPlayer.Image = this.m_CurrentTeamPlayer.m_Player.GetPhoto();

				int averageStars = this.m_CurrentTeamPlayer.m_Player.GetAverageRoleAttribute();
				// Maps the average to a star image index: 78 gives 33/5 = 6, 99 gives 10, which is
				// clamped to 9, and 40 gives -1, which is clamped to 0. Integer division truncates
				// toward zero, so 42 gives 0.
				averageStars = (averageStars - 45) / 5;
				if (averageStars < 0)
				{
					averageStars = 0;
				}
				if (averageStars > 9)
				{
					averageStars = 9;
				}
				this.labelTeamPlayerStars.ImageIndex = averageStars;

				EnableRosterButtons();
			}
			else
			{
				CleanRosterTeamPlayer();
			}

			m_ChangeNumberFlag = true;
		}

		/// <summary>
		/// Resets the roster detail panel to an empty state with the year control at 2010.
		/// </summary>
		private void CleanRosterTeamPlayer()
		{
			this.m_CurrentTeamPlayer = null;
			this.labelRosterName.Text = string.Empty;
			this.comboRosterNumber.Items.Clear();
			this.comboRosterNumber.Text = string.Empty;
			this.numericRosterYear.Value = 2010;
			this.pictureRosterTeamPlayer.Image = null;
			this.labelTeamPlayerStars.ImageIndex = 0;
		}

		/// <summary>
		/// A single m_SortOrder is shared by every list using this handler, so any column click, on
		/// any list, flips the direction. Assigning a new comparer makes the list re-sort.
		/// </summary>
		private void listView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			ListView lv = (ListView) sender;

			this.m_SortOrder = (m_SortOrder == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;

			lv.ListViewItemSorter = new SoundMaster.ListViewItemComparer(e.Column, m_SortOrder);
		}

		/// <summary>
		/// Opens the selected roster player in the main editor through MainForm.CM08.JumpTo.
		/// </summary>
		private void listViewTeamPlayers_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.listViewTeamPlayers.SelectedItems.Count <= 0)
			{
				return;
			}

			TeamPlayer tp = (TeamPlayer) this.listViewTeamPlayers.SelectedItems[0].Tag;
			if (tp == null)
			{
				return;
			}

			Player player = tp.m_Player;
			if (player != null)
            {
				MainForm.CM08.JumpTo(player);
			}
		}
		#endregion

		#region Transfer
		/// <summary>
		/// The source team is the team chosen as the filter if there is one, otherwise the first
		/// non-national team the player plays for. If neither exists, the player is only added to
		/// the edited team.
		/// </summary>
		private void buttonTransferFrom_Click(object sender, System.EventArgs e)
		{
			Team remove_team = null;
			if (m_CurrentAvailableTeam != null)
			{
				remove_team = m_CurrentAvailableTeam;
			}
			else
			{
				for(int i=0; i<m_CurrentAvailablePlayer.m_PlayingForTeams.Count; i++)
				{
					Team team = (Team) m_CurrentAvailablePlayer.m_PlayingForTeams[i];
					if (team.IsNationalTeam() == false)
					{
						remove_team = team;
						break;
					}
				}
			}

			if (remove_team != null)
			{
				remove_team.RemoveTeamPlayer(m_CurrentAvailablePlayer);
			}


			m_CurrentTeam.AddTeamPlayer(m_CurrentAvailablePlayer);
			// The candidate list is refreshed only when it is filtered by a team, because only
			// then can the transfer change its contents.
			InitListViewTeamPlayers(m_CurrentTeam.m_Roster);
			if (m_CurrentAvailableTeam != null)
			{
				bool excludeYoung = this.pickUpAvailablePlayers.buttonYoungPlayer.Checked;
				InitListViewPlayersAvailable(m_CurrentAvailableTeam, excludeYoung);
			}
		}

		/// <summary>
		/// Unlike a transfer, calling a player adds him without removing him from any other team,
		/// and the candidate list is left as it is.
		/// </summary>
		private void buttonCall_Click(object sender, System.EventArgs e)
		{
			m_CurrentTeam.AddTeamPlayer(m_CurrentAvailablePlayer);
			InitListViewTeamPlayers(m_CurrentTeam.m_Roster);
		}

		private void listViewPlayersAvailable_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// An empty selection leaves the previous candidate and its details in place.
			if (this.listViewPlayersAvailable.SelectedItems.Count >= 1)
			{
				this.m_CurrentAvailablePlayer = (Player) this.listViewPlayersAvailable.SelectedItems[0].Tag;
				this.labelRosterNameFrom.Text = this.m_CurrentAvailablePlayer.ToString();
				this.pictureAvailablePlayer.Image = this.m_CurrentAvailablePlayer.GetPhoto();

				int averageStars = m_CurrentAvailablePlayer.GetAverageRoleAttribute();
				averageStars = (averageStars - 45) / 5;
				if (averageStars < 0)
				{
					averageStars = 0;
				}
				if (averageStars > 9)
				{
					averageStars = 9;
				}
				this.labelAvailablePlayerStars.ImageIndex = averageStars;

				EnableRosterButtons();
			}
		}

		private void listViewPlayersAvailable_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.listViewPlayersAvailable.SelectedItems.Count <= 0)
			{
				return;
			}

			Player player = (Player) this.listViewPlayersAvailable.SelectedItems[0].Tag;
			if (player != null)
			{
				MainForm.CM08.JumpTo(player);
			}
		}
		#endregion

		#region Formation
		/// <summary>
		/// Copies the edited team's tactics into the page controls while the formation flag is
		/// cleared.
		/// </summary>
		public void LoadFormationPage()
		{
			m_ChangeFormationFlag = false;

			// Offside Trap
			checkOffsideTrap.Checked = m_CurrentTeam.m_offsidetrap;

			// Formation
			if (this.comboTeamFormation.Items.Count != FifaEnvironment.Formations.Count)
			{
				comboTeamFormation.Items.Clear();
				comboTeamFormation.Items.AddRange(FifaEnvironment.Formations.Filter(m_CurrentTeam).ToArray());
			}
			comboTeamFormation.SelectedItem = m_CurrentTeam.m_Formation;

			// Attack and Defense tactics
			this.domainAttackTactic1.SelectedIndex = m_CurrentTeam.m_attacktactic1 - 1;
			this.domainAttack.SelectedIndex = m_CurrentTeam.m_attack;
			this.domainAttackTactic2.SelectedIndex = m_CurrentTeam.m_attacktactic2;

			this.domainDefenseTactics1.SelectedIndex = m_CurrentTeam.m_defensetactic1 - 5;
			this.domainDefenseTactics2.SelectedIndex = m_CurrentTeam.m_defensetactic2 - 5;

			this.domainMentality.SelectedIndex = m_CurrentTeam.m_teammentality - 1;

		    // Init Roster
			InitListViewRoster(m_CurrentTeam.m_Roster);

			// Init User control
			InitVisualFormation(m_CurrentTeam.m_Roster);

			m_ChangeFormationFlag = true;
		}

		/// <summary>
		/// Lists the roster with the same columns as the candidate list, skipping null slots. The
		/// Tag holds the TeamPlayer.
		/// </summary>
		private void InitListViewRoster(Roster roster)
		{
			this.listViewRoster.BeginUpdate();

			this.listViewRoster.Items.Clear();
            foreach (TeamPlayer tp in roster)
			{
				if (tp != null)
				{
					ListViewItem lvi = new ListViewItem(tp.m_Player.m_surname);
					lvi.Tag = tp;
					lvi.SubItems.Add(tp.m_Player.m_firstname);

					string acronym = tp.m_Player.GetRoleAcronym();
					lvi.SubItems.Add(acronym);

					int average = tp.m_Player.GetAverageRoleAttribute();
					lvi.SubItems.Add(average.ToString());

					this.listViewRoster.Items.Add(lvi);
				}
			}

			if (this.listViewRoster.Items.Count > 0)
			{
				listViewRoster.Items[0].Selected = true;
			}

			this.listViewRoster.EndUpdate();
		}
		#endregion
	}
}

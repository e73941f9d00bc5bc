/*
 * Event handlers for the player editor form. Each handler copies a control's value into a field of
 * m_CurrentPlayer, refreshes the appearance previews, or jumps through MainForm.CM08 to the
 * player's team, country or shoes. Most statistic and contract handlers write one field with a
 * cast and nothing more. Two flags, m_GenericAppearanceSema and m_AttributesSema, are set false
 * while a handler writes other controls from code and set true again afterwards. Load sets
 * m_IsLoaded before calling Preset.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FifaLibrary08;
using FifaControls08;

namespace ManagerMaster08
{
	public partial class PlayerForm : Form
	{
		static private Color[] c_AccPalette = { Color.White, Color.Black, Color.Blue, Color.Red, Color.Yellow };

		private void buttonRandomizeAppearance_Click(object sender, EventArgs e)
		{
			m_CurrentPlayer.RandomizeAppearance();
			// Held false while the appearance controls below are filled from the randomized
			// player, and set back to true at the end.
			m_GenericAppearanceSema = false;
			numericFaceType.Value = (decimal)m_CurrentPlayer.m_facetypeid;
			numericHairType.Value = (decimal)m_CurrentPlayer.m_hairtypeid;
			numericHeadType.Value = (decimal)m_CurrentPlayer.m_headtypeid;
			// Style and colour ids count from 1 and list indexes from 0, so id 1 selects the first
			// entry.
			domainFacialHair.SelectedIndex = m_CurrentPlayer.m_facialhairstyleid - 1;
			domainHairColor.SelectedIndex = m_CurrentPlayer.m_haircolorid - 1;
			// A player with a specific photo keeps it; only a generic photo is rebuilt from the
			// new appearance.
			if (!m_CurrentPlayer.m_HasSpecificPhoto)
			{
				viewer2DPlayerGui.Picture = (Image)m_CurrentPlayer.GetPhoto();
			}
			if (checkShow3D.Checked || checkShowTextures.Checked)
			{
				// Textures and the 3D head are rebuilt only when one of the views is shown and the
				// player has no specific head model. The cached hair and face textures are cleaned
				// first so GetAndShowTextures does not reuse the old ones.
				if (!m_CurrentPlayer.HasSpecificHeadModel)
				{
					m_CurrentPlayer.CleanHairTexture();
					m_CurrentPlayer.CleanFaceTexture();
					GetAndShowTextures();
					ShowHead3D();
				}
			}
			m_GenericAppearanceSema = true;
		}

		private void listViewPlayingTeams_DoubleClick(object sender, EventArgs e)
		{
			// A double-click on empty space selects nothing, so it is ignored. Each item's Tag
			// holds its Team.
			if (listViewPlayingTeams.SelectedItems.Count <= 0)
			{
				return;
			}

			Team team = (Team)listViewPlayingTeams.SelectedItems[0].Tag;
			if (team != null)
			{
				MainForm.CM08.JumpTo(team);
			}
		}

		private void labelCountry_DoubleClick(object sender, EventArgs e)
		{
			if (m_CurrentPlayer.m_Country != null)
			{
				MainForm.CM08.JumpTo(m_CurrentPlayer.m_Country);
			}
		}

		private void labelShoes_DoubleClick(object sender, EventArgs e)
		{
			if (m_CurrentPlayer.m_Shoes != null)
			{
				MainForm.CM08.JumpTo(m_CurrentPlayer.m_Shoes);
			}
		}

		private void trackPlayerPositioning_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_positioning = trackPlayerPositioning.Value;
			// Keeps the label's text before its first space and appends the new value, so
			// "Positioning 55" becomes "Positioning 70".
			labelPlayerPositioning.Text = labelPlayerPositioning.Text.Substring(0, labelPlayerPositioning.Text.IndexOf(' '));
			labelPlayerPositioning.Text += " " + m_CurrentPlayer.m_positioning.ToString();
			// Recomputes the group-4 mean only when the flag is set. The flag is cleared while
			// numericPhysicalSkills is written from code.
			if (m_AttributesSema)
			{
				m_AttributesSema = false;
				numericPhysicalSkills.Value = (decimal)m_CurrentPlayer.ComputeMeanAttributes(4);
				m_AttributesSema = true;
			}
		}

		private void PlayerForm_Load(object sender, EventArgs e)
		{
			m_IsLoaded = true;
			Preset();
		}

		private void toolPhoto_Click(object sender, EventArgs e)
		{
			Bitmap bitmap = viewer3D.Photo();
			// Crops a 210x190 region at (23,15) of the 3D snapshot and scales it into the top-left
			// 100x84 of a 128x128 ARGB image. The rest of the image stays transparent.
			Rectangle sourceRect = new Rectangle(23, 15, 210, 190);
			Rectangle targetRect = new Rectangle(0, 0, 100, 84);
			bitmap = FifaUtil.MakeAutoTransparent(bitmap);
			Bitmap targetImage = new Bitmap(128, 128, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			FifaUtil.RemapRectangle(bitmap, sourceRect, targetImage, targetRect);
			// The photo is saved as specific when the player has its own head model or photo, and
			// as generic otherwise.
			if (m_CurrentPlayer.HasSpecificHeadModel || m_CurrentPlayer.m_HasSpecificPhoto)
			{
				m_CurrentPlayer.SetPhoto(targetImage);
			}
			else
			{
				m_CurrentPlayer.SetGenericPhoto(targetImage);
			}
			viewer2DPlayerGui.Picture = targetImage;
		}

		private void numericAppearancesLeague_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_appearances = (int)numericAppearancesLeague.Value;
		}

		private void numericAppearancesCup_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_appearancescup = (int)numericAppearancesCup.Value;
		}

		private void numericGoalsLeague_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_goals = (int)numericGoalsLeague.Value;
		}

		private void numericGoalsCup_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_goalscup = (int)numericGoalsCup.Value;
		}

		private void numericAssistsLeague_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_assists = (int)numericAssistsLeague.Value;
		}

		private void numericAssistsCup_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_assistscup = (int)numericAssistsCup.Value;		
		}

		private void numericRedCardsLeague_ValueChanged(object sender, EventArgs e)
		{

		}

		private void numericRedCardsCup_ValueChanged(object sender, EventArgs e)
		{
		}

		private void numericYellowCardsLeague_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_yellowcards = (int)numericYellowCardsLeague.Value;
		}

		private void numericYellowCardsCup_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_yellowcardsinternational = (int)numericYellowCardsCup.Value;		
		}

		private void numericCleanSheets_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_cleansheets = (int)numericCleanSheets.Value;
		}

		private void numericForm_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_form = (int)numericForm.Value;
		}

		private void numericMorale_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_morale = (int)numericMorale.Value;
		}

		private void numericFatigue_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_fatigue = (int)numericFatigue.Value;
		}
	
		/// <summary>
		/// Maps a comboInjury index to the stored injury type id. For example, index 8 gives 18.
		/// The 20 entries must line up with the combo's items.
		/// </summary>
		private static int[] s_InjuryMap = { 0, 1, 2, 3, 4, 5, 6, 7, 18, 19, 20, 21, 22, 23, 24, 25, 38, 39, 40, 41 };
		private void numericInjurydays_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_injurydaysout = (int)numericInjurydays.Value;
			// The injury type is offered only while days out is not zero.
			if (m_CurrentPlayer.m_injurydaysout == 0)
			{
				comboInjury.Visible = false;
			}
			else
			{
				comboInjury.Visible = true;
			}
		}

		private void numericWage_ValueChanged(object sender, EventArgs e)
		{
			// The decimal control value is narrowed to float.
			m_CurrentPlayer.m_wage = (float)numericWage.Value;
		}

		private void numericBonus_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_bonus = (float)numericBonus.Value;
		}

		private void checkDisqualifiedLeague_CheckedChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_redcards = checkDisqualifiedLeague.Checked;
		}

		private void checkDisqualifiedCup_CheckedChanged(object sender, EventArgs e)
		{
			m_CurrentPlayer.m_redcardsinternational = checkDisqualifiedCup.Checked;
		}

		private void comboContractState_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, and that case is skipped. Otherwise
			// the index itself is stored as the status.
			if (comboContractState.SelectedIndex >= 0)
			{
				m_CurrentPlayer.m_contract_status = comboContractState.SelectedIndex;
			}
		}

		private void comboInjury_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Negative indexes are skipped, and the map is indexed only with a real selection.
			if (comboInjury.SelectedIndex >= 0)
			{
				m_CurrentPlayer.m_injurytype = s_InjuryMap[comboInjury.SelectedIndex];
			}
		}
	}
}

/*
 * Event handlers for the player editor's identity and appearance controls write each edited value
 * straight into the shared m_CurrentPlayer and refresh whatever view depends on it. Attribute
 * sliders also recompute a group mean, guarded by m_AttributesSema. Id edits go through the global
 * player collection with a collision check. The face, hair and head controls are gated by
 * m_GenericAppearanceSema and rebuild the photo, textures and 3D head. Some selection indices are
 * stored as-is and others shifted by one, so each handler's offset must match the player field's
 * range. Every handler dereferences m_CurrentPlayer, so it must be assigned before any control
 * raises events.
 */
using System;
using System.Windows.Forms;
using FifaControls08;
using FifaLibrary08;
namespace ManagerMaster08
{
	public partial class PlayerForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stores the slider value, rewrites the label suffix and recomputes the group mean shown
		/// in numericPhysicalSkills.
		/// </summary>
		private void trackTactical_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_tacticalawareness = trackTactical.Value;
			// The label keeps only the text before its first space and then gets the new number
			// appended, so "Tactical 60" becomes "Tactical" and then "Tactical 72". The label text
			// must already contain a space, or IndexOf returns -1 and Substring fails.
			labelTactical.Text = labelTactical.Text.Substring(0, labelTactical.Text.IndexOf(' '));
			labelTactical.Text += ' ' + m_CurrentPlayer.m_tacticalawareness.ToString();
			// m_AttributesSema both enables the recompute and blocks re-entry. Clearing it while
			// numericPhysicalSkills is written means any handler that tests the same flag skips
			// this programmatic update. Restoring it afterwards re-enables the next slider change.
			// When the flag is already false, only the player field and label change.
			if (m_AttributesSema)
			{
				m_AttributesSema = false;
				// ComputeMeanAttributes returns a value that is cast to decimal. The NumericUpDown
				// rejects values outside its Minimum–Maximum range, so the mean must stay inside
				// that range.
				numericPhysicalSkills.Value = (decimal)m_CurrentPlayer.ComputeMeanAttributes(4);
				m_AttributesSema = true;
			}
		}

		/// <summary>
		/// Same pattern as the tactical slider: store, relabel, then recompute the same group mean
		/// under the guard flag.
		/// </summary>
		private void trackPotential_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_potential = trackPotential.Value;
			labelPotential.Text = labelPotential.Text.Substring(0, labelPotential.Text.IndexOf(' '));
			labelPotential.Text += ' ' + m_CurrentPlayer.m_potential.ToString();
			if (m_AttributesSema)
			{
				m_AttributesSema = false;
				numericPhysicalSkills.Value = (decimal)m_CurrentPlayer.ComputeMeanAttributes(4);
				m_AttributesSema = true;
			}
		}
		
		/// <summary>
		/// Same store, relabel and guarded recompute sequence, applied to composure.
		/// </summary>
		private void trackPlayerComposure_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_playercomposure = trackPlayerComposure.Value;
			labelPlayerComposure.Text = labelPlayerComposure.Text.Substring(0, labelPlayerComposure.Text.IndexOf(' '));
			labelPlayerComposure.Text += ' ' + m_CurrentPlayer.m_playercomposure.ToString();
			if (m_AttributesSema)
			{
				m_AttributesSema = false;
				numericPhysicalSkills.Value = (decimal)m_CurrentPlayer.ComputeMeanAttributes(4);
				m_AttributesSema = true;
			}
		}

		/// <summary>
		/// Renames the player to the typed Id when that Id is free; otherwise it reports the clash
		/// and puts the old Id back.
		/// </summary>
		private void numericPlayerId_ValueChanged(object sender, System.EventArgs e)
		{
			int Id = (int)numericPlayerId.Value;
			// Do nothing if the current player is being 'changed'
			if (Id == m_CurrentPlayer.Id)
			{
				return;
			}
			// Check that player Id is not in use
			if (FifaEnvironment.Players.SearchId(Id) == null)
			{
				// The collection is re-keyed first and the player object is updated second. The
				// asset id follows the player Id, so cached face and hair textures tied to the old
				// Id are dropped before the face and photo are reloaded.
				FifaEnvironment.Players.ChangeId(m_CurrentPlayer, Id);
				m_CurrentPlayer.ChangeId();
				m_CurrentPlayer.m_assetid = Id;
                m_CurrentPlayer.CleanFaceTexture();
                m_CurrentPlayer.CleanHairTexture();
				LoadPlayerFace();
			    viewer2DPhoto.Picture = m_CurrentPlayer.GetPhoto();

			}
			else
			{
				// Example: typing 120 when player 120 already exists shows message 1015, and the
				// control reverts to the current Id, say 45.
				FifaEnvironment.UserMessages.ShowMessage(1015);
				numericPlayerId.Value = m_CurrentPlayer.Id;
			}
		}

		private void buttonGetId_Click(object sender, System.EventArgs e)
		{
			// GetNewId signals exhaustion with -1.
			int Id = FifaEnvironment.Players.GetNewId();
			if (Id == -1)
			{
				FifaEnvironment.UserMessages.ShowMessage(5050); // No new Id left to be used
			}
			else
			{
				// Assigning the control raises numericPlayerId_ValueChanged, which does the actual
				// rename.
				numericPlayerId.Value = Id;
			}
		}
		
		/// <summary>
		/// Every keystroke stores the name and hands the player to pickUpControl again.
		/// </summary>
		private void textFirstName_TextChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_firstname = textFirstName.Text;
			pickUpControl.SwitchObject(m_CurrentPlayer);
		}

		private void textSurname_TextChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_surname = textSurname.Text;
			pickUpControl.SwitchObject(m_CurrentPlayer);
		}
		
		/// <summary>
		/// A null selection falls back to the collection's first country, so m_Country and
		/// m_nationality always end up set and matching.
		/// </summary>
		private void comboCountry_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Country ThisCountry = (Country)comboCountry.SelectedItem;
			if (ThisCountry != null)
			{
				m_CurrentPlayer.m_nationality = ThisCountry.Id;
				// The country is looked up again by Id rather than taken from the selected item,
				// so m_Country is the collection's own instance for that Id.
				m_CurrentPlayer.m_Country = FifaEnvironment.Countries.SearchCountry(m_CurrentPlayer.m_nationality);
			}
			else
			{
				m_CurrentPlayer.m_Country = (Country)FifaEnvironment.Countries[0];
				m_CurrentPlayer.m_nationality = m_CurrentPlayer.m_Country.Id;
			}
		}

		private void dateBirthDate_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_birthdate = dateBirthDate.Value;
		}

		private void domainPreferredPosition_SelectedItemChanged(object sender, System.EventArgs e)
		{
			// The zero-based index is stored unchanged, unlike the reputation and development
			// selectors, which add one.
			m_CurrentPlayer.m_preferredposition1 = domainPreferredPosition.SelectedIndex;
		}
		
		/// <summary>
		/// RandomizeIdentity changes the player first. Each control assignment below then raises
		/// that control's handler, which writes the same value back into the player.
		/// </summary>
		private void buttonRandomizeIdentity_Click(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.RandomizeIdentity();
			numericHeight.Value = m_CurrentPlayer.m_height;
			domainBody.SelectedIndex = m_CurrentPlayer.m_bodysizecode;
			numericWeight.Value = m_CurrentPlayer.m_weight;
			domainPreferredFoot.SelectedIndex = m_CurrentPlayer.m_preferredfoot;
			domainLegs.SelectedIndex = m_CurrentPlayer.m_legs;
			domainSocks.SelectedIndex = m_CurrentPlayer.m_socks;
			domainWeakFootAbility.SelectedIndex = m_CurrentPlayer.m_weakfootability;
			domainSleeves.SelectedIndex = m_CurrentPlayer.m_sleevelength;
			dateBirthDate.Value = m_CurrentPlayer.m_birthdate;
			domainAccessory1.SelectedIndex = m_CurrentPlayer.m_accessoryid1;
			// Accessory colours are stored one-based and the palette is zero-based, so colour 1
			// maps to c_AccPalette[0]. A stored colour of 0 would index -1.
			pictureColorAcc1.BackColor = c_AccPalette[m_CurrentPlayer.m_accessorycolor1 - 1];
			domainAccessory2.SelectedIndex = m_CurrentPlayer.m_accessoryid2;
			pictureColorAcc2.BackColor = c_AccPalette[m_CurrentPlayer.m_accessorycolor2 - 1];
		}
		
		private void numericHeight_ValueChanged(object sender, System.EventArgs e)
		{
			// The decimal control value is cast to int, which truncates any fractional part.
			m_CurrentPlayer.m_height = (int)numericHeight.Value;
		}

		private void numericWeight_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_weight = (int)numericWeight.Value;
		}
		
		private void domainLegs_SelectedItemChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_legs = domainLegs.SelectedIndex;
		}

		private void domainBody_SelectedItemChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_bodysizecode = domainBody.SelectedIndex;
		}

		private void domainPreferredFoot_SelectedItemChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_preferredfoot = domainPreferredFoot.SelectedIndex;
		}

		private void domainWeakFootAbility_SelectedItemChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_weakfootability = domainWeakFootAbility.SelectedIndex;
		}

		private void domainSleeves_SelectedItemChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_sleevelength = domainSleeves.SelectedIndex;
		}

		private void domainSocks_SelectedItemChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_socks = domainSocks.SelectedIndex;
		}
		
		private void textJerseyName_TextChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_jerseyname = textJerseyName.Text;
		}
		
		/// <summary>
		/// Selection 0 hides the colour swatch and any other selection shows it. The stored colour
		/// is kept either way.
		/// </summary>
		private void domainAccessory1_SelectedItemChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_accessoryid1 = domainAccessory1.SelectedIndex;
			pictureColorAcc1.Visible = m_CurrentPlayer.m_accessoryid1 != 0;
		}
		
		private void domainAccessory2_SelectedItemChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_accessoryid2 = domainAccessory2.SelectedIndex;
			pictureColorAcc2.Visible = m_CurrentPlayer.m_accessoryid2 != 0;
		}
		
		private void domainAccessory3_SelectedItemChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_accessoryid3 = domainAccessory3.SelectedIndex;
			pictureColorAcc3.Visible = m_CurrentPlayer.m_accessoryid3 != 0;
		}
			
		private void domainAccessory4_SelectedItemChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_accessoryid4 = domainAccessory4.SelectedIndex;
			pictureColorAcc4.Visible = m_CurrentPlayer.m_accessoryid4 != 0;
		}
			
		private void domainAccessory5_SelectedItemChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_accessoryid5 = domainAccessory5.SelectedIndex;
			pictureColorAcc5.Visible = m_CurrentPlayer.m_accessoryid5 != 0;
		}
		
		private void pictureColorAcc1_Click(object sender, System.EventArgs e)
		{
			// The dialog receives the zero-based palette index. The result is stored one-based, so
			// picking palette entry 3 stores 4.
			ColorSelector ThisCS = new ColorSelector(c_AccPalette, m_CurrentPlayer.m_accessorycolor1 - 1);
			DialogResult ThisDialogResult = ThisCS.ShowDialog();
			// If the dialog is cancelled or closed, the player and the swatch stay unchanged.
			if (ThisDialogResult == DialogResult.OK)
			{
				m_CurrentPlayer.m_accessorycolor1 = ThisCS.SelectedIndex + 1;
				pictureColorAcc1.BackColor = ThisCS.SelectedColor;
			}
			// Dispose is called explicitly because a form shown with ShowDialog is hidden, not
			// disposed, when it closes.
			ThisCS.Dispose();
		}
		
		private void pictureColorAcc2_Click(object sender, System.EventArgs e)
		{
			// Same one-based colour exchange as accessory 1, applied to slot 2.
			ColorSelector ThisCS = new ColorSelector(c_AccPalette, m_CurrentPlayer.m_accessorycolor2 - 1);
			DialogResult ThisDialogResult = ThisCS.ShowDialog();
			if (ThisDialogResult == DialogResult.OK)
			{
				m_CurrentPlayer.m_accessorycolor2 = ThisCS.SelectedIndex + 1;
				pictureColorAcc2.BackColor = ThisCS.SelectedColor;
			}
			ThisCS.Dispose();
		}

		private void pictureColorAcc3_Click(object sender, System.EventArgs e)
		{
			// Same colour dialog flow, applied to accessory slot 3.
			ColorSelector ThisCS = new ColorSelector(c_AccPalette, m_CurrentPlayer.m_accessorycolor3 - 1);
			DialogResult ThisDialogResult = ThisCS.ShowDialog();
			if (ThisDialogResult == DialogResult.OK)
			{
				m_CurrentPlayer.m_accessorycolor3 = ThisCS.SelectedIndex + 1;
				pictureColorAcc3.BackColor = ThisCS.SelectedColor;
			}
			ThisCS.Dispose();
		}

		private void pictureColorAcc4_Click(object sender, System.EventArgs e)
		{
			// Same colour dialog flow, applied to accessory slot 4.
			ColorSelector ThisCS = new ColorSelector(c_AccPalette, m_CurrentPlayer.m_accessorycolor4 - 1);
			DialogResult ThisDialogResult = ThisCS.ShowDialog();
			if (ThisDialogResult == DialogResult.OK)
			{
				m_CurrentPlayer.m_accessorycolor4 = ThisCS.SelectedIndex + 1;
				pictureColorAcc4.BackColor = ThisCS.SelectedColor;
			}
			ThisCS.Dispose();
		}

		private void pictureColorAcc5_Click(object sender, System.EventArgs e)
		{
			// Same colour dialog flow, applied to accessory slot 5.
			ColorSelector ThisCS = new ColorSelector(c_AccPalette, m_CurrentPlayer.m_accessorycolor5 - 1);
			DialogResult ThisDialogResult = ThisCS.ShowDialog();
			if (ThisDialogResult == DialogResult.OK)
			{
				m_CurrentPlayer.m_accessorycolor5 = ThisCS.SelectedIndex + 1;
				pictureColorAcc5.BackColor = ThisCS.SelectedColor;
			}
			ThisCS.Dispose();
		}
		
		private void numericShoes_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_shoecolor = (int)numericShoes.Value;
			// The shoe preview is rebuilt from the stored colour number on each change.
			viewer2DShoes.Picture = Shoes.GetShoes(m_CurrentPlayer.m_shoecolor);
		}
		
		private void comboSignFor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Entry 0 clears both the team reference and its id, which is stored as 0.
			if (comboSignFor.SelectedIndex == 0)
			{
				m_CurrentPlayer.m_WouldSignTeam = null;
				m_CurrentPlayer.m_wouldsignfor = 0;
			}
			else
			{
				m_CurrentPlayer.m_WouldSignTeam = (Team)comboSignFor.SelectedItem;
				// The id is copied from the team only when the selected item is not null.
				if (m_CurrentPlayer.m_WouldSignTeam != null)
				{
					m_CurrentPlayer.m_wouldsignfor = m_CurrentPlayer.m_WouldSignTeam.Id;
				}
			}
		}
		
		private void comboNotSignFor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Mirrors comboSignFor: entry 0 clears the link, and any other entry stores the team
			// and its Id.
			if (comboNotSignFor.SelectedIndex == 0)
			{
				m_CurrentPlayer.m_WouldNotSignTeam = null;
				m_CurrentPlayer.m_wouldnotsignfor = 0;
			}
			else 
			{
				m_CurrentPlayer.m_WouldNotSignTeam = (Team)comboNotSignFor.SelectedItem;
				if (m_CurrentPlayer.m_WouldNotSignTeam != null)
				{
					m_CurrentPlayer.m_wouldnotsignfor = m_CurrentPlayer.m_WouldNotSignTeam.Id;
				}
			}
		}
		
		private void numericRetirementAge_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_retirementage = (int)numericRetirementAge.Value;
		}

		private void numericLearningSpeed_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_learningspeed = (int)numericLearningSpeed.Value;
		}

		private void domainInternationalReputation_SelectedItemChanged(object sender, System.EventArgs e)
		{
			// The first list entry is stored as 1, so the stored range starts at 1, not 0.
			m_CurrentPlayer.m_internationalreputation = domainInternationalReputation.SelectedIndex + 1;
		}
		
		private void domainDevelopmentType_SelectedItemChanged(object sender, System.EventArgs e)
		{
			// Stored one-based, like reputation.
			m_CurrentPlayer.m_developmenttypecode = domainDevelopmentType.SelectedIndex + 1;
		}

		private void domainDevelopmentStyle_SelectedItemChanged(object sender, System.EventArgs e)
		{
			// Stored one-based, like development type.
			m_CurrentPlayer.m_developmentstylecode = domainDevelopmentStyle.SelectedIndex + 1;
		}
		
		private void domainPlayingStyle_SelectedItemChanged(object sender, System.EventArgs e)
		{
			// Stored zero-based, with no offset.
			m_CurrentPlayer.m_playingstyle = domainPlayingStyle.SelectedIndex;
		}

		private void numericCelebration_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_celebration = (int)numericCelebration.Value;
		}
		
		/// <summary>
		/// Each trait checkbox from here on copies its Checked state into one bool on the player.
		/// Opposite pairs, such as high and low training work rate, are stored independently of
		/// each other.
		/// </summary>
		private void checkFlexible_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_flexibility = checkFlexible.Checked;
		}

		private void checkInjuryProne_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_injuryprone = checkInjuryProne.Checked;
		}

		private void checkAdaptability_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_adaptability = checkAdaptability.Checked;
		}

		private void checkAmbition_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_ambition = checkAmbition.Checked;
		}

		private void checkFansFavourite_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_fansfavourite = checkFansFavourite.Checked;
		}

		private void checkHighClubIdentification_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_highclubidentification = checkHighClubIdentification.Checked;
		}

		private void checkLowClubIdentification_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_lowclubidentification = checkLowClubIdentification.Checked;
		}

		private void checkMediaDarling_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_mediadarling = checkMediaDarling.Checked;
		}
		
		private void checkScandalProne_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_scandalprone = checkScandalProne.Checked;
		}

		private void checkHighTraining_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_hightrainingworkrate = checkHighTraining.Checked;
		}

		private void checkLowTraining_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_lowtrainingworkrate = checkLowTraining.Checked;
		}
		
		private void checkInflexible_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_inflexible = checkInflexible.Checked;
		}

		private void checkLeadership_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_leadership = checkLeadership.Checked;
		}

		private void checkLowconcentration_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_lowconcentration = checkLowconcentration.Checked;
		}

		private void checkStaysongoalline_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_staysongoalline = checkStaysongoalline.Checked;
		}
		
		private void checkRushesoutofgoal_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_rushesoutofgoals = checkRushesoutofgoal.Checked;
		}
		
		private void checkPuncher_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_puncher = checkPuncher.Checked;
		}
		
		private void checkPushesupforcorners_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_pushesforcorners = checkPushesupforcorners.Checked;
		}
		
		private void checkSelfish_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_selfish = checkSelfish.Checked;
		}
		
		private void checkLongshottaker_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_longshottaker = checkLongshottaker.Checked;
		}
		
		private void checkDiver_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_diver = checkDiver.Checked;
		}
		
		private void checkHoldsup_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_holdsup = checkHoldsup.Checked;
		}
		
		private void checkLatecrosser_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_latecrosser = checkLatecrosser.Checked;
		}
		
		private void checkEarlycrosser_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_earlycrosser = checkEarlycrosser.Checked;
		}
		
		private void checkPlaymaker_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_playmaker = checkPlaymaker.Checked;
		}
		
		private void checkOnetimepasser_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_onetimepasser = checkOnetimepasser.Checked;
		}
		
		private void checkLongthrows_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_longthrows = checkLongthrows.Checked;
		}
		
		private void checkTechnicaldribbler_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_technicaldribbler = checkTechnicaldribbler.Checked;
		}

		private void checkComesforcrosses_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_comesforcrosses = checkComesforcrosses.Checked;
		}
		
		private void checkDivesintotackles_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_divesintotackles = checkDivesintotackles.Checked;
		}

		private void checkShowGenericTextures_CheckedChanged(object sender, System.EventArgs e)
		{
			// Rebuilds the texture preview using the checkbox's new state.
			GetAndShowTextures();
		}

		private void numericFaceType_ValueChanged(object sender, System.EventArgs e)
		{
			// When m_GenericAppearanceSema is false, the change is ignored completely and not even
			// stored in the player.
			if (m_GenericAppearanceSema)
			{
				m_CurrentPlayer.m_facetypeid = (int)numericFaceType.Value;

				// The 2D photo is regenerated from the generic parts only when the player has no
				// photo of its own.
				if (!m_CurrentPlayer.m_HasSpecificPhoto)
				{
					viewer2DPlayerGui.Picture = m_CurrentPlayer.GetPhoto();
				}

				// Textures are rebuilt only while the 3D or texture preview is showing. Cleaning
				// the cached face texture first makes GetAndShowTextures build it again, and
				// ShowHead3D then redraws the head with it.
				if (checkShow3D.Checked || checkShowTextures.Checked)
				{
					if (!m_CurrentPlayer.HasSpecificFaceTexture)
					{
						m_CurrentPlayer.CleanFaceTexture();
						GetAndShowTextures();
						ShowHead3D();
					}
				}
			}
		}
		
		private void numericHairType_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_GenericAppearanceSema)
			{
				// Same guarded flow as the face type, but here the cached hair texture is cleaned.
				m_CurrentPlayer.m_hairtypeid = (int)numericHairType.Value;

				if (!m_CurrentPlayer.m_HasSpecificPhoto)
				{
					viewer2DPlayerGui.Picture = m_CurrentPlayer.GetPhoto();
				}

				if (checkShow3D.Checked || checkShowTextures.Checked)
				{
					if (!m_CurrentPlayer.HasSpecificHairTexture)
					{
						m_CurrentPlayer.CleanHairTexture();
						GetAndShowTextures();
						ShowHead3D();
					}
				}
			}
		}
		
		private void domainFacialHair_SelectedItemChanged(object sender, System.EventArgs e)
		{
			if (m_GenericAppearanceSema)
			{
				// The first entry is stored as 1.
				m_CurrentPlayer.m_facialhairstyleid = domainFacialHair.SelectedIndex + 1;

				if (!m_CurrentPlayer.m_HasSpecificPhoto)
				{
					viewer2DPlayerGui.Picture = m_CurrentPlayer.GetPhoto();
				}

				if (checkShow3D.Checked || checkShowTextures.Checked)
				{
					// This branch tests HasSpecificHairTexture and then cleans the face texture.
					if (!m_CurrentPlayer.HasSpecificHairTexture)
					{
						m_CurrentPlayer.CleanFaceTexture();
						GetAndShowTextures();
						ShowHead3D();
					}
				}
			}
		}

		private void domainHairColor_SelectedItemChanged(object sender, System.EventArgs e)
		{
			if (m_GenericAppearanceSema)
			{
				// Stored one-based. When the texture is rebuilt, both the face and hair caches are
				// cleaned.
				m_CurrentPlayer.m_haircolorid = domainHairColor.SelectedIndex + 1;

				if (!m_CurrentPlayer.m_HasSpecificPhoto)
				{
					viewer2DPlayerGui.Picture = m_CurrentPlayer.GetPhoto();
				}

				if (checkShow3D.Checked || checkShowTextures.Checked)
				{
					if (!m_CurrentPlayer.HasSpecificHairTexture)
					{
						m_CurrentPlayer.CleanFaceTexture();
						m_CurrentPlayer.CleanHairTexture();
						GetAndShowTextures();
						ShowHead3D();
					}
				}
			}
		}

		private void domainLowmedhairtypeid_SelectedItemChanged(object sender, System.EventArgs e)
		{
			// Stored zero-based. Unlike the other hair controls, this one is not gated by
			// m_GenericAppearanceSema and refreshes no preview.
			m_CurrentPlayer.m_lowmedhairtypeid = domainLowmedhairtypeid.SelectedIndex;
		}

		private void numericHeadType_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_GenericAppearanceSema)
			{
				// A generic head change drops both cached textures before the preview is rebuilt,
				// but only when the player has no specific head model.
				m_CurrentPlayer.m_headtypeid = (int)numericHeadType.Value;

				if (!m_CurrentPlayer.m_HasSpecificPhoto)
				{
					viewer2DPlayerGui.Picture = m_CurrentPlayer.GetPhoto();
				}

				if (checkShow3D.Checked || checkShowTextures.Checked)
				{
					if (!m_CurrentPlayer.HasSpecificHeadModel)
					{
						m_CurrentPlayer.CleanHairTexture();
						m_CurrentPlayer.CleanFaceTexture();
						GetAndShowTextures();
						ShowHead3D();
					}
				}
			}
		}
		
		private void checkShow3D_CheckedChanged(object sender, System.EventArgs e)
		{
			ShowHead3D();
		}
		
		private void checkShowTextures_CheckedChanged(object sender, System.EventArgs e)
		{
			GetAndShowTextures();
		}

		private void buttonImport3DModel_Click(object sender, System.EventArgs e)
		{
			// A null file name stops the import without touching the player.
			string FileName = FifaEnvironment.BrowseAndCheckModel();
			if (FileName == null)
			{
				return;
			}
			// The head model is set before LoadPlayerFace, so the redraw uses the imported model.
			m_CurrentPlayer.SetHeadModel(FileName);
			LoadPlayerFace();
		}

		private void buttonExport3DModel_Click(object sender, System.EventArgs e)
		{
			// Export runs only for a player-specific head model, and only when a file name is
			// returned for it.
			if (m_CurrentPlayer.HasSpecificHeadModel)
			{
				string FileName = m_CurrentPlayer.SpecificHeadModelFileName();
				if (FileName != null)
				{
					FifaEnvironment.AskAndExportFromZdata(FileName);
				}
			}
		}

		private void buttonRemove3DModel_Click(object sender, System.EventArgs e)
		{
			// Message 10 asks for confirmation. No or Cancel aborts, and any other result
			// continues.
			DialogResult ThisDialogResult = FifaEnvironment.UserMessages.ShowMessage(10);
			if (ThisDialogResult == DialogResult.No || ThisDialogResult == DialogResult.Cancel)
			{
				return;
			}
			if (m_CurrentPlayer.HasSpecificHeadModel)
			{
				// After deletion, the head model is fetched again and then the face is redrawn.
				m_CurrentPlayer.DeleteHeadModel();
				m_CurrentPlayer.GetHeadModel();
				LoadPlayerFace();
			}
		}
	}
}

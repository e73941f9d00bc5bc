/*
 * Keeps a player's skill editors in step with the m_CurrentPlayer object. The editors are trait
 * checkboxes, one slider per attribute, five group spinners fed by ComputeMeanAttributes(0) to
 * (4), and one overall spinner fed by GetAverageRoleAttribute. LoadPlayerSkills copies the player
 * into the controls. Each slider handler writes its value back into the player, rewrites its label
 * and recomputes its group spinner; each group spinner shifts its sliders by one shared amount;
 * the overall spinner shifts all five group spinners. The flags m_AttributesSema and m_OverallSema
 * are cleared while code sets controls and set again afterwards, so a change made by code does not
 * feed back into the handler chain.
 */
using System;
using System.Windows.Forms;
using FifaLibrary08;
using FifaControls08;

namespace ManagerMaster08
{
	public partial class PlayerForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills every control from m_CurrentPlayer, and is called again after randomizing so the
		/// form shows the new values. The order matters: checkboxes first, then sliders and group
		/// spinners with m_AttributesSema cleared, then the overall spinner with m_OverallSema
		/// cleared.
		/// </summary>
		private void LoadPlayerSkills()
		{
			// Checkboxes copy the player's boolean traits one to one and touch neither flag.
			this.checkFlexible.Checked = m_CurrentPlayer.m_flexibility;
			this.checkHighClubIdentification.Checked = m_CurrentPlayer.m_highclubidentification;
			this.checkHighTraining.Checked = m_CurrentPlayer.m_hightrainingworkrate;
			this.checkLeadership.Checked = m_CurrentPlayer.m_leadership;
			this.checkMediaDarling.Checked = m_CurrentPlayer.m_mediadarling;
			this.checkAdaptability.Checked = m_CurrentPlayer.m_adaptability;
			this.checkFansFavourite.Checked = m_CurrentPlayer.m_fansfavourite;
			this.checkAmbition.Checked = m_CurrentPlayer.m_ambition;
			this.checkInflexible.Checked = m_CurrentPlayer.m_inflexible;
			this.checkLowClubIdentification.Checked = m_CurrentPlayer.m_lowclubidentification;
			this.checkLowTraining.Checked = m_CurrentPlayer.m_lowtrainingworkrate;
			this.checkLowconcentration.Checked = m_CurrentPlayer.m_lowconcentration;
			this.checkScandalProne.Checked = m_CurrentPlayer.m_scandalprone;
			this.checkInjuryProne.Checked = m_CurrentPlayer.m_injuryprone;
			
			// This second block of checkboxes holds play-style traits and is loaded the same way
			// as the block above.
			this.checkRushesoutofgoal.Checked = m_CurrentPlayer.m_rushesoutofgoals;
			this.checkStaysongoalline.Checked = m_CurrentPlayer.m_staysongoalline;
			this.checkPuncher.Checked = m_CurrentPlayer.m_puncher;
			this.checkPushesupforcorners.Checked = m_CurrentPlayer.m_pushesforcorners;
			this.checkSelfish.Checked = m_CurrentPlayer.m_selfish;
			this.checkLongshottaker.Checked = m_CurrentPlayer.m_longshottaker;
			this.checkDiver.Checked = m_CurrentPlayer.m_diver;
			this.checkHoldsup.Checked = m_CurrentPlayer.m_holdsup;		
			this.checkEarlycrosser.Checked = m_CurrentPlayer.m_earlycrosser;
			this.checkLatecrosser.Checked = m_CurrentPlayer.m_latecrosser;
			this.checkPlaymaker.Checked = m_CurrentPlayer.m_playmaker;
			this.checkOnetimepasser.Checked = m_CurrentPlayer.m_onetimepasser;
			this.checkLongthrows.Checked = m_CurrentPlayer.m_longthrows;
			this.checkTechnicaldribbler.Checked = m_CurrentPlayer.m_technicaldribbler;
			this.checkComesforcrosses.Checked = m_CurrentPlayer.m_comesforcrosses;
			this.checkDivesintotackles.Checked = m_CurrentPlayer.m_divesintotackles;	
			
			// With the flag cleared, each slider handler fired below still stores its value in the
			// player and rewrites its label. It skips the group spinner, which would otherwise be
			// recomputed once per slider from a half-loaded player.
			m_AttributesSema = false;
			this.trackAcceleration.Value = m_CurrentPlayer.m_acceleration;
			this.trackAggression.Value = m_CurrentPlayer.m_aggression;
			this.trackBallControl.Value = m_CurrentPlayer.m_ballcontrol;
			this.trackCrossing.Value = m_CurrentPlayer.m_crossing;
			this.trackDiving.Value = m_CurrentPlayer.m_gkdiving;
			this.trackDribbling.Value = m_CurrentPlayer.m_dribbling;
			this.trackFinishing.Value = m_CurrentPlayer.m_finishing;
			this.trackFreeKick.Value = m_CurrentPlayer.m_freekicks;
			this.trackHandling.Value = m_CurrentPlayer.m_handling;
			this.trackHeading.Value = m_CurrentPlayer.m_heading;
			this.trackLongPassing.Value = m_CurrentPlayer.m_longpassing;
			this.trackLongShot.Value = m_CurrentPlayer.m_longshotaccuracy;
			this.trackMarking.Value = m_CurrentPlayer.m_marking;
			this.trackPlayerComposure.Value = m_CurrentPlayer.m_playercomposure;
			this.trackPlayerPositioning.Value = m_CurrentPlayer.m_positioning;
			this.trackPositioning.Value = m_CurrentPlayer.m_gkpositioning;
			this.trackPotential.Value = m_CurrentPlayer.m_potential;
			this.trackReactions.Value = m_CurrentPlayer.m_reactions;
			this.trackTactical.Value = m_CurrentPlayer.m_tacticalawareness;
			this.trackStrength.Value = m_CurrentPlayer.m_strength;
			this.trackReflexes.Value = m_CurrentPlayer.m_reflexes;
			this.trackShortPassing.Value = m_CurrentPlayer.m_shortpassing;
			this.trackShotPower.Value = m_CurrentPlayer.m_shotpower;
			this.trackSprintSpeed.Value = m_CurrentPlayer.m_sprintspeed;
			this.trackStamina.Value = m_CurrentPlayer.m_stamina;
			this.trackTackling.Value = m_CurrentPlayer.m_tackling;	
			
			// The group spinners are set once, after all sliders hold the player's values, so each
			// mean is computed from a complete set of attributes. Because the flag is still
			// cleared, the group handlers do not turn these assignments into slider shifts.
			this.numericGoalkeeperSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(0);
			this.numericDefensiveSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(1);
			this.numericMidfielderSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(2);
			this.numericAttackingSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(3);
			this.numericPhysicalSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(4);
			// This must be restored, or later edits by the user on sliders and group spinners
			// would never update each other.
			m_AttributesSema = true;
			
			// Clearing this flag stops numericRandomize_ValueChanged from treating the load as a
			// user edit and pushing a difference into the group spinners.
			m_OverallSema =false;
            this.numericRandomize.Value = (decimal)m_CurrentPlayer.GetAverageRoleAttribute();
			m_OverallSema =true;
		}	
		
		/// <summary>
		/// Applies a preset level to the whole player after the user confirms, then rebuilds the
		/// form from the player's new values.
		/// </summary>
		private void RandomizeAttributes(int level)
		{
            // Shows user message 13 and reads the answer. No or Cancel leaves the player
            // untouched; any other result goes on to randomize.
            DialogResult result = FifaEnvironment.UserMessages.ShowMessage(13);
			if(result == DialogResult.No || result == DialogResult.Cancel)
				return;
				
			// The player object does the randomizing itself, so the controls are stale until
			// LoadPlayerSkills runs next.
			m_CurrentPlayer.RandomizeAttributes(level);
			
            // Reloading with the flags cleared puts the new values into sliders, labels and
            // spinners without the handlers shifting them again.
            LoadPlayerSkills();
		}		
	
		
		#region Event handlers		
		/// <summary>
		/// The seven buttons pass levels 0 to 6 in the order Poor, BelowAvg, Average, AboveAvg,
		/// Good, VeryGood, Superstar. The level is handed on unchanged to the player's
		/// RandomizeAttributes.
		/// </summary>
		private void buttonRandomPoor_Click(object sender, System.EventArgs e)
		{
		   RandomizeAttributes(0);
		}

		private void buttonRandomBelowAvg_Click(object sender, System.EventArgs e)
		{
		   RandomizeAttributes(1);
		}

		private void buttonRandomAverage_Click(object sender, System.EventArgs e)
		{
		  RandomizeAttributes(2);
		}

		private void buttonRandomAboveAvg_Click(object sender, System.EventArgs e)
		{
		   RandomizeAttributes(3);
		}

		private void buttonRandomGood_Click(object sender, System.EventArgs e)
		{
		   RandomizeAttributes(4);
		}

		private void buttonRandomVeryGood_Click(object sender, System.EventArgs e)
		{
		   RandomizeAttributes(5);
		}
		
		private void buttonRandomSuperstar_Click(object sender, System.EventArgs e)
		{
		   RandomizeAttributes(6);
		}
		
		#endregion
		#region Variations Event Handlers
		
		/// <summary>
		/// Moves all five group spinners by the amount the overall value changed. That amount is
		/// measured against the player's current GetAverageRoleAttribute, not against the spinner's
		/// previous value.
		/// </summary>
		private void numericRandomize_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_OverallSema)
			{
				// The flag is cleared for the duration so that no other overall update runs while
				// the group spinners are being moved.
				m_OverallSema = false;
				
                int newValue = (int)numericRandomize.Value;
                int oldValue = m_CurrentPlayer.GetAverageRoleAttribute();
                // Example: the average is 60 and the user enters 65, so diff is 5 and a group
                // spinner at 70 becomes 75.
                int diff = newValue - oldValue;
                
                // With no change there is nothing to spread. The flag is set again before
                // returning, because leaving it cleared would make this handler ignore every later
                // edit.
                if(diff == 0)
                {
                    m_OverallSema = true;
                    return;
                }
                
				// Each group is clamped on both sides. A group at 97 with diff 5 gives 102, which
				// is not below 100, so it is set to 99. A group at 3 with diff -5 gives -2, which
				// Math.Max raises to the spinner's Minimum.
				if(numericGoalkeeperSkills.Value + diff < 100)
				    numericGoalkeeperSkills.Value = Math.Max(numericGoalkeeperSkills.Value + diff, numericGoalkeeperSkills.Minimum);
				else
				    numericGoalkeeperSkills.Value = 99;
				    
				if(numericDefensiveSkills.Value + diff < 100)
				    numericDefensiveSkills.Value = Math.Max(numericDefensiveSkills.Value + diff, numericDefensiveSkills.Minimum);
				else
				    numericDefensiveSkills.Value = 99;
				    
				if(numericMidfielderSkills.Value + diff < 100)
				    numericMidfielderSkills.Value = Math.Max(numericMidfielderSkills.Value + diff, numericMidfielderSkills.Minimum);
				else
				    numericMidfielderSkills.Value = 99;
				    
				if(numericAttackingSkills.Value + diff < 100)
				    numericAttackingSkills.Value = Math.Max(numericAttackingSkills.Value + diff, numericAttackingSkills.Minimum);
				else
				    numericAttackingSkills.Value = 99;
				    
				if(numericPhysicalSkills.Value + diff < 100)
				    numericPhysicalSkills.Value = Math.Max(numericPhysicalSkills.Value + diff, numericPhysicalSkills.Minimum);
				else
				    numericPhysicalSkills.Value = 99;				    
				
				// m_AttributesSema stays set during these assignments. Any group handler that
				// checks it therefore goes on to shift that group's sliders, and those slider
				// handlers write the new values into the player.
				m_OverallSema = true;
			}
		}
		
		/// <summary>
		/// Turns a new goalkeeper group value into an equal shift of the four goalkeeper sliders.
		/// The shift is the new value minus what ComputeMeanAttributes(0) returns for the player
		/// right now.
		/// </summary>
		private void numericGoalkeeperSkills_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_AttributesSema)
			{
				// While the flag is cleared, each slider handler below stores its value and
				// rewrites its label but does not reset this spinner. The spinner therefore keeps
				// the value the user chose.
				m_AttributesSema = false;
                int newValue = (int)numericGoalkeeperSkills.Value;
                int oldValue = m_CurrentPlayer.ComputeMeanAttributes(0);
                // Example: the mean is 70 and the user sets 75, so diff is 5. A slider at 60
                // becomes 65, and a slider at 97 goes to 102 and is clamped to 99.
                int diff = newValue - oldValue;
                int temp;
                
				temp = trackPositioning.Value + diff;
			    // Each slider is held in 1 to 99. Once any slider clamps, the player's actual mean
			    // can differ from the value shown in the spinner until a later slider edit
			    // recomputes it.
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackPositioning.Value = temp;
			    
			    temp = trackDiving.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackDiving.Value = temp;
			    
			    temp = trackHandling.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackHandling.Value = temp;
			
			    temp = trackReflexes.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackReflexes.Value = temp;			    
			        
				// This is set again only after all four sliders have moved, so the group spinner
				// is not recomputed partway through the shift.
				m_AttributesSema = true;				
			}
		}

		

		/// <summary>
		/// Does the same as the goalkeeper handler for group 1: heading, aggression, tackling and
		/// marking, each moved by the same diff and clamped to 1 to 99.
		/// </summary>
		private void numericDefensiveSkills_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_AttributesSema)
			{
				m_AttributesSema = false;
				int newValue = (int)numericDefensiveSkills.Value;
                int oldValue = m_CurrentPlayer.ComputeMeanAttributes(1);
                int diff = newValue - oldValue;
                int temp;
                
				temp = trackHeading.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackHeading.Value = temp;
			    
			    temp = trackAggression.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackAggression.Value = temp;
			    
			    temp = trackTackling.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackTackling.Value = temp;
			
			
			    temp = trackMarking.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackMarking.Value = temp;		    
			        
				m_AttributesSema = true;
			}
		}
		
		/// <summary>
		/// Group 2 shift: short passing, long passing, crossing and ball control move by the
		/// difference between the spinner and ComputeMeanAttributes(2).
		/// </summary>
		private void numericMidfielderSkills_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_AttributesSema)
			{
				m_AttributesSema = false;
				int newValue = (int)numericMidfielderSkills.Value;
                int oldValue = m_CurrentPlayer.ComputeMeanAttributes(2);
                int diff = newValue - oldValue;
                int temp;
                
				temp = trackShortPassing.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackShortPassing.Value = temp;
			    
			    temp = trackLongPassing.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackLongPassing.Value = temp;
			    
			    temp = trackCrossing.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackCrossing.Value = temp;
			
			
			    temp = trackBallControl.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackBallControl.Value = temp;		    
			        
				m_AttributesSema = true;
			}
		}
		
		/// <summary>
		/// Group 3 shift over five sliders: finishing, shot power, long shot, free kick and
		/// dribbling.
		/// </summary>
		private void numericAttackingSkills_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_AttributesSema)
			{
				m_AttributesSema = false;
				int newValue = (int)numericAttackingSkills.Value;
                int oldValue = m_CurrentPlayer.ComputeMeanAttributes(3);
                int diff = newValue - oldValue;
                int temp;
                
				temp = trackFinishing.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackFinishing.Value = temp;
			    
			    temp = trackShotPower.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackShotPower.Value = temp;
			    
			    temp = trackLongShot.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackLongShot.Value = temp;
			
			
			    temp = trackFreeKick.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackFreeKick.Value = temp;
				
				temp = trackDribbling.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackDribbling.Value = temp;			    
			        
				m_AttributesSema = true;
			}
		}	
			
		/// <summary>
		/// Reads numericPhysicalSkills and ComputeMeanAttributes(4) and shifts nine sliders by the
		/// same diff. These are acceleration, sprint speed, stamina, strength, reactions, tactical,
		/// potential, composure and player positioning.
		/// </summary>
		private void numericGenericSkills_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_AttributesSema)
			{
				m_AttributesSema = false;
				int newValue = (int)numericPhysicalSkills.Value;
                int oldValue = m_CurrentPlayer.ComputeMeanAttributes(4);
                int diff = newValue - oldValue;
                int temp;
                
				temp = trackAcceleration.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackAcceleration.Value = temp;
			    
			    temp = trackSprintSpeed.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackSprintSpeed.Value = temp;
			    
			    temp = trackStamina.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackStamina.Value = temp;
			
			    temp = trackStrength.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackStrength.Value = temp;
			
			    temp = trackReactions.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackReactions.Value = temp;
			    
			    temp = trackTactical.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackTactical.Value = temp;
			    
			    temp = trackPotential.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackPotential.Value = temp;
			    
			    temp = trackPlayerComposure.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackPlayerComposure.Value = temp;
			    
			    temp = trackPlayerPositioning.Value + diff;
			    temp = (temp < 1 )? 1 : (temp > 99 )? 99 : temp;
			    trackPlayerPositioning.Value = temp;
			        
				m_AttributesSema = true;
			}
		}
		
		
		
	
		#endregion
		#region Player Value Change Event Handlers

		/// <summary>
		/// Every slider handler follows this pattern. It always stores the slider value in the
		/// player, even while the flag is cleared, so the player object stays the source that
		/// ComputeMeanAttributes reads.
		/// </summary>
		private void trackReflexes_ValueChanged(object sender, System.EventArgs e)
		{
			// The slider's int value is stored as the player's byte field.
			m_CurrentPlayer.m_reflexes = (byte)this.trackReflexes.Value;
			
			// The label text is cut back to everything before its first space, and the new value
			// is appended. For example, "Reflexes 45" becomes "Reflexes" and then "Reflexes 62".
			// The label must already contain a space, or IndexOf returns -1 and Substring throws.
			this.labelReflexes.Text = this.labelReflexes.Text.Substring(0, this.labelReflexes.Text.IndexOf(' '));
			this.labelReflexes.Text += ' ' + m_CurrentPlayer.m_reflexes.ToString();
			
			// This recompute runs only when the user moves the slider directly. When a group or
			// load handler moves it, the flag is cleared and the group spinner is left alone.
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  // Setting the spinner here with the flag cleared keeps
			  // numericGoalkeeperSkills_ValueChanged from turning this recompute back into a shift
			  // of all goalkeeper sliders.
			  this.numericGoalkeeperSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(0);
			  m_AttributesSema = true;
			}
		}

		/// <summary>
		/// Handling belongs to the goalkeeper group, so a direct edit refreshes the value of group
		/// 0.
		/// </summary>
		private void trackHandling_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_handling = (byte)this.trackHandling.Value;
			
			this.labelHandling.Text = this.labelHandling.Text.Substring(0, this.labelHandling.Text.IndexOf(' '));
			this.labelHandling.Text += ' ' + m_CurrentPlayer.m_handling.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericGoalkeeperSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(0);
			  m_AttributesSema = true;
			}
		}

		/// <summary>
		/// The diving slider writes the player's m_gkdiving field, which is separate from any
		/// outfield attribute.
		/// </summary>
		private void trackDiving_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_gkdiving = (byte)this.trackDiving.Value;
			
			this.labelDiving.Text = this.labelDiving.Text.Substring(0, this.labelDiving.Text.IndexOf(' '));
			this.labelDiving.Text += ' ' + m_CurrentPlayer.m_gkdiving.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericGoalkeeperSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(0);
			  m_AttributesSema = true;
			}
		}

		/// <summary>
		/// This slider writes m_gkpositioning and belongs to group 0. trackPlayerPositioning writes
		/// m_positioning instead and is shifted with the physical group.
		/// </summary>
		private void trackPositioning_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_gkpositioning = (byte)this.trackPositioning.Value;
			
			this.labelPositioning.Text = this.labelPositioning.Text.Substring(0, this.labelPositioning.Text.IndexOf(' '));
			this.labelPositioning.Text += ' ' + m_CurrentPlayer.m_gkpositioning.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericGoalkeeperSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(0);
			  m_AttributesSema = true;
			}
		}

		/// <summary>
		/// The defensive sliders (heading, marking, tackling and aggression) each recompute group 1
		/// after a direct edit.
		/// </summary>
		private void trackHeading_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_heading = (byte)this.trackHeading.Value;
			
			this.labelHeading.Text = this.labelHeading.Text.Substring(0, this.labelHeading.Text.IndexOf(' '));
			this.labelHeading.Text += ' ' + m_CurrentPlayer.m_heading.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericDefensiveSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(1);
			  m_AttributesSema = true;
			}
		}

		
		private void trackMarking_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_marking = (byte)this.trackMarking.Value;
			
			this.labelMarking.Text = this.labelMarking.Text.Substring(0, this.labelMarking.Text.IndexOf(' '));
			this.labelMarking.Text += ' ' + m_CurrentPlayer.m_marking.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericDefensiveSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(1);
			  m_AttributesSema = true;
			}
		}
		
		private void trackTackling_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_tackling = (byte)this.trackTackling.Value;
			
			this.labelTackling.Text = this.labelTackling.Text.Substring(0, this.labelTackling.Text.IndexOf(' '));
			this.labelTackling.Text += ' ' + m_CurrentPlayer.m_tackling.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericDefensiveSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(1);
			  m_AttributesSema = true;
			}
		}
		
		private void trackAggression_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_aggression = (byte)this.trackAggression.Value;
			
			this.labelAggression.Text = this.labelAggression.Text.Substring(0, this.labelAggression.Text.IndexOf(' '));
			this.labelAggression.Text += ' ' + m_CurrentPlayer.m_aggression.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericDefensiveSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(1);
			  m_AttributesSema = true;
			}
		}
		
		/// <summary>
		/// The midfield sliders (short passing, long passing, crossing and ball control) each
		/// recompute group 2.
		/// </summary>
		private void trackShortPassing_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_shortpassing = (byte)this.trackShortPassing.Value;
			
			this.labelShortPassing.Text = this.labelShortPassing.Text.Substring(0, this.labelShortPassing.Text.IndexOf(' '));
			this.labelShortPassing.Text += ' ' + m_CurrentPlayer.m_shortpassing.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericMidfielderSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(2);
			  m_AttributesSema = true;
			}
		}
		
		private void trackLongPassing_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_longpassing = (byte)this.trackLongPassing.Value;
			
		    this.labelLongPassing.Text = this.labelLongPassing.Text.Substring(0, this.labelLongPassing.Text.IndexOf(' '));
			this.labelLongPassing.Text += ' ' + m_CurrentPlayer.m_longpassing.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericMidfielderSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(2);
			  m_AttributesSema = true;
			}
		}

		private void trackCrossing_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_crossing = (byte)this.trackCrossing.Value;
			
			this.labelCrossing.Text = this.labelCrossing.Text.Substring(0, this.labelCrossing.Text.IndexOf(' '));
			this.labelCrossing.Text += ' ' + m_CurrentPlayer.m_crossing.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericMidfielderSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(2);
			  m_AttributesSema = true;
			}
		}
		
		private void trackBallControl_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_ballcontrol = (byte)this.trackBallControl.Value;
			
			this.labelBallControl.Text = this.labelBallControl.Text.Substring(0, this.labelBallControl.Text.IndexOf(' '));
			this.labelBallControl.Text += ' ' + m_CurrentPlayer.m_ballcontrol.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericMidfielderSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(2);
			  m_AttributesSema = true;
			}
		}
		
		/// <summary>
		/// The attacking sliders (finishing, shot power, long shot, free kick and dribbling) each
		/// recompute group 3.
		/// </summary>
		private void trackFinishing_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_finishing = (byte)this.trackFinishing.Value;
			
			this.labelFinishing.Text = this.labelFinishing.Text.Substring(0, this.labelFinishing.Text.IndexOf(' '));
			this.labelFinishing.Text += ' ' + m_CurrentPlayer.m_finishing.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericAttackingSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(3);
			  m_AttributesSema = true;
			}
		}
		
		private void trackShotPower_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_shotpower = (byte)this.trackShotPower.Value;
			
			this.labelShotPower.Text = this.labelShotPower.Text.Substring(0, this.labelShotPower.Text.IndexOf(' '));
			this.labelShotPower.Text += ' ' + m_CurrentPlayer.m_shotpower.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericAttackingSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(3);
			  m_AttributesSema = true;
			}
		}
		
		private void trackLongShot_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_longshotaccuracy = (byte)this.trackLongShot.Value;
			
			this.labelLongShot.Text = this.labelLongShot.Text.Substring(0, this.labelLongShot.Text.IndexOf(' '));
			this.labelLongShot.Text += ' ' + m_CurrentPlayer.m_longshotaccuracy.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericAttackingSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(3);
			  m_AttributesSema = true;
			}
		}

		private void trackFreeKick_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_freekicks = (byte)this.trackFreeKick.Value;
			
			this.labelFreeKick.Text = this.labelFreeKick.Text.Substring(0, this.labelFreeKick.Text.IndexOf(' '));
			this.labelFreeKick.Text += ' ' + m_CurrentPlayer.m_freekicks.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericAttackingSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(3);
			  m_AttributesSema = true;
			}
		}
		
		private void trackDribbling_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_dribbling = (byte)this.trackDribbling.Value;
			
			this.labelDribbling.Text = this.labelDribbling.Text.Substring(0, this.labelDribbling.Text.IndexOf(' '));
			this.labelDribbling.Text += ' ' + m_CurrentPlayer.m_dribbling.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericAttackingSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(3);
			  m_AttributesSema = true;
			}
		}
		
		/// <summary>
		/// Acceleration, sprint speed, stamina, strength and reactions each recompute group 4 after
		/// a direct edit.
		/// </summary>
		private void trackAcceleration_ValueChanged(object sender, System.EventArgs e)
		{	
			m_CurrentPlayer.m_acceleration = (byte)this.trackAcceleration.Value;
			
			this.labelAcceleration.Text = this.labelAcceleration.Text.Substring(0, this.labelAcceleration.Text.IndexOf(' '));
			this.labelAcceleration.Text += ' ' + m_CurrentPlayer.m_acceleration.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericPhysicalSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(4);
			  m_AttributesSema = true;
			}
		}
		
		private void trackSprintSpeed_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_sprintspeed = (byte)this.trackSprintSpeed.Value;
			
			this.labelSprintSpeed.Text = this.labelSprintSpeed.Text.Substring(0, this.labelSprintSpeed.Text.IndexOf(' '));
			this.labelSprintSpeed.Text += ' ' + m_CurrentPlayer.m_sprintspeed.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericPhysicalSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(4);
			  m_AttributesSema = true;
			}
		}
		
		private void trackStamina_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_stamina = (byte)this.trackStamina.Value;
			
			this.labelStamina.Text = this.labelStamina.Text.Substring(0, this.labelStamina.Text.IndexOf(' '));
			this.labelStamina.Text += ' ' + m_CurrentPlayer.m_stamina.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericPhysicalSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(4);
			  m_AttributesSema = true;
			}
		}
		
		private void trackStrength_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_strength = (byte)this.trackStrength.Value;
			
			this.labelStrength.Text = this.labelStrength.Text.Substring(0, this.labelStrength.Text.IndexOf(' '));
			this.labelStrength.Text += ' ' + m_CurrentPlayer.m_strength.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericPhysicalSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(4);
			  m_AttributesSema = true;
			}
		}

		/// <summary>
		/// Reactions is the last slider handled in this region. Like the others, it updates the
		/// player first so that ComputeMeanAttributes(4) already sees the new value.
		/// </summary>
		private void trackReactions_ValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlayer.m_reactions = (byte)this.trackReactions.Value;
			
			this.labelReactions.Text = this.labelReactions.Text.Substring(0, this.labelReactions.Text.IndexOf(' '));
			this.labelReactions.Text += ' ' + m_CurrentPlayer.m_reactions.ToString();
			
			if(m_AttributesSema)
			{
			  m_AttributesSema = false;
			  this.numericPhysicalSkills.Value = m_CurrentPlayer.ComputeMeanAttributes(4);
			  m_AttributesSema = true;
			}
		}		
		
		#endregion
	}
	
	
}

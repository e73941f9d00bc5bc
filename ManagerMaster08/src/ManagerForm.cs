/*
 * Edits one FifaLibrary08 Manager at a time: its picture, identity, staff upgrade levels, current
 * situation, board expectations and sponsor contract. The form's Load event sets m_IsLoaded and
 * calls Preset, which fills the choice lists from FifaEnvironment and hands the manager list to
 * pickUpControl. Picking a manager there runs SelectManager and then LoadManager, which copies
 * every field into the controls. Each control's change handler writes its value straight back into
 * m_CurrentManager, so loading also sends values back through those handlers. In combos whose
 * first entry stands for no choice, index i is stored as i - 1, and staff levels are shown one
 * higher than stored. The expectation and sponsor groups are shown only for the manager whose Id
 * is 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using FifaLibrary08;

namespace ManagerMaster08
{
	public class ManagerForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// The manager being edited. Every change handler writes into it without a null check, so
		/// LoadManager must have set it before any control value changes.
		/// </summary>
		private FifaLibrary08.Manager	m_CurrentManager;
		/// <summary>
		/// Players of the first manager's team roster, used as the choices for player-type extra
		/// expectations. It stays null until the first Preset, and that null test also gates the
		/// one-time filling of the three string tables below.
		/// </summary>
		private FifaLibrary08.Player[]	m_Players = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Picture number, 0 to 20 by its designer range. GetStaffBaseName and both SetStaff
		/// overloads read this control rather than m_picture_id, so the control value decides which
		/// staff file is read, written or deleted.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericStaffId;
		private FifaControls08.Viewer2D viewer2DStaff;
		private System.Windows.Forms.Label labelId;
		private FifaControls08.PickUpControl pickUpControl;
		private System.Windows.Forms.GroupBox groupManagerIdentity;
		private System.Windows.Forms.Label labelBirthdate;
		private System.Windows.Forms.Label labelFirstName;
		private System.Windows.Forms.Label labelSurname;
		private System.Windows.Forms.Label labelCountry;
		private System.Windows.Forms.DateTimePicker dateBirthDate;
		private System.Windows.Forms.TextBox textSurname;
		private System.Windows.Forms.TextBox textFirstName;
		private System.Windows.Forms.ComboBox comboCountry;
		private System.Windows.Forms.GroupBox groupManagerState;
		private System.Windows.Forms.Label labelmanagerPrestige;
		private System.Windows.Forms.NumericUpDown numericMoney;
		private System.Windows.Forms.Label labelMoney;
		private System.Windows.Forms.NumericUpDown numericPrestige;
		private System.Windows.Forms.NumericUpDown numericFiredAt;
		private System.Windows.Forms.Label labelFiredAt;
		private System.Windows.Forms.NumericUpDown numericJobSecurity;
		private System.Windows.Forms.Label labelJobSecurity;
		private System.Windows.Forms.NumericUpDown numericBidPoints;
		private System.Windows.Forms.Label labelBidPoints;
		private System.Windows.Forms.NumericUpDown numericFanAppreciation;
		private System.Windows.Forms.Label labelFanAppreciation;
		private System.Windows.Forms.NumericUpDown numericPoints;
		private System.Windows.Forms.Label labelPoints;
		private System.Windows.Forms.GroupBox groupStaff;
		private System.Windows.Forms.NumericUpDown numericStrikerCoach;
		private System.Windows.Forms.Label labelStrikers;
		private System.Windows.Forms.NumericUpDown numericMidfielderCoach;
		private System.Windows.Forms.Label labelMidfielders;
		private System.Windows.Forms.FlowLayoutPanel flowPanelManager;
		private System.Windows.Forms.NumericUpDown numericMedicalStaff;
		private System.Windows.Forms.Label labelMedicalStaff;
		private System.Windows.Forms.NumericUpDown numericScout;
		private System.Windows.Forms.Label labelScout;
		private System.Windows.Forms.NumericUpDown numericNegotiator;
		private System.Windows.Forms.Label labelNegotiator;
		private System.Windows.Forms.NumericUpDown numericGoalkeeperCoach;
		private System.Windows.Forms.Label labelGoalkeepers;
		private System.Windows.Forms.NumericUpDown numericDefenderCoach;
		private System.Windows.Forms.Label labelDefenders;
		private System.Windows.Forms.NumericUpDown numericStadiumManager;
		private System.Windows.Forms.Label labelStadiumManager;
		private System.Windows.Forms.GroupBox groupExpectations;
		private System.Windows.Forms.Label labelLeagueExpect;
		private System.Windows.Forms.Label labelExtra2Detail;
		private System.Windows.Forms.Label labelExtra1Detail;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboExtra1Value;
		private System.Windows.Forms.NumericUpDown numericExtra1Value;
		private System.Windows.Forms.Label labelCupDetail;
		private System.Windows.Forms.ComboBox comboExtra2Value;
		private System.Windows.Forms.NumericUpDown numericExtra2Value;
		private System.Windows.Forms.ComboBox comboCupDetail;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private FifaControls08.Viewer2D viewer2DGuiLogo;
		private System.Windows.Forms.GroupBox groupSponsor;
		private System.Windows.Forms.NumericUpDown numericWinBonus;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numericPerGame;
		private System.Windows.Forms.Label labelPergame;
		private System.Windows.Forms.ComboBox comboSponsorName;
		private System.Windows.Forms.Label labelSponsorName;
		private System.Windows.Forms.ComboBox comboDomesticCupBonus;
		private System.Windows.Forms.NumericUpDown numericDomesticCupBonus;
		private System.Windows.Forms.Label labelDomesticCupBonus;
		private System.Windows.Forms.ComboBox comboLeagueBonus;
		private System.Windows.Forms.NumericUpDown numericLeagueBonus;
		private System.Windows.Forms.Label labelLeagueBonus;
		private System.Windows.Forms.NumericUpDown numericLoyalty;
		private System.Windows.Forms.Label labelLoyalty;
		private System.Windows.Forms.ComboBox comboExtraBonus;
		private System.Windows.Forms.NumericUpDown numericExtraBonus;
		private System.Windows.Forms.Label labelExtraBonus;
		private System.Windows.Forms.ComboBox comboInternationalBonus;
		private System.Windows.Forms.NumericUpDown numericInternationalBonus;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboLoyaltyBonus;
		private System.Windows.Forms.ComboBox comboEuroTournament;
		private System.Windows.Forms.ComboBox comboCupTournament;
		private System.Windows.Forms.ComboBox comboLeagueTournament;
		private System.Windows.Forms.ComboBox comboLeagueExpectations;
		private System.Windows.Forms.ComboBox comboEuroExpectations;
		private System.Windows.Forms.ComboBox comboCupExpectations;
		private System.Windows.Forms.ComboBox comboExtra1Expectations;
		private System.Windows.Forms.ComboBox comboExtra2Expectations;
		/// <summary>
		/// Team picker. LoadManager makes it visible only for managers with Id greater than 0.
		/// </summary>
		private System.Windows.Forms.ComboBox comboTeam;

		/// <summary>
		/// Set by ManagerForm_Load and cleared by Clean. LoadManager returns at once while it is
		/// false.
		/// </summary>
		private bool			m_IsLoaded = false;
		/// <summary>
		/// Eight staff labels taken from language ids 1231 to 1238. Their positions 0 to 7 are the
		/// stored values for a staff-type extra expectation.
		/// </summary>
		private string[]		m_StaffStrings = new string[8];
		/// <summary>
		/// Eight role labels filled in Preset. Their positions 0 to 7 are the stored values for a
		/// role-type extra expectation.
		/// </summary>
		private string[]		m_RoleStrings = new string[8];
		/// <summary>
		/// Six cup-stage labels filled from language ids 5206 down to 5201. A label's position is
		/// the value stored in m_cupstage.
		/// </summary>
		private string[]		m_CupStrings = new string[6];

		#region Initialization

		/// <summary>
		/// Keeps the form hidden while the designer builds the controls, then routes the picture
		/// viewer's import and export buttons and the picker's select and refresh callbacks to this
		/// form's methods.
		/// </summary>
		public ManagerForm( )
		{
			this.Visible = false;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent( );


			// Fsh and bitmap imports both end in SetStaff, which writes under the number now in
			// numericStaffId; export asks for the staff file of that same number.
			viewer2DStaff.FshImport				= new FifaControls08.Viewer2D.FshImportHandler( ImportFshStaff );
			viewer2DStaff.FshExport			    = new FifaControls08.Viewer2D.FshExportHandler( ExportFshStaff );
			viewer2DStaff.ImageImport			= new FifaControls08.Viewer2D.ImageImportHandler( ImportImageStaff );
			viewer2DStaff.buttonRemove.Visible	= false;


			pickUpControl.SelectObject	= new FifaControls08.PickUpControl.PickUpCallback( SelectManager );
			pickUpControl.RefreshObject	= new FifaControls08.PickUpControl.PickUpCallback( RefreshManager );
			// Unsorted, the picker's combo keeps items in the order they are added from ObjectList
			// instead of sorting them alphabetically.
			pickUpControl.combo.Sorted = false;

		}

		/// <summary>
		/// Hides the form and drops m_IsLoaded, so later LoadManager calls do nothing until
		/// ManagerForm_Load sets the flag again.
		/// </summary>
		public void Clean( )
		{
			this.Visible = false;
			m_IsLoaded = false;
		}

		/// <summary>
		/// Picker callback. The cast throws InvalidCastException if the picked object is not a
		/// Manager. The same object is returned after it has been loaded into the controls.
		/// </summary>
		private Manager SelectManager( object sender, object obj )
		{
			Manager manager = ( Manager )obj;
			this.Refresh( );
			LoadManager( manager );

			return manager;
		}

		/// <summary>
		/// Brings every list-type control in line with FifaEnvironment. Tournament, team, country
		/// and sponsor combos are rebuilt only when their item count differs from the source
		/// collection's count, so a collection that changed but kept its size keeps its old items.
		/// Fixed-text combos are filled only while empty. Each of those begins with string 25191,
		/// the entry that handlers turn into stored value -1.
		/// </summary>
		public void Preset( )
		{

			if ( comboLeagueTournament.Items.Count != FifaEnvironment.Tournaments.Count )
			{
				comboLeagueTournament.Items.Clear( );
				comboLeagueTournament.Items.AddRange( FifaEnvironment.Tournaments.ToArray( ) );
			}
			if ( comboCupTournament.Items.Count != FifaEnvironment.Tournaments.Count )
			{
				comboCupTournament.Items.Clear( );
				comboCupTournament.Items.AddRange( FifaEnvironment.Tournaments.ToArray( ) );
			}
			if ( comboEuroTournament.Items.Count != FifaEnvironment.Tournaments.Count )
			{
				comboEuroTournament.Items.Clear( );
				comboEuroTournament.Items.AddRange( FifaEnvironment.Tournaments.ToArray( ) );
			}
			if ( comboTeam.Items.Count != FifaEnvironment.Teams.Count )
			{
				comboTeam.Items.Clear( );
				comboTeam.Items.AddRange( FifaEnvironment.Teams.ToArray( ) );
			}
			if ( comboCountry.Items.Count != FifaEnvironment.Countries.Count )
			{
				comboCountry.Items.Clear( );
				comboCountry.Items.AddRange( FifaEnvironment.Countries.ToArray( ) );
			}

			if ( comboSponsorName.Items.Count != FifaEnvironment.Sponsors.Count )
			{
				comboSponsorName.Items.Clear( );
				comboSponsorName.Items.AddRange( FifaEnvironment.Sponsors.ToArray() );
			}
			// Three entries, so comboLoyaltyBonus indices 0 to 2 map to m_loyaltycondition -1 to
			// 1.
			if ( comboLoyaltyBonus.Items.Count == 0 )
			{
				comboLoyaltyBonus.Items.Clear( );
				comboLoyaltyBonus.Items.Add( FifaEnvironment.Language.GetString( 25191 ) );
				comboLoyaltyBonus.Items.Add( FifaEnvironment.Language.GetString( 11201 ) );
				comboLoyaltyBonus.Items.Add( FifaEnvironment.Language.GetString( 12550 ) );

			}
			if ( comboExtraBonus.Items.Count == 0 )
			{
				comboExtraBonus.Items.Clear();
				comboExtraBonus.Items.Add( FifaEnvironment.Language.GetString( 25191 ) );
				// Adds seven strings, 12551 to 12557, after the first entry: eight entries in all,
				// so m_extracondition ranges from -1 to 6.
				for ( int i = 12551;i <= 12557;i++ )
				{
					comboExtraBonus.Items.Add( FifaEnvironment.Language.GetString( i ) );
				}

			}
			if ( comboLeagueBonus.Items.Count == 0 )
			{
				comboLeagueBonus.Items.Clear();
				// Six entries (first, 12516, then 12558 to 12561), so m_leaguecondition ranges
				// from -1 to 4.
				comboLeagueBonus.Items.Add( FifaEnvironment.Language.GetString( 25191 ) );
				comboLeagueBonus.Items.Add( FifaEnvironment.Language.GetString( 12516 ) );
				for ( int i = 12558;i <= 12561;i++ )
				{
					comboLeagueBonus.Items.Add( FifaEnvironment.Language.GetString( i ) );
				}
			}
			if ( comboDomesticCupBonus.Items.Count == 0 )
			{
				comboDomesticCupBonus.Items.Clear();
				// Five entries, so m_domcupcondition ranges from -1 to 3.
				comboDomesticCupBonus.Items.Add( FifaEnvironment.Language.GetString( 25191 ) );
				comboDomesticCupBonus.Items.Add( FifaEnvironment.Language.GetString( 11206 ) );
				for ( int i = 12562;i <= 12564;i++ )
				{
					comboDomesticCupBonus.Items.Add( FifaEnvironment.Language.GetString( i ) );
				}
			}
			if ( comboInternationalBonus.Items.Count == 0 )
			{
				comboInternationalBonus.Items.Clear();
				// Six entries (first, 255, 256, then 12565 to 12567), so m_eurocondition ranges
				// from -1 to 4.
				comboInternationalBonus.Items.Add( FifaEnvironment.Language.GetString( 25191 ) );
				comboInternationalBonus.Items.Add( FifaEnvironment.Language.GetString( 255 ) );
				comboInternationalBonus.Items.Add( FifaEnvironment.Language.GetString( 256 ) );
				for ( int i = 12565;i <= 12567;i++ )
				{
					comboInternationalBonus.Items.Add( FifaEnvironment.Language.GetString( i ) );
				}
			}
			if ( comboLeagueExpectations.Items.Count == 0 )
			{
				comboLeagueExpectations.Items.Clear();
				// Nine entries, so m_leagueexpectation must lie in -1 to 7 for LoadManager's
				// SelectedIndex assignment to succeed.
				string strTemp = FifaEnvironment.Language.GetString( 25191 );
				comboLeagueExpectations.Items.Add( strTemp );
				strTemp = FifaEnvironment.Language.GetString( 12516 );
				comboLeagueExpectations.Items.Add( strTemp );
				strTemp = FifaEnvironment.Language.GetString( 12801 );
				comboLeagueExpectations.Items.Add( strTemp );
				strTemp = FifaEnvironment.Language.GetString( 12802 );
				comboLeagueExpectations.Items.Add( strTemp );
				strTemp = FifaEnvironment.Language.GetString( 12558 );
				comboLeagueExpectations.Items.Add( strTemp );
				strTemp = FifaEnvironment.Language.GetString( 12559 );
				comboLeagueExpectations.Items.Add( strTemp );
				strTemp = FifaEnvironment.Language.GetString( 11203 );
				comboLeagueExpectations.Items.Add( strTemp );
				strTemp = FifaEnvironment.Language.GetString( 12806 );
				comboLeagueExpectations.Items.Add( strTemp );
				strTemp = FifaEnvironment.Language.GetString( 12807 );
				comboLeagueExpectations.Items.Add( strTemp);
			}
			if ( comboEuroExpectations.Items.Count == 0 )
			{
				comboEuroExpectations.Items.Clear( );
				// Five entries each for the international and domestic cup expectation combos, so
				// their stored values range from -1 to 3.
				comboEuroExpectations.Items.Add( FifaEnvironment.Language.GetString( 25191 ) );
				comboEuroExpectations.Items.Add( FifaEnvironment.Language.GetString( 12808 ) );
				comboEuroExpectations.Items.Add( FifaEnvironment.Language.GetString( 12809 ) );
				comboEuroExpectations.Items.Add( FifaEnvironment.Language.GetString( 12800 ) );
				comboEuroExpectations.Items.Add( FifaEnvironment.Language.GetString( 12516 ) );
			}
			if ( comboCupExpectations.Items.Count == 0 )
			{
				comboCupExpectations.Items.Clear( );
				comboCupExpectations.Items.Add( FifaEnvironment.Language.GetString( 25191 ) );
				comboCupExpectations.Items.Add( FifaEnvironment.Language.GetString( 12803 ) );
				comboCupExpectations.Items.Add( FifaEnvironment.Language.GetString( 12809 ) );
				comboCupExpectations.Items.Add( FifaEnvironment.Language.GetString( 12800 ) );
				comboCupExpectations.Items.Add( FifaEnvironment.Language.GetString( 12516 ) );
			}
			if ( comboExtra1Expectations.Items.Count == 0 )
			{
				comboExtra1Expectations.Items.Clear( );
				// Thirteen entries, so m_extra1expectation ranges from -1 to 11, matching the
				// highest case handled in comboExtra1Expectations_SelectedIndexChanged. The Extra
				// 2 list below is identical.
				comboExtra1Expectations.Items.Add( FifaEnvironment.Language.GetString( 25191 ) );
				comboExtra1Expectations.Items.Add( FifaEnvironment.Language.GetString( 12804 ) );
				comboExtra1Expectations.Items.Add( FifaEnvironment.Language.GetString( 12805 ) );
				comboExtra1Expectations.Items.Add( FifaEnvironment.Language.GetString( 12810 ) );
				comboExtra1Expectations.Items.Add( FifaEnvironment.Language.GetString( 12811 ) );
				comboExtra1Expectations.Items.Add( FifaEnvironment.Language.GetString( 12812 ) );
				comboExtra1Expectations.Items.Add( FifaEnvironment.Language.GetString( 12813 ) );
				comboExtra1Expectations.Items.Add( FifaEnvironment.Language.GetString( 12814 ) );
				comboExtra1Expectations.Items.Add( FifaEnvironment.Language.GetString( 12815 ) );
				comboExtra1Expectations.Items.Add( FifaEnvironment.Language.GetString( 12816 ) );
				comboExtra1Expectations.Items.Add( FifaEnvironment.Language.GetString( 12817 ) );
				comboExtra1Expectations.Items.Add( FifaEnvironment.Language.GetString( 12818 ) );
				comboExtra1Expectations.Items.Add( FifaEnvironment.Language.GetString( 12819 ) );
			}
			if ( comboExtra2Expectations.Items.Count == 0 )
			{
				comboExtra2Expectations.Items.Clear( );
				comboExtra2Expectations.Items.Add( FifaEnvironment.Language.GetString( 25191 ) );
				comboExtra2Expectations.Items.Add( FifaEnvironment.Language.GetString( 12804 ) );
				comboExtra2Expectations.Items.Add( FifaEnvironment.Language.GetString( 12805 ) );
				comboExtra2Expectations.Items.Add( FifaEnvironment.Language.GetString( 12810 ) );
				comboExtra2Expectations.Items.Add( FifaEnvironment.Language.GetString( 12811 ) );
				comboExtra2Expectations.Items.Add( FifaEnvironment.Language.GetString( 12812 ) );
				comboExtra2Expectations.Items.Add( FifaEnvironment.Language.GetString( 12813 ) );
				comboExtra2Expectations.Items.Add( FifaEnvironment.Language.GetString( 12814 ) );
				comboExtra2Expectations.Items.Add( FifaEnvironment.Language.GetString( 12815 ) );
				comboExtra2Expectations.Items.Add( FifaEnvironment.Language.GetString( 12816 ) );
				comboExtra2Expectations.Items.Add( FifaEnvironment.Language.GetString( 12817 ) );
				comboExtra2Expectations.Items.Add( FifaEnvironment.Language.GetString( 12818 ) );
				comboExtra2Expectations.Items.Add( FifaEnvironment.Language.GetString( 12819 ) );
			}

			// Runs once. It needs at least one manager in FifaEnvironment.Managers whose m_Team is
			// set, and it takes the player list from that first manager's roster in roster order.
			if ( m_Players == null )
			{
				Manager TmpManager = ( Manager )FifaEnvironment.Managers[ 0 ];
				Player[]		paPlayers = new Player[ TmpManager.m_Team.m_Roster.Count ];
				TeamPlayer		tmpTeamPlayer;

				for ( int i = 0; i < paPlayers.Length; i++ )
				{
					tmpTeamPlayer  = ( TeamPlayer )TmpManager.m_Team.m_Roster[i];
					paPlayers[i]   = tmpTeamPlayer.m_Player;
				}
				m_Players = paPlayers;
				for( int i = 0; i < 8; i++ )
				{
					m_StaffStrings[i] = FifaEnvironment.Language.GetString( 1231 + i );
				}
				for( int i = 0; i < 6; i++ )
				{
					// Fills in reverse order: i = 0 reads id 5206 and i = 5 reads id 5201, so
					// comboCupDetail index 0 shows string 5206.
					m_CupStrings[i] = FifaEnvironment.Language.GetString( 5206 - i );
				}
				comboCupDetail.Items.Clear( );
				comboCupDetail.Items.AddRange( m_CupStrings );

				m_RoleStrings[0] = FifaEnvironment.Language.GetString( 1592 );
				m_RoleStrings[1] = FifaEnvironment.Language.GetString( 1593 );
				m_RoleStrings[2] = FifaEnvironment.Language.GetString( 1605 );
				m_RoleStrings[3] = FifaEnvironment.Language.GetString( 1599 );
				m_RoleStrings[4] = FifaEnvironment.Language.GetString( 1598 );
				m_RoleStrings[5] = FifaEnvironment.Language.GetString( 1620 );
				m_RoleStrings[6] = FifaEnvironment.Language.GetString( 1604 );
				m_RoleStrings[7] = FifaEnvironment.Language.GetString( 1609 );
				
			}


			// Reassigned on every call, so a refresh also hands the picker the current manager
			// collection.
			pickUpControl.ObjectList = FifaEnvironment.Managers;

		}


		/// <summary>
		/// Copies the manager into the controls. Almost every assignment raises the control's
		/// change event, and the handler writes the value back into the same manager. Assigning a
		/// value outside a NumericUpDown's Minimum/Maximum, or an index outside a ComboBox's items,
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public void LoadManager( Manager manager )
		{

			if ( !m_IsLoaded )
				return;

			m_CurrentManager = manager;
			// The manager is stored first because the change handlers raised below write into
			// m_CurrentManager.
			this.Refresh( );

			textFirstName.Text				= m_CurrentManager.m_firstname;
			textSurname.Text				= m_CurrentManager.m_surname;
			dateBirthDate.Value				= m_CurrentManager.m_birthdate;

			// If m_BornCountry is not in the list, nothing is selected and
			// comboCountry_SelectedIndexChanged assigns Countries[0] to the manager.
			comboCountry.SelectedItem		= m_CurrentManager.m_BornCountry;

			// Setting Value to the number it already holds raises no ValueChanged, so the picture
			// is loaded here. When the number differs, the assignment below raises
			// numericStaffId_ValueChanged, which stores the number and loads the picture. Example:
			// the control shows 3 and the manager's picture id is 3, so only this branch runs.
			if ( numericStaffId.Value == ( decimal )m_CurrentManager.m_picture_id )
				viewer2DStaff.Picture = GetStaff( );
				
			numericStaffId.Value = ( decimal )m_CurrentManager.m_picture_id;
			if ( m_CurrentManager.m_Team != null)
			{
				viewer2DGuiLogo.Picture = m_CurrentManager.m_Team.GetGuiLogo( );
				// Selecting the team raises comboTeam_SelectedIndexChanged, which sets m_Team,
				// m_team_id and the logo again from the selected item.
				comboTeam.Visible = m_CurrentManager.Id > 0;
				comboTeam.SelectedItem = m_CurrentManager.m_Team;
			}
			else
			{
				viewer2DGuiLogo.Picture = null;
				comboTeam.Visible = false;
			}

			numericPoints.Value				= ( decimal )m_CurrentManager.m_points;
			// The designer limits prestige to 0..10, and bid points, fired-at, fan appreciation
			// and job security to the NumericUpDown default of 0..100. A stored value outside
			// these limits throws here.
			numericPrestige.Value			= ( decimal )m_CurrentManager.m_prestige;
			numericMoney.Value				= ( decimal )m_CurrentManager.m_money;
			numericJobSecurity.Value		= ( decimal )m_CurrentManager.m_job_security;
			numericFiredAt.Value			= ( decimal )m_CurrentManager.m_fired_at;
			numericFanAppreciation.Value	= ( decimal )m_CurrentManager.m_fan_appreciation;
			numericBidPoints.Value			= ( decimal )m_CurrentManager.m_bid_points;


			// Stored levels 0 to 9 are shown as 1 to 10, the designer range of these controls.
			// Example: m_upgrade_def 3 is shown as 4, and the handler stores 4 - 1 = 3 back.
			numericDefenderCoach.Value		= ( decimal )( m_CurrentManager.m_upgrade_def )+ 1 ;
			numericGoalkeeperCoach.Value	= ( decimal )( m_CurrentManager.m_upgrade_gk ) +1 ;
			numericMidfielderCoach.Value	= ( decimal )( m_CurrentManager.m_upgrade_mid )+ 1 ;
			numericNegotiator.Value			= ( decimal )( m_CurrentManager.m_upgrade_fin )+ 1 ;
			numericScout.Value				= ( decimal )( m_CurrentManager.m_upgrade_sct)+ 1 ;
			numericStadiumManager.Value		= ( decimal )( m_CurrentManager.m_upgrade_pr)+ 1 ;
			numericStrikerCoach.Value		= ( decimal )( m_CurrentManager.m_upgrade_str )+ 1 ;
			numericMedicalStaff.Value		= ( decimal )( m_CurrentManager.m_upgrade_med)+ 1 ;
			

			if ( m_CurrentManager.Id == 0 )
				groupExpectations.Visible = true;
			else
				groupExpectations.Visible = false;
			if ( m_CurrentManager.Id == 0 )
			{
				// Index equals stored value + 1, so -1 selects the first entry. Each assignment
				// raises the matching handler, which sets visibility; the Extra 1 and Extra 2
				// handlers also build the detail control and may clamp the stored detail value.
				comboLeagueExpectations.SelectedIndex	= m_CurrentManager.m_leagueexpectation+1;
				comboCupExpectations.SelectedIndex		= m_CurrentManager.m_cupexpectation+1;
				// A cup stage of -1 clears the selection, which
				// comboCupDetail_SelectedIndexChanged ignores. Values of 6 or more are skipped
				// instead of throwing, and the previous selection stays.
				if ( m_CurrentManager.m_cupstage >= -1 && m_CurrentManager.m_cupstage < comboCupDetail.Items.Count )
					comboCupDetail.SelectedIndex		= m_CurrentManager.m_cupstage;
				comboEuroExpectations.SelectedIndex		= m_CurrentManager.m_euroexpectation+1;
				comboExtra1Expectations.SelectedIndex	= m_CurrentManager.m_extra1expectation+1;
				comboExtra2Expectations.SelectedIndex	= m_CurrentManager.m_extra2expectation+1;

				// Selecting a tournament raises its handler, which also overwrites the manager's
				// matching round id from that tournament's first group.
				comboLeagueTournament.SelectedItem		= m_CurrentManager.m_LeagueTournament;
				comboCupTournament.SelectedItem			= m_CurrentManager.m_CupTournament;
				comboEuroTournament.SelectedItem		= m_CurrentManager.m_EuroTournament;
			}
			if ( m_CurrentManager.Id == 0 )
				groupSponsor.Visible = true;
			else
				groupSponsor.Visible = false;
			if ( m_CurrentManager.Id == 0 )
			{
				comboSponsorName.SelectedItem			= m_CurrentManager.m_Sponsor;
				numericPerGame.Value					= ( decimal )m_CurrentManager.m_pergame;
				numericWinBonus.Value					= ( decimal )m_CurrentManager.m_winbonus;

				// Condition combos use the same -1 offset. The bonus amount field is shown only
				// when a condition is set (stored value 0 or more).
				comboLoyaltyBonus.SelectedIndex			= m_CurrentManager.m_loyaltycondition + 1;
				comboLeagueBonus.SelectedIndex			= m_CurrentManager.m_leaguecondition + 1;
				comboDomesticCupBonus.SelectedIndex		= m_CurrentManager.m_domcupcondition + 1;
				comboInternationalBonus.SelectedIndex	= m_CurrentManager.m_eurocondition + 1;
				comboExtraBonus.SelectedIndex			= m_CurrentManager.m_extracondition + 1;

				numericLoyalty.Visible = ( m_CurrentManager.m_loyaltycondition >= 0 );
				numericLoyalty.Value					= ( decimal )m_CurrentManager.m_loyaltybonus;
				numericLeagueBonus.Visible = ( m_CurrentManager.m_leaguecondition >= 0 );
				numericLeagueBonus.Value				= ( decimal )m_CurrentManager.m_leaguebonus;
				numericInternationalBonus.Visible		= ( m_CurrentManager.m_eurocondition >= 0 );
				numericInternationalBonus.Value			= ( decimal )m_CurrentManager.m_eurobonus;
				numericExtraBonus.Visible				= ( m_CurrentManager.m_extracondition >= 0 );
				numericExtraBonus.Value					= ( decimal )m_CurrentManager.m_extrabonus;
				numericDomesticCupBonus.Visible			= ( m_CurrentManager.m_domcupcondition >= 0 );
				numericDomesticCupBonus.Value			= ( decimal )m_CurrentManager.m_domcupbonus;
			}

		}

		/// <summary>
		/// Picker refresh callback: rebuilds any lists whose source changed size, then reloads the
		/// current manager so the controls match it.
		/// </summary>
		private FifaLibrary08.IdObject RefreshManager( object sender, object obj )
		{
			Preset( );
			LoadManager( m_CurrentManager );
			return m_CurrentManager;
		}

		#endregion


		// ############################################
		// #### GENERAL SPECIFIC FUNCTIONS ############
		// ############################################

		#region Manager Staff


		private bool ImportFshStaff( object sender, Fsh fsh )
		{
			return SetStaff( fsh );
		}

		private bool ImportImageStaff( object sender, Bitmap bitmap )
		{
			return SetStaff( bitmap );
		}

		/// <summary>
		/// Passes the staff path for the current number without an extension, for example
		/// data/gui/assets/staff/m7 when numericStaffId shows 7.
		/// </summary>
		private bool ExportFshStaff( object sender )
		{
			string FileName		= "data/gui/assets/staff/" + GetStaffBaseName( );
			return FifaEnvironment.AskAndExportFromGui( FileName );
		}

		/// <summary>
		/// Keeps m_picture_id in step with the picture number and shows the file for that number,
		/// for example data/gui/assets/staff/m7.big for 7.
		/// </summary>
		private void numericStaffId_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_picture_id = ( int )numericStaffId.Value;
			viewer2DStaff.Picture = GetStaff( );
		}

		#endregion

		/// <summary>
		/// Returns the staff picture for the current picture number from data/gui/assets/staff/ in
		/// the .big format, using whatever FifaEnvironment.GetBmpFromGui returns.
		/// </summary>
		public System.Drawing.Bitmap GetStaff()
		{
			string baseName = GetStaffBaseName();

			if ( baseName == null )
				return null;

			string bigFileName = "data/gui/assets/staff/" + baseName + ".big";

			return FifaEnvironment.GetBmpFromGui( bigFileName );
		}

		/// <summary>
		/// Imports the bitmap into the staff folder under the prefix pattern "m#" and the number
		/// now in numericStaffId, returning the library call's result.
		/// </summary>
		public bool SetStaff( Bitmap bitmap )
		{

			return FifaEnvironment.ImportBmpIntoGui( GetStaffPrefix( ) + "#",
												   ( int )numericStaffId.Value,
													bitmap,
													"data/gui/assets/staff/" );
		}


		/// <summary>
		/// Fsh variant of the bitmap import above, with the same pattern, number and folder.
		/// </summary>
		public bool SetStaff( Fsh fsh )
		{
			return FifaEnvironment.ImportFshIntoGui( GetStaffPrefix( ) + "#",
												   ( int )numericStaffId.Value,
													fsh,
													"data/gui/assets/staff/" );
		}


		/// <summary>
		/// Deletes the .big staff file for the current picture number and returns the library
		/// call's result.
		/// </summary>
		public bool DeleteStaff()
		{
			string bigFileName = GetStaffBigFileName();

			return FifaEnvironment.DeleteFileFromGui( bigFileName );
		}

		/// <summary>
		/// Joins the prefix and the integer part of the picture number, for example "m" and 12 give
		/// "m12".
		/// </summary>
		private string GetStaffBaseName()
		{
			string baseName = GetStaffPrefix(); 
			baseName 		+= ( ( int )numericStaffId.Value ).ToString();

			return baseName;
		}

		private string GetStaffPrefix()
		{
			return "m";
		}

		/// <summary>
		/// Builds the same path as GetStaff, for example data/gui/assets/staff/m12.big.
		/// </summary>
		private string GetStaffBigFileName()
		{
			string fileName = GetStaffBaseName();

			fileName = "data/gui/assets/staff/" + fileName + ".big";

			return fileName;
		}



		#region Manager Identity


		/// <summary>
		/// Sets the flag before Preset, so any LoadManager call from this point on, including one
		/// raised through the picker, is carried out.
		/// </summary>
		private void ManagerForm_Load( object sender, System.EventArgs e )
		{
			m_IsLoaded = true;
			Preset( );
		}

		private void textFirstName_TextChanged( object sender, System.EventArgs e )
		{
			// Runs on every keystroke; the edited manager is passed to pickUpControl.SwitchObject
			// after each change of first name or surname.
			m_CurrentManager.m_firstname = textFirstName.Text;
			pickUpControl.SwitchObject( m_CurrentManager );
		}

		private void textSurname_TextChanged( object sender, System.EventArgs e )
		{
			m_CurrentManager.m_surname = textSurname.Text;
			pickUpControl.SwitchObject( m_CurrentManager );
		}

		private void dateBirthDate_ValueChanged( object sender, System.EventArgs e )
		{
			m_CurrentManager.m_birthdate = dateBirthDate.Value;
		}

		/// <summary>
		/// Stores the id of the selected country and then looks the Country object up again by that
		/// id. With no selection it falls back to the first entry of FifaEnvironment.Countries and
		/// takes its id.
		/// </summary>
		private void comboCountry_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			Country country = ( Country )comboCountry.SelectedItem;
			if ( country != null )
			{
				m_CurrentManager.m_countryid = country.Id;
				m_CurrentManager.m_BornCountry = FifaEnvironment.Countries.SearchCountry( m_CurrentManager.m_countryid );
			}
			else
			{
				m_CurrentManager.m_BornCountry = (Country)FifaEnvironment.Countries[ 0 ];
				m_CurrentManager.m_countryid = m_CurrentManager.m_BornCountry.Id;
			}
		}

		/// <summary>
		/// Double-clicking the label asks MainForm.CM08 to JumpTo the manager's birth country, and
		/// does nothing when that country is null.
		/// </summary>
		private void labelCountry_DoubleClick( object sender, System.EventArgs e )
		{
			if ( m_CurrentManager.m_BornCountry != null)
				MainForm.CM08.JumpTo( m_CurrentManager.m_BornCountry );
		}
		#endregion

		#region Manager Team

		private void numericStrikerCoach_ValueChanged( object sender, System.EventArgs e )
		{
			// Subtracts 1 to undo the display offset: a shown level of 1 to 10 is stored as 0 to
			// 9. The seven handlers below do the same.
			m_CurrentManager.m_upgrade_str = ( (int)numericStrikerCoach.Value -1);
		}

		private void numericMidfielderCoach_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_upgrade_mid = ( (int)numericMidfielderCoach.Value -1);
		}

		private void numericDefenderCoach_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_upgrade_def = ( (int)numericDefenderCoach.Value -1);
		}

		private void numericGoalkeeperCoach_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_upgrade_gk = ( (int)numericGoalkeeperCoach.Value -1);
		}

		private void numericNegotiator_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_upgrade_fin = ( (int)numericNegotiator.Value -1);
		}

		private void numericScout_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_upgrade_sct = ( (int)numericScout.Value -1);
		}

		private void numericMedicalStaff_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_upgrade_med = ( (int)numericMedicalStaff.Value -1);
		}

		private void numericStadiumManager_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_upgrade_pr = ( (int)numericStadiumManager.Value -1);
		}

		#endregion

		#region Manager State

		private void numericPrestige_ValueChanged( object sender, EventArgs e )
		{
			// The int cast drops any fractional part. The other state fields below are stored as
			// float.
			m_CurrentManager.m_prestige = ( int )numericPrestige.Value;
		}

		private void numericMoney_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_money = ( float )numericMoney.Value;
		}

		private void numericJobSecurity_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_job_security = ( float )numericJobSecurity.Value;
		}

		private void numericFiredAt_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_fired_at = ( float )numericFiredAt.Value;
		}

		private void numericFanAppreciation_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_fan_appreciation = ( float )numericFanAppreciation.Value;
		}

		private void numericBidPoints_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_bid_points = ( float )numericBidPoints.Value;
		}

		private void numericPoints_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_points = ( float )numericPoints.Value;
		}

		#endregion

		#region Board Expectations

		/// <summary>
		/// Hides both detail editors for Extra 1 expectation kinds that take no detail value.
		/// </summary>
		private void ManageExtra1Nothing()
		{
			comboExtra1Value.Visible = false;
			numericExtra1Value.Visible = false;
		}

		/// <summary>
		/// Sets Minimum and Maximum before Value, because the designer maximum is 10 and a larger
		/// stored amount would otherwise throw. The stored amount is clamped to 10000..100000000,
		/// so 500 becomes 10000. Setting Value raises numericExtra1Value_ValueChanged, which stores
		/// the amount back as an int.
		/// </summary>
		private void ManageExtra1Money()
		{
			comboExtra1Value.Visible = false;
			numericExtra1Value.Visible = true;
			numericExtra1Value.Minimum = 0;
			numericExtra1Value.Maximum = 100000000;
			numericExtra1Value.Increment = 100000;
			if ( m_CurrentManager.m_extra1expectationval < 10000 )
				m_CurrentManager.m_extra1expectationval = 10000;
			if ( m_CurrentManager.m_extra1expectationval > 100000000 )
				m_CurrentManager.m_extra1expectationval = 100000000;
			numericExtra1Value.Value = ( decimal )m_CurrentManager.m_extra1expectationval;
		}

		/// <summary>
		/// Limits the detail to 1..3. Lowering Maximum below the current Value makes the control
		/// clamp Value and raise ValueChanged, which already writes into m_extra1expectationval;
		/// the explicit clamps then see the clamped number. Example: a stored 50000 becomes 3.
		/// </summary>
		private void ManageExtra1Numeric()
		{
			comboExtra1Value.Visible = false;
			numericExtra1Value.Visible = true;
			numericExtra1Value.Minimum = 1;
			numericExtra1Value.Maximum = 3;
			numericExtra1Value.Increment = 1;
			if ( m_CurrentManager.m_extra1expectationval < 1 )
				m_CurrentManager.m_extra1expectationval = 1;
			if ( m_CurrentManager.m_extra1expectationval > 3 )
				m_CurrentManager.m_extra1expectationval = 3;
			numericExtra1Value.Value = ( decimal )m_CurrentManager.m_extra1expectationval;
		}

		/// <summary>
		/// Clamps to 0..7, the eight positions of m_StaffStrings, before selecting. Clearing the
		/// items raises comboExtra1Value_SelectedIndexChanged with -1, which it ignores; the final
		/// selection stores the index back.
		/// </summary>
		private void ManageExtra1Staff()
		{
			comboExtra1Value.Visible = true;
			numericExtra1Value.Visible = false;
			if ( m_CurrentManager.m_extra1expectationval < 0 )
				m_CurrentManager.m_extra1expectationval = 0;
			if ( m_CurrentManager.m_extra1expectationval > 7 )
				m_CurrentManager.m_extra1expectationval = 7;
			comboExtra1Value.Items.Clear( );
			comboExtra1Value.Items.AddRange( m_StaffStrings );
			comboExtra1Value.SelectedIndex = m_CurrentManager.m_extra1expectationval;
		}

		/// <summary>
		/// Stores a player id, not a position. If the stored id's player is not in the roster list,
		/// the first roster player is selected, and comboExtra1Value_SelectedIndexChanged then
		/// stores that player's id. This requires m_Players to hold at least one player.
		/// </summary>
		private void ManageExtra1Players()
		{
			comboExtra1Value.Visible = true;
			numericExtra1Value.Visible = false;
			Player player = (Player)FifaEnvironment.Players.SearchId( m_CurrentManager.m_extra1expectationval );
			comboExtra1Value.Items.Clear( );
			comboExtra1Value.Items.AddRange( m_Players );
			if ( player != null && comboExtra1Value.Items.Contains( player ) )
				comboExtra1Value.SelectedItem = player;
			else 
				comboExtra1Value.SelectedIndex = 0; ;
		}

		/// <summary>
		/// Same steps as the staff case, using the eight role labels.
		/// </summary>
		private void ManageExtra1Role()
		{
			comboExtra1Value.Visible = true;
			numericExtra1Value.Visible = false;
			if ( m_CurrentManager.m_extra1expectationval < 0 )
				m_CurrentManager.m_extra1expectationval = 0;
			if ( m_CurrentManager.m_extra1expectationval > 7 )
				m_CurrentManager.m_extra1expectationval = 7;
			comboExtra1Value.Items.Clear( );
			comboExtra1Value.Items.AddRange( m_RoleStrings );
			comboExtra1Value.SelectedIndex = m_CurrentManager.m_extra1expectationval;
		}

		private void ManageExtra2Nothing()
		{
			comboExtra2Value.Visible = false;
			numericExtra2Value.Visible = false;
		}

		/// <summary>
		/// Extra 2 version of the money editor: Minimum is 1 here, and the stored amount is still
		/// clamped to 10000..100000000.
		/// </summary>
		private void ManageExtra2Money()
		{
			comboExtra2Value.Visible = false;
			numericExtra2Value.Visible = true;
			numericExtra2Value.Minimum = 1;
			numericExtra2Value.Maximum = 100000000;
			numericExtra2Value.Increment = 100000;
			if ( m_CurrentManager.m_extra2expectationval < 10000 )
				m_CurrentManager.m_extra2expectationval = 10000;
			if ( m_CurrentManager.m_extra2expectationval > 100000000 )
				m_CurrentManager.m_extra2expectationval = 100000000;
			numericExtra2Value.Value = ( decimal )m_CurrentManager.m_extra2expectationval;
		}

		private void ManageExtra2Numeric()
		{
			comboExtra2Value.Visible = false;
			numericExtra2Value.Visible = true;
			numericExtra2Value.Minimum = 1;
			numericExtra2Value.Maximum = 3;
			numericExtra2Value.Increment = 1;
			if ( m_CurrentManager.m_extra2expectationval < 1 )
				m_CurrentManager.m_extra2expectationval = 1;
			if ( m_CurrentManager.m_extra2expectationval > 3 )
				m_CurrentManager.m_extra2expectationval = 3;
			numericExtra2Value.Value = ( decimal )m_CurrentManager.m_extra2expectationval;
		}

		/// <summary>
		/// Extra 2 version of the staff editor, clamping to the eight staff positions.
		/// </summary>
		private void ManageExtra2Staff()
		{
			comboExtra2Value.Visible = true;
			numericExtra2Value.Visible = false;
			if ( m_CurrentManager.m_extra2expectationval < 0 )
				m_CurrentManager.m_extra2expectationval = 0;
			if ( m_CurrentManager.m_extra2expectationval > 7 )
				m_CurrentManager.m_extra2expectationval = 7;
			comboExtra2Value.Items.Clear( );
			comboExtra2Value.Items.AddRange( m_StaffStrings );
			comboExtra2Value.SelectedIndex = m_CurrentManager.m_extra2expectationval;
		}
		private void ManageExtra2Role()
		{
			comboExtra2Value.Visible = true;
			numericExtra2Value.Visible = false;
			if ( m_CurrentManager.m_extra2expectationval < 0 )
				m_CurrentManager.m_extra2expectationval = 0;
			if ( m_CurrentManager.m_extra2expectationval > 7)
				m_CurrentManager.m_extra2expectationval = 7;
			comboExtra2Value.Items.Clear( );
			comboExtra2Value.Items.AddRange( m_RoleStrings );
			comboExtra2Value.SelectedIndex = m_CurrentManager.m_extra2expectationval;
		}

		/// <summary>
		/// Extra 2 version of the player editor: an id not found in the roster falls back to the
		/// first roster player.
		/// </summary>
		private void ManageExtra2Players()
		{
			comboExtra2Value.Visible = true;
			numericExtra2Value.Visible = false;
			Player player = (Player)FifaEnvironment.Players.SearchId( m_CurrentManager.m_extra2expectationval );
			comboExtra2Value.Items.Clear( );
			comboExtra2Value.Items.AddRange( m_Players );
			comboExtra2Value.SelectedItem = player;
			if ( player != null && comboExtra2Value.Items.Contains( player ) )
				comboExtra2Value.SelectedItem = player;
			else 
				comboExtra2Value.SelectedIndex = 0; ;
		}


		/// <summary>
		/// Skips the -1 sent when the selection is cleared, so m_cupstage keeps its value.
		/// </summary>
		private void comboCupDetail_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboCupDetail.SelectedIndex < 0 )
				return;
			m_CurrentManager.m_cupstage = comboCupDetail.SelectedIndex;
		}
		#endregion

		#region Sponsor

		/// <summary>
		/// Stores both the sponsor object and its id. A cleared selection leaves both unchanged.
		/// </summary>
		private void comboSponsorName_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboSponsorName.SelectedItem != null)
			{
				m_CurrentManager.m_Sponsor = (Sponsor)comboSponsorName.SelectedItem;
				m_CurrentManager.m_sponsorid = m_CurrentManager.m_Sponsor.Id;
			}
		}

		private void numericPerGame_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_pergame = ( float )numericPerGame.Value;
		}

		private void numericWinBonus_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_winbonus = ( float )numericWinBonus.Value;
		}

		/// <summary>
		/// Skips the -1 sent while the list is cleared. Index 0 stores -1 and hides the amount
		/// field; any later index stores index - 1 and shows it. Example: index 2 stores 1. The
		/// other condition handlers below follow the same rule.
		/// </summary>
		private void comboLoyaltyBonus_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboLoyaltyBonus.SelectedIndex >= 0 )
			{
				m_CurrentManager.m_loyaltycondition = comboLoyaltyBonus.SelectedIndex -1;
				numericLoyalty.Visible = ( m_CurrentManager.m_loyaltycondition >= 0 );
			}
		}

		private void comboLeagueBonus_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboLeagueBonus.SelectedIndex >= 0 )
			{
				m_CurrentManager.m_leaguecondition = comboLeagueBonus.SelectedIndex -1;
				numericLeagueBonus.Visible = ( m_CurrentManager.m_leaguecondition >= 0 );
			}
		}

		private void comboInternationalBonus_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboInternationalBonus.SelectedIndex >= 0 )
			{
				m_CurrentManager.m_eurocondition = comboInternationalBonus.SelectedIndex -1;
				numericInternationalBonus.Visible = ( m_CurrentManager.m_eurocondition >= 0 );
			}
		}

		private void comboExtraBonus_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboExtraBonus.SelectedIndex >= 0 )
			{
				m_CurrentManager.m_extracondition = comboExtraBonus.SelectedIndex -1;
				numericExtraBonus.Visible = ( m_CurrentManager.m_extracondition >= 0 );
			}
		}

		private void comboDomesticCupBonus_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboDomesticCupBonus.SelectedIndex >= 0 )
			{
				m_CurrentManager.m_domcupcondition = comboDomesticCupBonus.SelectedIndex -1;
				numericDomesticCupBonus.Visible = ( m_CurrentManager.m_domcupcondition >= 0 );
			}
		}

		/// <summary>
		/// The bonus amounts are stored as float from the control's decimal value.
		/// </summary>
		private void numericLoyalty_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_loyaltybonus = ( float )numericLoyalty.Value;
		}

		private void numericLeagueBonus_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_leaguebonus = ( float )numericLeagueBonus.Value;
		}

		private void numericDomesticCupBonus_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_domcupbonus = ( float )numericDomesticCupBonus.Value;
		}

		private void numericInternationalBonus_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_eurobonus = ( float )numericInternationalBonus.Value;
		}

		private void numericExtraBonus_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_extrabonus = ( float )numericExtraBonus.Value;
		}
		#endregion

		#region Manager Expectations

		/// <summary>
		/// Stores the tournament and takes the league round id from its first turn's first group.
		/// The tournament must have at least one turn with at least one group.
		/// </summary>
		private void comboLeagueTournament_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboLeagueTournament.SelectedIndex >= 0 )
			{
				m_CurrentManager.m_LeagueTournament = (Tournament)comboLeagueTournament.SelectedItem;
				m_CurrentManager.m_rt = m_CurrentManager.m_LeagueTournament.m_Turns[ 0 ].m_Groups[ 0 ].m_Rtsg.RtsgId;
			}
		}

		/// <summary>
		/// Same derivation for the domestic cup, stored in m_cuprt.
		/// </summary>
		private void comboCupTournament_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboCupTournament.SelectedIndex >= 0 )
			{
				m_CurrentManager.m_CupTournament = (Tournament)comboCupTournament.SelectedItem;
				m_CurrentManager.m_cuprt = m_CurrentManager.m_CupTournament.m_Turns[ 0 ].m_Groups[ 0 ].m_Rtsg.RtsgId;
			}
		}

		/// <summary>
		/// Same derivation for the international tournament, stored in m_eurort.
		/// </summary>
		private void comboEuroTournament_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboEuroTournament.SelectedIndex >= 0 )
			{
				m_CurrentManager.m_EuroTournament = (Tournament)comboEuroTournament.SelectedItem;
				m_CurrentManager.m_eurort = m_CurrentManager.m_EuroTournament.m_Turns[ 0 ].m_Groups[ 0 ].m_Rtsg.RtsgId;
			}
		}

		/// <summary>
		/// The tournament picker stays visible only while an expectation is set (stored value 0 or
		/// more).
		/// </summary>
		private void comboLeagueExpectations_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboLeagueExpectations.SelectedIndex >= 0)
			{
				m_CurrentManager.m_leagueexpectation = comboLeagueExpectations.SelectedIndex - 1;
				comboLeagueTournament.Visible = ( m_CurrentManager.m_leagueexpectation >= 0 );
			}
		}

		/// <summary>
		/// The cup-stage detail is shown only for stored value 0, which is the second entry of the
		/// list.
		/// </summary>
		private void comboCupExpectations_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboCupExpectations.SelectedIndex >= 0 )
			{
				m_CurrentManager.m_cupexpectation = comboCupExpectations.SelectedIndex - 1;
				comboCupTournament.Visible		= ( m_CurrentManager.m_cupexpectation >= 0 );
				labelCupDetail.Visible = ( m_CurrentManager.m_cupexpectation == 0 );
				comboCupDetail.Visible = ( m_CurrentManager.m_cupexpectation == 0 );
			}
		}

		private void comboEuroExpectations_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboEuroExpectations.SelectedIndex >= 0)
			{
				m_CurrentManager.m_euroexpectation = comboEuroExpectations.SelectedIndex - 1;
				comboEuroTournament.Visible		= ( m_CurrentManager.m_euroexpectation >= 0 );
			}
		}

		/// <summary>
		/// Maps the stored kind to a detail editor: 0, 2 and 3 get the money field, 4 the staff
		/// list, 8 the role list, 9 and 10 the 1..3 field, and 11 the roster players. -1 and any
		/// other kind hide everything. Example: index 5 gives kind 4, the staff list.
		/// </summary>
		private void comboExtra1Expectations_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboExtra1Expectations.SelectedIndex >= 0)
			{
				m_CurrentManager.m_extra1expectation = comboExtra1Expectations.SelectedIndex -1;
				labelExtra1Detail.Visible = ( m_CurrentManager.m_extra1expectation >= 0 );
				switch ( m_CurrentManager.m_extra1expectation )
				{
					case 0:
					case 2:
					case 3: ManageExtra1Money( ); break;
					case 4: ManageExtra1Staff( ); break;
					case 8: ManageExtra1Role( ); break;
					case 9:
					case 10: ManageExtra1Numeric( ); break;
					case 11:ManageExtra1Players( ); break;
					default:
						{
							labelExtra1Detail.Visible = false;
							comboExtra1Value.Visible = false;
							numericExtra1Value.Visible = false;
						} break;
				}
			}
		}

		/// <summary>
		/// Same kind-to-editor mapping for the second extra expectation.
		/// </summary>
		private void comboExtra2Expectations_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboExtra2Expectations.SelectedIndex >= 0 )
			{
				m_CurrentManager.m_extra2expectation = comboExtra2Expectations.SelectedIndex - 1;
				labelExtra2Detail.Visible = ( m_CurrentManager.m_extra2expectation >= 0 );
				switch ( m_CurrentManager.m_extra2expectation )
				{
					case 0:
					case 2:
					case 3: ManageExtra2Money( ); break;
					case 4: ManageExtra2Staff( );break;
					case 8: ManageExtra2Role( );break;
					case 9:
					case 10: ManageExtra2Numeric( ); break;
					case 11: ManageExtra2Players( );break;
					default:
						{
							labelExtra2Detail.Visible = false;
							comboExtra2Value.Visible = false;
							numericExtra2Value.Visible = false;
						} break;
				}
			}
		}

		/// <summary>
		/// Also raised when the Manage methods change the range or Value, so the stored detail
		/// follows any clamping the control applies. The int cast drops fractions.
		/// </summary>
		private void numericExtra1Value_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_extra1expectationval = ( int )numericExtra1Value.Value;
		}

		private void numericExtra2Value_ValueChanged( object sender, EventArgs e )
		{
			m_CurrentManager.m_extra2expectationval = ( int )numericExtra2Value.Value;
		}

		/// <summary>
		/// Every item in FifaEnvironment.Teams must be a CareerTeam, or the cast throws. The logo
		/// is refreshed from the new team.
		/// </summary>
		private void comboTeam_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboTeam.SelectedItem != null )
			{
				CareerTeam team = ( CareerTeam )comboTeam.SelectedItem;
				if ( team != null )
				{
					m_CurrentManager.m_Team = team;
					m_CurrentManager.m_team_id = team.Id;
					viewer2DGuiLogo.Picture = team.GetGuiLogo( );
				}
			}
		}

		#endregion

		/// <summary>
		/// How a selection is stored depends on the current kind: staff (4) and role (8) store the
		/// position, players (11) store the player's Id. Other kinds use the numeric field, so they
		/// are ignored here. The -1 guard covers the moment the items are cleared.
		/// </summary>
		private void comboExtra1Value_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboExtra1Value.SelectedIndex < 0 )
				return;

			switch ( m_CurrentManager.m_extra1expectation )
			{
				case 4: m_CurrentManager.m_extra1expectationval = comboExtra1Value.SelectedIndex; break;
				case 8: m_CurrentManager.m_extra1expectationval = comboExtra1Value.SelectedIndex; break;
				case 11: 
					{
						Player player = ( Player )comboExtra1Value.SelectedItem;
						m_CurrentManager.m_extra1expectationval = player.Id;
					} break;
			}

		}

		/// <summary>
		/// Same storage rule for the second extra expectation's list.
		/// </summary>
		private void comboExtra2Value_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( comboExtra2Value.SelectedIndex < 0 )
				return;

			switch ( m_CurrentManager.m_extra2expectation )
			{
				case 4: m_CurrentManager.m_extra2expectationval = comboExtra2Value.SelectedIndex; break;
				case 8: m_CurrentManager.m_extra2expectationval = comboExtra2Value.SelectedIndex; break;
				case 11:
					{
						Player player = (Player)comboExtra2Value.SelectedItem;
						m_CurrentManager.m_extra2expectationval = player.Id;
					} break;
			}

		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Disposes the designer component container when called from Dispose(), then lets the base
		/// form release its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds and lays out the controls. Each ValueChanged or SelectedIndexChanged handler is
		/// attached after that control's starting value is set, so these defaults are not written
		/// into the null m_CurrentManager. BeginInit/EndInit delay the NumericUpDown range checks
		/// until every property is set.
		/// </summary>
		private void InitializeComponent( )
		{
			this.numericStaffId = new System.Windows.Forms.NumericUpDown( );
			this.labelId = new System.Windows.Forms.Label( );
			this.groupManagerIdentity = new System.Windows.Forms.GroupBox( );
			this.dateBirthDate = new System.Windows.Forms.DateTimePicker( );
			this.textSurname = new System.Windows.Forms.TextBox( );
			this.textFirstName = new System.Windows.Forms.TextBox( );
			this.comboCountry = new System.Windows.Forms.ComboBox( );
			this.labelBirthdate = new System.Windows.Forms.Label( );
			this.labelFirstName = new System.Windows.Forms.Label( );
			this.labelSurname = new System.Windows.Forms.Label( );
			this.labelCountry = new System.Windows.Forms.Label( );
			this.groupManagerState = new System.Windows.Forms.GroupBox( );
			this.numericPoints = new System.Windows.Forms.NumericUpDown( );
			this.labelPoints = new System.Windows.Forms.Label( );
			this.numericBidPoints = new System.Windows.Forms.NumericUpDown( );
			this.labelBidPoints = new System.Windows.Forms.Label( );
			this.numericFanAppreciation = new System.Windows.Forms.NumericUpDown( );
			this.labelFanAppreciation = new System.Windows.Forms.Label( );
			this.numericFiredAt = new System.Windows.Forms.NumericUpDown( );
			this.labelFiredAt = new System.Windows.Forms.Label( );
			this.numericJobSecurity = new System.Windows.Forms.NumericUpDown( );
			this.labelJobSecurity = new System.Windows.Forms.Label( );
			this.numericMoney = new System.Windows.Forms.NumericUpDown( );
			this.labelMoney = new System.Windows.Forms.Label( );
			this.numericPrestige = new System.Windows.Forms.NumericUpDown( );
			this.labelmanagerPrestige = new System.Windows.Forms.Label( );
			this.groupStaff = new System.Windows.Forms.GroupBox( );
			this.comboTeam = new System.Windows.Forms.ComboBox( );
			this.numericStadiumManager = new System.Windows.Forms.NumericUpDown( );
			this.labelStadiumManager = new System.Windows.Forms.Label( );
			this.numericMedicalStaff = new System.Windows.Forms.NumericUpDown( );
			this.labelMedicalStaff = new System.Windows.Forms.Label( );
			this.numericScout = new System.Windows.Forms.NumericUpDown( );
			this.labelScout = new System.Windows.Forms.Label( );
			this.numericNegotiator = new System.Windows.Forms.NumericUpDown( );
			this.labelNegotiator = new System.Windows.Forms.Label( );
			this.numericGoalkeeperCoach = new System.Windows.Forms.NumericUpDown( );
			this.labelGoalkeepers = new System.Windows.Forms.Label( );
			this.numericDefenderCoach = new System.Windows.Forms.NumericUpDown( );
			this.labelDefenders = new System.Windows.Forms.Label( );
			this.numericMidfielderCoach = new System.Windows.Forms.NumericUpDown( );
			this.labelMidfielders = new System.Windows.Forms.Label( );
			this.numericStrikerCoach = new System.Windows.Forms.NumericUpDown( );
			this.labelStrikers = new System.Windows.Forms.Label( );
			this.flowPanelManager = new System.Windows.Forms.FlowLayoutPanel( );
			this.groupExpectations = new System.Windows.Forms.GroupBox( );
			this.comboExtra2Expectations = new System.Windows.Forms.ComboBox( );
			this.comboExtra1Expectations = new System.Windows.Forms.ComboBox( );
			this.label4 = new System.Windows.Forms.Label( );
			this.comboEuroExpectations = new System.Windows.Forms.ComboBox( );
			this.numericExtra2Value = new System.Windows.Forms.NumericUpDown( );
			this.label3 = new System.Windows.Forms.Label( );
			this.labelExtra2Detail = new System.Windows.Forms.Label( );
			this.labelExtra1Detail = new System.Windows.Forms.Label( );
			this.comboCupExpectations = new System.Windows.Forms.ComboBox( );
			this.numericExtra1Value = new System.Windows.Forms.NumericUpDown( );
			this.comboLeagueExpectations = new System.Windows.Forms.ComboBox( );
			this.comboExtra1Value = new System.Windows.Forms.ComboBox( );
			this.comboEuroTournament = new System.Windows.Forms.ComboBox( );
			this.comboCupTournament = new System.Windows.Forms.ComboBox( );
			this.comboLeagueTournament = new System.Windows.Forms.ComboBox( );
			this.comboCupDetail = new System.Windows.Forms.ComboBox( );
			this.labelCupDetail = new System.Windows.Forms.Label( );
			this.label2 = new System.Windows.Forms.Label( );
			this.label1 = new System.Windows.Forms.Label( );
			this.labelLeagueExpect = new System.Windows.Forms.Label( );
			this.comboExtra2Value = new System.Windows.Forms.ComboBox( );
			this.groupSponsor = new System.Windows.Forms.GroupBox( );
			this.comboLoyaltyBonus = new System.Windows.Forms.ComboBox( );
			this.comboExtraBonus = new System.Windows.Forms.ComboBox( );
			this.numericExtraBonus = new System.Windows.Forms.NumericUpDown( );
			this.labelExtraBonus = new System.Windows.Forms.Label( );
			this.comboInternationalBonus = new System.Windows.Forms.ComboBox( );
			this.numericInternationalBonus = new System.Windows.Forms.NumericUpDown( );
			this.label6 = new System.Windows.Forms.Label( );
			this.comboDomesticCupBonus = new System.Windows.Forms.ComboBox( );
			this.numericDomesticCupBonus = new System.Windows.Forms.NumericUpDown( );
			this.labelDomesticCupBonus = new System.Windows.Forms.Label( );
			this.comboLeagueBonus = new System.Windows.Forms.ComboBox( );
			this.numericLeagueBonus = new System.Windows.Forms.NumericUpDown( );
			this.labelLeagueBonus = new System.Windows.Forms.Label( );
			this.numericLoyalty = new System.Windows.Forms.NumericUpDown( );
			this.labelLoyalty = new System.Windows.Forms.Label( );
			this.numericWinBonus = new System.Windows.Forms.NumericUpDown( );
			this.label5 = new System.Windows.Forms.Label( );
			this.numericPerGame = new System.Windows.Forms.NumericUpDown( );
			this.labelPergame = new System.Windows.Forms.Label( );
			this.comboSponsorName = new System.Windows.Forms.ComboBox( );
			this.labelSponsorName = new System.Windows.Forms.Label( );
			this.viewer2DStaff = new FifaControls08.Viewer2D( );
			this.viewer2DGuiLogo = new FifaControls08.Viewer2D( );
			this.pickUpControl = new FifaControls08.PickUpControl( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericStaffId ) ).BeginInit( );
			this.groupManagerIdentity.SuspendLayout( );
			this.groupManagerState.SuspendLayout( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericPoints ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericBidPoints ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericFanAppreciation ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericFiredAt ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericJobSecurity ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericMoney ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericPrestige ) ).BeginInit( );
			this.groupStaff.SuspendLayout( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericStadiumManager ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericMedicalStaff ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericScout ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericNegotiator ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericGoalkeeperCoach ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericDefenderCoach ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericMidfielderCoach ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericStrikerCoach ) ).BeginInit( );
			this.flowPanelManager.SuspendLayout( );
			this.groupExpectations.SuspendLayout( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericExtra2Value ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericExtra1Value ) ).BeginInit( );
			this.groupSponsor.SuspendLayout( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericExtraBonus ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericInternationalBonus ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericDomesticCupBonus ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericLeagueBonus ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericLoyalty ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericWinBonus ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericPerGame ) ).BeginInit( );
			this.SuspendLayout( );
			// 
			// numericStaffId
			// 
			this.numericStaffId.Location = new System.Drawing.Point( 174, 19 );
			this.numericStaffId.Maximum = new decimal( new int[] { 20, 0, 0, 0 } );
			this.numericStaffId.Name = "numericStaffId";
			this.numericStaffId.Size = new System.Drawing.Size( 100, 20 );
			this.numericStaffId.TabIndex = 150;
			this.numericStaffId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericStaffId.ValueChanged += new System.EventHandler( this.numericStaffId_ValueChanged );
			// 
			// labelId
			// 
			this.labelId.AutoSize = true;
			this.labelId.Location = new System.Drawing.Point( 114, 21 );
			this.labelId.Name = "labelId";
			this.labelId.Size = new System.Drawing.Size( 52, 13 );
			this.labelId.TabIndex = 157;
			this.labelId.Text = "Picture n.";
			// 
			// groupManagerIdentity
			// 
			this.groupManagerIdentity.Controls.Add( this.labelId );
			this.groupManagerIdentity.Controls.Add( this.dateBirthDate );
			this.groupManagerIdentity.Controls.Add( this.textSurname );
			this.groupManagerIdentity.Controls.Add( this.numericStaffId );
			this.groupManagerIdentity.Controls.Add( this.textFirstName );
			this.groupManagerIdentity.Controls.Add( this.comboCountry );
			this.groupManagerIdentity.Controls.Add( this.labelBirthdate );
			this.groupManagerIdentity.Controls.Add( this.labelFirstName );
			this.groupManagerIdentity.Controls.Add( this.labelSurname );
			this.groupManagerIdentity.Controls.Add( this.labelCountry );
			this.groupManagerIdentity.Controls.Add( this.viewer2DStaff );
			this.groupManagerIdentity.Location = new System.Drawing.Point( 3, 3 );
			this.groupManagerIdentity.Name = "groupManagerIdentity";
			this.groupManagerIdentity.Size = new System.Drawing.Size( 300, 139 );
			this.groupManagerIdentity.TabIndex = 159;
			this.groupManagerIdentity.TabStop = false;
			this.groupManagerIdentity.Text = "Identity Card";
			// 
			// dateBirthDate
			// 
			this.dateBirthDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateBirthDate.Location = new System.Drawing.Point( 174, 88 );
			this.dateBirthDate.MaxDate = new System.DateTime( 2006, 12, 31, 0, 0, 0, 0 );
			this.dateBirthDate.MinDate = new System.DateTime( 1900, 1, 1, 0, 0, 0, 0 );
			this.dateBirthDate.Name = "dateBirthDate";
			this.dateBirthDate.Size = new System.Drawing.Size( 120, 20 );
			this.dateBirthDate.TabIndex = 162;
			this.dateBirthDate.Value = new System.DateTime( 2006, 12, 31, 0, 0, 0, 0 );
			this.dateBirthDate.ValueChanged += new System.EventHandler( this.dateBirthDate_ValueChanged );
			// 
			// textSurname
			// 
			this.textSurname.Location = new System.Drawing.Point( 174, 65 );
			this.textSurname.Name = "textSurname";
			this.textSurname.Size = new System.Drawing.Size( 120, 20 );
			this.textSurname.TabIndex = 161;
			this.textSurname.TextChanged += new System.EventHandler( this.textSurname_TextChanged );
			// 
			// textFirstName
			// 
			this.textFirstName.Location = new System.Drawing.Point( 174, 42 );
			this.textFirstName.Name = "textFirstName";
			this.textFirstName.Size = new System.Drawing.Size( 120, 20 );
			this.textFirstName.TabIndex = 160;
			this.textFirstName.TextChanged += new System.EventHandler( this.textFirstName_TextChanged );
			// 
			// comboCountry
			// 
			this.comboCountry.ItemHeight = 13;
			this.comboCountry.Location = new System.Drawing.Point( 174, 110 );
			this.comboCountry.MaxLength = 32767;
			this.comboCountry.Name = "comboCountry";
			this.comboCountry.Size = new System.Drawing.Size( 120, 21 );
			this.comboCountry.Sorted = true;
			this.comboCountry.TabIndex = 163;
			this.comboCountry.SelectedIndexChanged += new System.EventHandler( this.comboCountry_SelectedIndexChanged );
			// 
			// labelBirthdate
			// 
			this.labelBirthdate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBirthdate.Location = new System.Drawing.Point( 114, 88 );
			this.labelBirthdate.Name = "labelBirthdate";
			this.labelBirthdate.Size = new System.Drawing.Size( 55, 20 );
			this.labelBirthdate.TabIndex = 158;
			this.labelBirthdate.Text = "Birthdate";
			this.labelBirthdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelFirstName
			// 
			this.labelFirstName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelFirstName.Location = new System.Drawing.Point( 114, 41 );
			this.labelFirstName.Name = "labelFirstName";
			this.labelFirstName.Size = new System.Drawing.Size( 55, 20 );
			this.labelFirstName.TabIndex = 156;
			this.labelFirstName.Text = "Name";
			this.labelFirstName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSurname
			// 
			this.labelSurname.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelSurname.Location = new System.Drawing.Point( 114, 64 );
			this.labelSurname.Name = "labelSurname";
			this.labelSurname.Size = new System.Drawing.Size( 55, 20 );
			this.labelSurname.TabIndex = 157;
			this.labelSurname.Text = "Surname";
			this.labelSurname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCountry
			// 
			this.labelCountry.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelCountry.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.labelCountry.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.labelCountry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelCountry.Location = new System.Drawing.Point( 114, 109 );
			this.labelCountry.Name = "labelCountry";
			this.labelCountry.Size = new System.Drawing.Size( 55, 20 );
			this.labelCountry.TabIndex = 159;
			this.labelCountry.Text = "Country";
			this.labelCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelCountry.DoubleClick += new System.EventHandler( this.labelCountry_DoubleClick );
			// 
			// groupManagerState
			// 
			this.groupManagerState.Controls.Add( this.numericPoints );
			this.groupManagerState.Controls.Add( this.labelPoints );
			this.groupManagerState.Controls.Add( this.numericBidPoints );
			this.groupManagerState.Controls.Add( this.labelBidPoints );
			this.groupManagerState.Controls.Add( this.numericFanAppreciation );
			this.groupManagerState.Controls.Add( this.labelFanAppreciation );
			this.groupManagerState.Controls.Add( this.numericFiredAt );
			this.groupManagerState.Controls.Add( this.labelFiredAt );
			this.groupManagerState.Controls.Add( this.numericJobSecurity );
			this.groupManagerState.Controls.Add( this.labelJobSecurity );
			this.groupManagerState.Controls.Add( this.numericMoney );
			this.groupManagerState.Controls.Add( this.labelMoney );
			this.groupManagerState.Controls.Add( this.numericPrestige );
			this.groupManagerState.Controls.Add( this.labelmanagerPrestige );
			this.groupManagerState.Location = new System.Drawing.Point( 3, 351 );
			this.groupManagerState.Name = "groupManagerState";
			this.groupManagerState.Size = new System.Drawing.Size( 300, 189 );
			this.groupManagerState.TabIndex = 160;
			this.groupManagerState.TabStop = false;
			this.groupManagerState.Text = "Current situation";
			// 
			// numericPoints
			// 
			this.numericPoints.DecimalPlaces = 2;
			this.numericPoints.Location = new System.Drawing.Point( 104, 157 );
			this.numericPoints.Maximum = new decimal( new int[] { 999999999, 0, 0, 0 } );
			this.numericPoints.Name = "numericPoints";
			this.numericPoints.Size = new System.Drawing.Size( 100, 20 );
			this.numericPoints.TabIndex = 170;
			this.numericPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericPoints.ThousandsSeparator = true;
			this.numericPoints.ValueChanged += new System.EventHandler( this.numericPoints_ValueChanged );
			// 
			// labelPoints
			// 
			this.labelPoints.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelPoints.Location = new System.Drawing.Point( 14, 157 );
			this.labelPoints.Name = "labelPoints";
			this.labelPoints.Size = new System.Drawing.Size( 78, 20 );
			this.labelPoints.TabIndex = 169;
			this.labelPoints.Text = "Points";
			this.labelPoints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericBidPoints
			// 
			this.numericBidPoints.Location = new System.Drawing.Point( 104, 134 );
			this.numericBidPoints.Name = "numericBidPoints";
			this.numericBidPoints.Size = new System.Drawing.Size( 100, 20 );
			this.numericBidPoints.TabIndex = 168;
			this.numericBidPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericBidPoints.ValueChanged += new System.EventHandler( this.numericBidPoints_ValueChanged );
			// 
			// labelBidPoints
			// 
			this.labelBidPoints.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBidPoints.Location = new System.Drawing.Point( 14, 134 );
			this.labelBidPoints.Name = "labelBidPoints";
			this.labelBidPoints.Size = new System.Drawing.Size( 78, 20 );
			this.labelBidPoints.TabIndex = 167;
			this.labelBidPoints.Text = "Bid Points";
			this.labelBidPoints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericFanAppreciation
			// 
			this.numericFanAppreciation.DecimalPlaces = 2;
			this.numericFanAppreciation.Location = new System.Drawing.Point( 104, 111 );
			this.numericFanAppreciation.Name = "numericFanAppreciation";
			this.numericFanAppreciation.Size = new System.Drawing.Size( 100, 20 );
			this.numericFanAppreciation.TabIndex = 166;
			this.numericFanAppreciation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericFanAppreciation.ValueChanged += new System.EventHandler( this.numericFanAppreciation_ValueChanged );
			// 
			// labelFanAppreciation
			// 
			this.labelFanAppreciation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelFanAppreciation.Location = new System.Drawing.Point( 14, 111 );
			this.labelFanAppreciation.Name = "labelFanAppreciation";
			this.labelFanAppreciation.Size = new System.Drawing.Size( 98, 20 );
			this.labelFanAppreciation.TabIndex = 165;
			this.labelFanAppreciation.Text = "Fan Appreciation";
			this.labelFanAppreciation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericFiredAt
			// 
			this.numericFiredAt.Location = new System.Drawing.Point( 104, 88 );
			this.numericFiredAt.Name = "numericFiredAt";
			this.numericFiredAt.Size = new System.Drawing.Size( 100, 20 );
			this.numericFiredAt.TabIndex = 164;
			this.numericFiredAt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericFiredAt.ValueChanged += new System.EventHandler( this.numericFiredAt_ValueChanged );
			// 
			// labelFiredAt
			// 
			this.labelFiredAt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelFiredAt.Location = new System.Drawing.Point( 14, 88 );
			this.labelFiredAt.Name = "labelFiredAt";
			this.labelFiredAt.Size = new System.Drawing.Size( 78, 20 );
			this.labelFiredAt.TabIndex = 163;
			this.labelFiredAt.Text = "Fired At";
			this.labelFiredAt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericJobSecurity
			// 
			this.numericJobSecurity.DecimalPlaces = 2;
			this.numericJobSecurity.Location = new System.Drawing.Point( 104, 65 );
			this.numericJobSecurity.Name = "numericJobSecurity";
			this.numericJobSecurity.Size = new System.Drawing.Size( 100, 20 );
			this.numericJobSecurity.TabIndex = 162;
			this.numericJobSecurity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericJobSecurity.ValueChanged += new System.EventHandler( this.numericJobSecurity_ValueChanged );
			// 
			// labelJobSecurity
			// 
			this.labelJobSecurity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelJobSecurity.Location = new System.Drawing.Point( 14, 65 );
			this.labelJobSecurity.Name = "labelJobSecurity";
			this.labelJobSecurity.Size = new System.Drawing.Size( 78, 20 );
			this.labelJobSecurity.TabIndex = 161;
			this.labelJobSecurity.Text = "Job Security";
			this.labelJobSecurity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericMoney
			// 
			this.numericMoney.Increment = new decimal( new int[] { 10000, 0, 0, 0 } );
			this.numericMoney.Location = new System.Drawing.Point( 104, 42 );
			this.numericMoney.Maximum = new decimal( new int[] { 999999999, 0, 0, 0 } );
			this.numericMoney.Name = "numericMoney";
			this.numericMoney.Size = new System.Drawing.Size( 100, 20 );
			this.numericMoney.TabIndex = 160;
			this.numericMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericMoney.ThousandsSeparator = true;
			this.numericMoney.ValueChanged += new System.EventHandler( this.numericMoney_ValueChanged );
			// 
			// labelMoney
			// 
			this.labelMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelMoney.Location = new System.Drawing.Point( 14, 42 );
			this.labelMoney.Name = "labelMoney";
			this.labelMoney.Size = new System.Drawing.Size( 55, 20 );
			this.labelMoney.TabIndex = 159;
			this.labelMoney.Text = "Money";
			this.labelMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericPrestige
			// 
			this.numericPrestige.Location = new System.Drawing.Point( 104, 19 );
			this.numericPrestige.Maximum = new decimal( new int[] { 10, 0, 0, 0 } );
			this.numericPrestige.Name = "numericPrestige";
			this.numericPrestige.Size = new System.Drawing.Size( 100, 20 );
			this.numericPrestige.TabIndex = 158;
			this.numericPrestige.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericPrestige.ValueChanged += new System.EventHandler( this.numericPrestige_ValueChanged );
			// 
			// labelmanagerPrestige
			// 
			this.labelmanagerPrestige.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelmanagerPrestige.Location = new System.Drawing.Point( 14, 19 );
			this.labelmanagerPrestige.Name = "labelmanagerPrestige";
			this.labelmanagerPrestige.Size = new System.Drawing.Size( 55, 20 );
			this.labelmanagerPrestige.TabIndex = 157;
			this.labelmanagerPrestige.Text = "Prestige";
			this.labelmanagerPrestige.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupStaff
			// 
			this.groupStaff.Controls.Add( this.comboTeam );
			this.groupStaff.Controls.Add( this.numericStadiumManager );
			this.groupStaff.Controls.Add( this.labelStadiumManager );
			this.groupStaff.Controls.Add( this.numericMedicalStaff );
			this.groupStaff.Controls.Add( this.labelMedicalStaff );
			this.groupStaff.Controls.Add( this.viewer2DGuiLogo );
			this.groupStaff.Controls.Add( this.numericScout );
			this.groupStaff.Controls.Add( this.labelScout );
			this.groupStaff.Controls.Add( this.numericNegotiator );
			this.groupStaff.Controls.Add( this.labelNegotiator );
			this.groupStaff.Controls.Add( this.numericGoalkeeperCoach );
			this.groupStaff.Controls.Add( this.labelGoalkeepers );
			this.groupStaff.Controls.Add( this.numericDefenderCoach );
			this.groupStaff.Controls.Add( this.labelDefenders );
			this.groupStaff.Controls.Add( this.numericMidfielderCoach );
			this.groupStaff.Controls.Add( this.labelMidfielders );
			this.groupStaff.Controls.Add( this.numericStrikerCoach );
			this.groupStaff.Controls.Add( this.labelStrikers );
			this.groupStaff.Location = new System.Drawing.Point( 3, 148 );
			this.groupStaff.Name = "groupStaff";
			this.groupStaff.Size = new System.Drawing.Size( 300, 197 );
			this.groupStaff.TabIndex = 161;
			this.groupStaff.TabStop = false;
			this.groupStaff.Text = "Team Staff";
			// 
			// comboTeam
			// 
			this.comboTeam.ItemHeight = 13;
			this.comboTeam.Location = new System.Drawing.Point( 4, 121 );
			this.comboTeam.MaxLength = 32767;
			this.comboTeam.Name = "comboTeam";
			this.comboTeam.Size = new System.Drawing.Size( 108, 21 );
			this.comboTeam.Sorted = true;
			this.comboTeam.TabIndex = 175;
			this.comboTeam.SelectedIndexChanged += new System.EventHandler( this.comboTeam_SelectedIndexChanged );
			// 
			// numericStadiumManager
			// 
			this.numericStadiumManager.Location = new System.Drawing.Point( 225, 170 );
			this.numericStadiumManager.Maximum = new decimal( new int[] { 10, 0, 0, 0 } );
			this.numericStadiumManager.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericStadiumManager.Name = "numericStadiumManager";
			this.numericStadiumManager.Size = new System.Drawing.Size( 65, 20 );
			this.numericStadiumManager.TabIndex = 174;
			this.numericStadiumManager.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericStadiumManager.Value = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericStadiumManager.ValueChanged += new System.EventHandler( this.numericStadiumManager_ValueChanged );
			// 
			// labelStadiumManager
			// 
			this.labelStadiumManager.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelStadiumManager.Location = new System.Drawing.Point( 114, 168 );
			this.labelStadiumManager.Name = "labelStadiumManager";
			this.labelStadiumManager.Size = new System.Drawing.Size( 99, 20 );
			this.labelStadiumManager.TabIndex = 173;
			this.labelStadiumManager.Text = "Stadium Manager";
			this.labelStadiumManager.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericMedicalStaff
			// 
			this.numericMedicalStaff.Location = new System.Drawing.Point( 225, 148 );
			this.numericMedicalStaff.Maximum = new decimal( new int[] { 10, 0, 0, 0 } );
			this.numericMedicalStaff.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericMedicalStaff.Name = "numericMedicalStaff";
			this.numericMedicalStaff.Size = new System.Drawing.Size( 65, 20 );
			this.numericMedicalStaff.TabIndex = 172;
			this.numericMedicalStaff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericMedicalStaff.Value = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericMedicalStaff.ValueChanged += new System.EventHandler( this.numericMedicalStaff_ValueChanged );
			// 
			// labelMedicalStaff
			// 
			this.labelMedicalStaff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelMedicalStaff.Location = new System.Drawing.Point( 114, 146 );
			this.labelMedicalStaff.Name = "labelMedicalStaff";
			this.labelMedicalStaff.Size = new System.Drawing.Size( 99, 20 );
			this.labelMedicalStaff.TabIndex = 171;
			this.labelMedicalStaff.Text = "Medical Staff";
			this.labelMedicalStaff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericScout
			// 
			this.numericScout.Location = new System.Drawing.Point( 225, 126 );
			this.numericScout.Maximum = new decimal( new int[] { 10, 0, 0, 0 } );
			this.numericScout.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericScout.Name = "numericScout";
			this.numericScout.Size = new System.Drawing.Size( 65, 20 );
			this.numericScout.TabIndex = 170;
			this.numericScout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericScout.Value = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericScout.ValueChanged += new System.EventHandler( this.numericScout_ValueChanged );
			// 
			// labelScout
			// 
			this.labelScout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelScout.Location = new System.Drawing.Point( 114, 124 );
			this.labelScout.Name = "labelScout";
			this.labelScout.Size = new System.Drawing.Size( 99, 20 );
			this.labelScout.TabIndex = 169;
			this.labelScout.Text = "Scout";
			this.labelScout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericNegotiator
			// 
			this.numericNegotiator.Location = new System.Drawing.Point( 225, 104 );
			this.numericNegotiator.Maximum = new decimal( new int[] { 10, 0, 0, 0 } );
			this.numericNegotiator.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericNegotiator.Name = "numericNegotiator";
			this.numericNegotiator.Size = new System.Drawing.Size( 65, 20 );
			this.numericNegotiator.TabIndex = 168;
			this.numericNegotiator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericNegotiator.Value = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericNegotiator.ValueChanged += new System.EventHandler( this.numericNegotiator_ValueChanged );
			// 
			// labelNegotiator
			// 
			this.labelNegotiator.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelNegotiator.Location = new System.Drawing.Point( 114, 102 );
			this.labelNegotiator.Name = "labelNegotiator";
			this.labelNegotiator.Size = new System.Drawing.Size( 99, 20 );
			this.labelNegotiator.TabIndex = 167;
			this.labelNegotiator.Text = "Negotiator";
			this.labelNegotiator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericGoalkeeperCoach
			// 
			this.numericGoalkeeperCoach.Location = new System.Drawing.Point( 225, 82 );
			this.numericGoalkeeperCoach.Maximum = new decimal( new int[] { 10, 0, 0, 0 } );
			this.numericGoalkeeperCoach.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericGoalkeeperCoach.Name = "numericGoalkeeperCoach";
			this.numericGoalkeeperCoach.Size = new System.Drawing.Size( 65, 20 );
			this.numericGoalkeeperCoach.TabIndex = 166;
			this.numericGoalkeeperCoach.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericGoalkeeperCoach.Value = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericGoalkeeperCoach.ValueChanged += new System.EventHandler( this.numericGoalkeeperCoach_ValueChanged );
			// 
			// labelGoalkeepers
			// 
			this.labelGoalkeepers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelGoalkeepers.Location = new System.Drawing.Point( 114, 80 );
			this.labelGoalkeepers.Name = "labelGoalkeepers";
			this.labelGoalkeepers.Size = new System.Drawing.Size( 99, 20 );
			this.labelGoalkeepers.TabIndex = 165;
			this.labelGoalkeepers.Text = "Goalkeeper Coach";
			this.labelGoalkeepers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericDefenderCoach
			// 
			this.numericDefenderCoach.Location = new System.Drawing.Point( 225, 60 );
			this.numericDefenderCoach.Maximum = new decimal( new int[] { 10, 0, 0, 0 } );
			this.numericDefenderCoach.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericDefenderCoach.Name = "numericDefenderCoach";
			this.numericDefenderCoach.Size = new System.Drawing.Size( 65, 20 );
			this.numericDefenderCoach.TabIndex = 164;
			this.numericDefenderCoach.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericDefenderCoach.Value = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericDefenderCoach.ValueChanged += new System.EventHandler( this.numericDefenderCoach_ValueChanged );
			// 
			// labelDefenders
			// 
			this.labelDefenders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDefenders.Location = new System.Drawing.Point( 114, 58 );
			this.labelDefenders.Name = "labelDefenders";
			this.labelDefenders.Size = new System.Drawing.Size( 99, 20 );
			this.labelDefenders.TabIndex = 163;
			this.labelDefenders.Text = "Defender Coach";
			this.labelDefenders.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericMidfielderCoach
			// 
			this.numericMidfielderCoach.Location = new System.Drawing.Point( 225, 38 );
			this.numericMidfielderCoach.Maximum = new decimal( new int[] { 10, 0, 0, 0 } );
			this.numericMidfielderCoach.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericMidfielderCoach.Name = "numericMidfielderCoach";
			this.numericMidfielderCoach.Size = new System.Drawing.Size( 65, 20 );
			this.numericMidfielderCoach.TabIndex = 162;
			this.numericMidfielderCoach.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericMidfielderCoach.Value = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericMidfielderCoach.ValueChanged += new System.EventHandler( this.numericMidfielderCoach_ValueChanged );
			// 
			// labelMidfielders
			// 
			this.labelMidfielders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelMidfielders.Location = new System.Drawing.Point( 114, 36 );
			this.labelMidfielders.Name = "labelMidfielders";
			this.labelMidfielders.Size = new System.Drawing.Size( 99, 20 );
			this.labelMidfielders.TabIndex = 161;
			this.labelMidfielders.Text = "Midfielder Coach";
			this.labelMidfielders.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericStrikerCoach
			// 
			this.numericStrikerCoach.Location = new System.Drawing.Point( 225, 16 );
			this.numericStrikerCoach.Maximum = new decimal( new int[] { 10, 0, 0, 0 } );
			this.numericStrikerCoach.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericStrikerCoach.Name = "numericStrikerCoach";
			this.numericStrikerCoach.Size = new System.Drawing.Size( 65, 20 );
			this.numericStrikerCoach.TabIndex = 160;
			this.numericStrikerCoach.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericStrikerCoach.Value = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericStrikerCoach.ValueChanged += new System.EventHandler( this.numericStrikerCoach_ValueChanged );
			// 
			// labelStrikers
			// 
			this.labelStrikers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelStrikers.Location = new System.Drawing.Point( 114, 16 );
			this.labelStrikers.Name = "labelStrikers";
			this.labelStrikers.Size = new System.Drawing.Size( 98, 20 );
			this.labelStrikers.TabIndex = 159;
			this.labelStrikers.Text = "Striker Coach";
			this.labelStrikers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// flowPanelManager
			// 
			this.flowPanelManager.AutoScroll = true;
			this.flowPanelManager.Controls.Add( this.groupManagerIdentity );
			this.flowPanelManager.Controls.Add( this.groupStaff );
			this.flowPanelManager.Controls.Add( this.groupManagerState );
			this.flowPanelManager.Controls.Add( this.groupExpectations );
			this.flowPanelManager.Controls.Add( this.groupSponsor );
			this.flowPanelManager.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowPanelManager.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowPanelManager.Location = new System.Drawing.Point( 0, 25 );
			this.flowPanelManager.Name = "flowPanelManager";
			this.flowPanelManager.Size = new System.Drawing.Size( 877, 552 );
			this.flowPanelManager.TabIndex = 162;
			// 
			// groupExpectations
			// 
			this.groupExpectations.Controls.Add( this.comboExtra2Expectations );
			this.groupExpectations.Controls.Add( this.comboExtra1Expectations );
			this.groupExpectations.Controls.Add( this.label4 );
			this.groupExpectations.Controls.Add( this.comboEuroExpectations );
			this.groupExpectations.Controls.Add( this.numericExtra2Value );
			this.groupExpectations.Controls.Add( this.label3 );
			this.groupExpectations.Controls.Add( this.labelExtra2Detail );
			this.groupExpectations.Controls.Add( this.labelExtra1Detail );
			this.groupExpectations.Controls.Add( this.comboCupExpectations );
			this.groupExpectations.Controls.Add( this.numericExtra1Value );
			this.groupExpectations.Controls.Add( this.comboLeagueExpectations );
			this.groupExpectations.Controls.Add( this.comboExtra1Value );
			this.groupExpectations.Controls.Add( this.comboEuroTournament );
			this.groupExpectations.Controls.Add( this.comboCupTournament );
			this.groupExpectations.Controls.Add( this.comboLeagueTournament );
			this.groupExpectations.Controls.Add( this.comboCupDetail );
			this.groupExpectations.Controls.Add( this.labelCupDetail );
			this.groupExpectations.Controls.Add( this.label2 );
			this.groupExpectations.Controls.Add( this.label1 );
			this.groupExpectations.Controls.Add( this.labelLeagueExpect );
			this.groupExpectations.Controls.Add( this.comboExtra2Value );
			this.groupExpectations.Location = new System.Drawing.Point( 309, 3 );
			this.groupExpectations.Name = "groupExpectations";
			this.groupExpectations.Size = new System.Drawing.Size( 300, 433 );
			this.groupExpectations.TabIndex = 162;
			this.groupExpectations.TabStop = false;
			this.groupExpectations.Text = "Board Expectations";
			// 
			// comboExtra2Expectations
			// 
			this.comboExtra2Expectations.FormattingEnabled = true;
			this.comboExtra2Expectations.Location = new System.Drawing.Point( 1, 376 );
			this.comboExtra2Expectations.Name = "comboExtra2Expectations";
			this.comboExtra2Expectations.Size = new System.Drawing.Size( 284, 21 );
			this.comboExtra2Expectations.TabIndex = 194;
			this.comboExtra2Expectations.SelectedIndexChanged += new System.EventHandler( this.comboExtra2Expectations_SelectedIndexChanged );
			// 
			// comboExtra1Expectations
			// 
			this.comboExtra1Expectations.FormattingEnabled = true;
			this.comboExtra1Expectations.Location = new System.Drawing.Point( 8, 287 );
			this.comboExtra1Expectations.Name = "comboExtra1Expectations";
			this.comboExtra1Expectations.Size = new System.Drawing.Size( 284, 21 );
			this.comboExtra1Expectations.TabIndex = 193;
			this.comboExtra1Expectations.SelectedIndexChanged += new System.EventHandler( this.comboExtra1Expectations_SelectedIndexChanged );
			// 
			// label4
			// 
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point( 5, 353 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 148, 20 );
			this.label4.TabIndex = 172;
			this.label4.Text = "Extra 2 Expectation";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboEuroExpectations
			// 
			this.comboEuroExpectations.FormattingEnabled = true;
			this.comboEuroExpectations.Location = new System.Drawing.Point( 9, 211 );
			this.comboEuroExpectations.Name = "comboEuroExpectations";
			this.comboEuroExpectations.Size = new System.Drawing.Size( 284, 21 );
			this.comboEuroExpectations.TabIndex = 192;
			this.comboEuroExpectations.SelectedIndexChanged += new System.EventHandler( this.comboEuroExpectations_SelectedIndexChanged );
			// 
			// numericExtra2Value
			// 
			this.numericExtra2Value.Location = new System.Drawing.Point( 166, 401 );
			this.numericExtra2Value.Maximum = new decimal( new int[] { 10, 0, 0, 0 } );
			this.numericExtra2Value.Name = "numericExtra2Value";
			this.numericExtra2Value.Size = new System.Drawing.Size( 120, 20 );
			this.numericExtra2Value.TabIndex = 182;
			this.numericExtra2Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericExtra2Value.ThousandsSeparator = true;
			this.numericExtra2Value.ValueChanged += new System.EventHandler( this.numericExtra2Value_ValueChanged );
			// 
			// label3
			// 
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point( 7, 267 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 148, 20 );
			this.label3.TabIndex = 171;
			this.label3.Text = "Extra 1 Expectation";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelExtra2Detail
			// 
			this.labelExtra2Detail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelExtra2Detail.Location = new System.Drawing.Point( 6, 400 );
			this.labelExtra2Detail.Name = "labelExtra2Detail";
			this.labelExtra2Detail.Size = new System.Drawing.Size( 96, 20 );
			this.labelExtra2Detail.TabIndex = 173;
			this.labelExtra2Detail.Text = "Expectation Detail";
			this.labelExtra2Detail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelExtra1Detail
			// 
			this.labelExtra1Detail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelExtra1Detail.Location = new System.Drawing.Point( 7, 309 );
			this.labelExtra1Detail.Name = "labelExtra1Detail";
			this.labelExtra1Detail.Size = new System.Drawing.Size( 95, 20 );
			this.labelExtra1Detail.TabIndex = 170;
			this.labelExtra1Detail.Text = "Expectation Detail";
			this.labelExtra1Detail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboCupExpectations
			// 
			this.comboCupExpectations.FormattingEnabled = true;
			this.comboCupExpectations.Location = new System.Drawing.Point( 8, 118 );
			this.comboCupExpectations.Name = "comboCupExpectations";
			this.comboCupExpectations.Size = new System.Drawing.Size( 286, 21 );
			this.comboCupExpectations.TabIndex = 191;
			this.comboCupExpectations.SelectedIndexChanged += new System.EventHandler( this.comboCupExpectations_SelectedIndexChanged );
			// 
			// numericExtra1Value
			// 
			this.numericExtra1Value.Location = new System.Drawing.Point( 172, 312 );
			this.numericExtra1Value.Maximum = new decimal( new int[] { 10, 0, 0, 0 } );
			this.numericExtra1Value.Name = "numericExtra1Value";
			this.numericExtra1Value.Size = new System.Drawing.Size( 120, 20 );
			this.numericExtra1Value.TabIndex = 178;
			this.numericExtra1Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericExtra1Value.ThousandsSeparator = true;
			this.numericExtra1Value.ValueChanged += new System.EventHandler( this.numericExtra1Value_ValueChanged );
			// 
			// comboLeagueExpectations
			// 
			this.comboLeagueExpectations.FormattingEnabled = true;
			this.comboLeagueExpectations.Location = new System.Drawing.Point( 8, 40 );
			this.comboLeagueExpectations.Name = "comboLeagueExpectations";
			this.comboLeagueExpectations.Size = new System.Drawing.Size( 286, 21 );
			this.comboLeagueExpectations.TabIndex = 190;
			this.comboLeagueExpectations.SelectedIndexChanged += new System.EventHandler( this.comboLeagueExpectations_SelectedIndexChanged );
			// 
			// comboExtra1Value
			// 
			this.comboExtra1Value.ItemHeight = 13;
			this.comboExtra1Value.Location = new System.Drawing.Point( 108, 311 );
			this.comboExtra1Value.MaxLength = 32767;
			this.comboExtra1Value.Name = "comboExtra1Value";
			this.comboExtra1Value.Size = new System.Drawing.Size( 184, 21 );
			this.comboExtra1Value.TabIndex = 179;
			this.comboExtra1Value.SelectedIndexChanged += new System.EventHandler( this.comboExtra1Value_SelectedIndexChanged );
			// 
			// comboEuroTournament
			// 
			this.comboEuroTournament.FormattingEnabled = true;
			this.comboEuroTournament.Location = new System.Drawing.Point( 9, 234 );
			this.comboEuroTournament.Name = "comboEuroTournament";
			this.comboEuroTournament.Size = new System.Drawing.Size( 284, 21 );
			this.comboEuroTournament.TabIndex = 189;
			this.comboEuroTournament.SelectedIndexChanged += new System.EventHandler( this.comboEuroTournament_SelectedIndexChanged );
			// 
			// comboCupTournament
			// 
			this.comboCupTournament.FormattingEnabled = true;
			this.comboCupTournament.Location = new System.Drawing.Point( 8, 141 );
			this.comboCupTournament.Name = "comboCupTournament";
			this.comboCupTournament.Size = new System.Drawing.Size( 286, 21 );
			this.comboCupTournament.TabIndex = 188;
			this.comboCupTournament.SelectedIndexChanged += new System.EventHandler( this.comboCupTournament_SelectedIndexChanged );
			// 
			// comboLeagueTournament
			// 
			this.comboLeagueTournament.FormattingEnabled = true;
			this.comboLeagueTournament.Location = new System.Drawing.Point( 8, 63 );
			this.comboLeagueTournament.Name = "comboLeagueTournament";
			this.comboLeagueTournament.Size = new System.Drawing.Size( 286, 21 );
			this.comboLeagueTournament.TabIndex = 187;
			this.comboLeagueTournament.SelectedIndexChanged += new System.EventHandler( this.comboLeagueTournament_SelectedIndexChanged );
			// 
			// comboCupDetail
			// 
			this.comboCupDetail.ItemHeight = 13;
			this.comboCupDetail.Location = new System.Drawing.Point( 174, 164 );
			this.comboCupDetail.MaxLength = 32767;
			this.comboCupDetail.Name = "comboCupDetail";
			this.comboCupDetail.Size = new System.Drawing.Size( 120, 21 );
			this.comboCupDetail.Sorted = false;
			this.comboCupDetail.TabIndex = 184;
			this.comboCupDetail.SelectedIndexChanged += new System.EventHandler( this.comboCupDetail_SelectedIndexChanged );
			// 
			// labelCupDetail
			// 
			this.labelCupDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelCupDetail.Location = new System.Drawing.Point( 7, 164 );
			this.labelCupDetail.Name = "labelCupDetail";
			this.labelCupDetail.Size = new System.Drawing.Size( 170, 21 );
			this.labelCupDetail.TabIndex = 181;
			this.labelCupDetail.Text = "Cup Expectation Detail";
			this.labelCupDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point( 6, 188 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 170, 20 );
			this.label2.TabIndex = 167;
			this.label2.Text = "International Cup Expectation";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point( 7, 98 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 170, 20 );
			this.label1.TabIndex = 164;
			this.label1.Text = "Domestic Cup Expectation";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelLeagueExpect
			// 
			this.labelLeagueExpect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelLeagueExpect.Location = new System.Drawing.Point( 6, 19 );
			this.labelLeagueExpect.Name = "labelLeagueExpect";
			this.labelLeagueExpect.Size = new System.Drawing.Size( 170, 20 );
			this.labelLeagueExpect.TabIndex = 161;
			this.labelLeagueExpect.Text = "League Expectation";
			this.labelLeagueExpect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboExtra2Value
			// 
			this.comboExtra2Value.ItemHeight = 13;
			this.comboExtra2Value.Location = new System.Drawing.Point( 108, 400 );
			this.comboExtra2Value.MaxLength = 32767;
			this.comboExtra2Value.Name = "comboExtra2Value";
			this.comboExtra2Value.Size = new System.Drawing.Size( 178, 21 );
			this.comboExtra2Value.TabIndex = 183;
			this.comboExtra2Value.SelectedIndexChanged += new System.EventHandler( this.comboExtra2Value_SelectedIndexChanged );
			// 
			// groupSponsor
			// 
			this.groupSponsor.Controls.Add( this.comboLoyaltyBonus );
			this.groupSponsor.Controls.Add( this.comboExtraBonus );
			this.groupSponsor.Controls.Add( this.numericExtraBonus );
			this.groupSponsor.Controls.Add( this.labelExtraBonus );
			this.groupSponsor.Controls.Add( this.comboInternationalBonus );
			this.groupSponsor.Controls.Add( this.numericInternationalBonus );
			this.groupSponsor.Controls.Add( this.label6 );
			this.groupSponsor.Controls.Add( this.comboDomesticCupBonus );
			this.groupSponsor.Controls.Add( this.numericDomesticCupBonus );
			this.groupSponsor.Controls.Add( this.labelDomesticCupBonus );
			this.groupSponsor.Controls.Add( this.comboLeagueBonus );
			this.groupSponsor.Controls.Add( this.numericLeagueBonus );
			this.groupSponsor.Controls.Add( this.labelLeagueBonus );
			this.groupSponsor.Controls.Add( this.numericLoyalty );
			this.groupSponsor.Controls.Add( this.labelLoyalty );
			this.groupSponsor.Controls.Add( this.numericWinBonus );
			this.groupSponsor.Controls.Add( this.label5 );
			this.groupSponsor.Controls.Add( this.numericPerGame );
			this.groupSponsor.Controls.Add( this.labelPergame );
			this.groupSponsor.Controls.Add( this.comboSponsorName );
			this.groupSponsor.Controls.Add( this.labelSponsorName );
			this.groupSponsor.Location = new System.Drawing.Point( 615, 3 );
			this.groupSponsor.Name = "groupSponsor";
			this.groupSponsor.Size = new System.Drawing.Size( 243, 433 );
			this.groupSponsor.TabIndex = 163;
			this.groupSponsor.TabStop = false;
			this.groupSponsor.Text = "Sponsor";
			// 
			// comboLoyaltyBonus
			// 
			this.comboLoyaltyBonus.FormattingEnabled = true;
			this.comboLoyaltyBonus.Location = new System.Drawing.Point( 9, 148 );
			this.comboLoyaltyBonus.Name = "comboLoyaltyBonus";
			this.comboLoyaltyBonus.Size = new System.Drawing.Size( 228, 21 );
			this.comboLoyaltyBonus.TabIndex = 203;
			this.comboLoyaltyBonus.SelectedIndexChanged += new System.EventHandler( this.comboLoyaltyBonus_SelectedIndexChanged );
			// 
			// comboExtraBonus
			// 
			this.comboExtraBonus.FormattingEnabled = true;
			this.comboExtraBonus.Location = new System.Drawing.Point( 9, 399 );
			this.comboExtraBonus.Name = "comboExtraBonus";
			this.comboExtraBonus.Size = new System.Drawing.Size( 228, 21 );
			this.comboExtraBonus.TabIndex = 202;
			this.comboExtraBonus.SelectedIndexChanged += new System.EventHandler( this.comboExtraBonus_SelectedIndexChanged );
			// 
			// numericExtraBonus
			// 
			this.numericExtraBonus.Increment = new decimal( new int[] { 10000, 0, 0, 0 } );
			this.numericExtraBonus.Location = new System.Drawing.Point( 115, 376 );
			this.numericExtraBonus.Maximum = new decimal( new int[] { 999000000, 0, 0, 0 } );
			this.numericExtraBonus.Minimum = new decimal( new int[] { 1, 0, 0, -2147483648 } );
			this.numericExtraBonus.Name = "numericExtraBonus";
			this.numericExtraBonus.Size = new System.Drawing.Size( 122, 20 );
			this.numericExtraBonus.TabIndex = 201;
			this.numericExtraBonus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericExtraBonus.ThousandsSeparator = true;
			this.numericExtraBonus.ValueChanged += new System.EventHandler( this.numericExtraBonus_ValueChanged );
			// 
			// labelExtraBonus
			// 
			this.labelExtraBonus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelExtraBonus.Location = new System.Drawing.Point( 6, 376 );
			this.labelExtraBonus.Name = "labelExtraBonus";
			this.labelExtraBonus.Size = new System.Drawing.Size( 103, 20 );
			this.labelExtraBonus.TabIndex = 200;
			this.labelExtraBonus.Text = "Extra Bonus";
			this.labelExtraBonus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboInternationalBonus
			// 
			this.comboInternationalBonus.FormattingEnabled = true;
			this.comboInternationalBonus.Location = new System.Drawing.Point( 9, 332 );
			this.comboInternationalBonus.Name = "comboInternationalBonus";
			this.comboInternationalBonus.Size = new System.Drawing.Size( 228, 21 );
			this.comboInternationalBonus.TabIndex = 199;
			this.comboInternationalBonus.SelectedIndexChanged += new System.EventHandler( this.comboInternationalBonus_SelectedIndexChanged );
			// 
			// numericInternationalBonus
			// 
			this.numericInternationalBonus.Increment = new decimal( new int[] { 10000, 0, 0, 0 } );
			this.numericInternationalBonus.Location = new System.Drawing.Point( 115, 309 );
			this.numericInternationalBonus.Maximum = new decimal( new int[] { 999000000, 0, 0, 0 } );
			this.numericInternationalBonus.Minimum = new decimal( new int[] { 1, 0, 0, -2147483648 } );
			this.numericInternationalBonus.Name = "numericInternationalBonus";
			this.numericInternationalBonus.Size = new System.Drawing.Size( 122, 20 );
			this.numericInternationalBonus.TabIndex = 198;
			this.numericInternationalBonus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericInternationalBonus.ThousandsSeparator = true;
			this.numericInternationalBonus.ValueChanged += new System.EventHandler( this.numericInternationalBonus_ValueChanged );
			// 
			// label6
			// 
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label6.Location = new System.Drawing.Point( 6, 309 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 103, 20 );
			this.label6.TabIndex = 197;
			this.label6.Text = "International Bonus";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboDomesticCupBonus
			// 
			this.comboDomesticCupBonus.FormattingEnabled = true;
			this.comboDomesticCupBonus.Location = new System.Drawing.Point( 9, 266 );
			this.comboDomesticCupBonus.Name = "comboDomesticCupBonus";
			this.comboDomesticCupBonus.Size = new System.Drawing.Size( 228, 21 );
			this.comboDomesticCupBonus.TabIndex = 196;
			this.comboDomesticCupBonus.SelectedIndexChanged += new System.EventHandler( this.comboDomesticCupBonus_SelectedIndexChanged );
			// 
			// numericDomesticCupBonus
			// 
			this.numericDomesticCupBonus.Increment = new decimal( new int[] { 10000, 0, 0, 0 } );
			this.numericDomesticCupBonus.Location = new System.Drawing.Point( 115, 243 );
			this.numericDomesticCupBonus.Maximum = new decimal( new int[] { 999000000, 0, 0, 0 } );
			this.numericDomesticCupBonus.Minimum = new decimal( new int[] { 1, 0, 0, -2147483648 } );
			this.numericDomesticCupBonus.Name = "numericDomesticCupBonus";
			this.numericDomesticCupBonus.Size = new System.Drawing.Size( 122, 20 );
			this.numericDomesticCupBonus.TabIndex = 195;
			this.numericDomesticCupBonus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericDomesticCupBonus.ThousandsSeparator = true;
			this.numericDomesticCupBonus.ValueChanged += new System.EventHandler( this.numericDomesticCupBonus_ValueChanged );
			// 
			// labelDomesticCupBonus
			// 
			this.labelDomesticCupBonus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDomesticCupBonus.Location = new System.Drawing.Point( 6, 243 );
			this.labelDomesticCupBonus.Name = "labelDomesticCupBonus";
			this.labelDomesticCupBonus.Size = new System.Drawing.Size( 95, 20 );
			this.labelDomesticCupBonus.TabIndex = 194;
			this.labelDomesticCupBonus.Text = "Dom. Cup Bonus";
			this.labelDomesticCupBonus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboLeagueBonus
			// 
			this.comboLeagueBonus.FormattingEnabled = true;
			this.comboLeagueBonus.Location = new System.Drawing.Point( 9, 210 );
			this.comboLeagueBonus.Name = "comboLeagueBonus";
			this.comboLeagueBonus.Size = new System.Drawing.Size( 228, 21 );
			this.comboLeagueBonus.TabIndex = 193;
			this.comboLeagueBonus.SelectedIndexChanged += new System.EventHandler( this.comboLeagueBonus_SelectedIndexChanged );
			// 
			// numericLeagueBonus
			// 
			this.numericLeagueBonus.Increment = new decimal( new int[] { 10000, 0, 0, 0 } );
			this.numericLeagueBonus.Location = new System.Drawing.Point( 115, 187 );
			this.numericLeagueBonus.Maximum = new decimal( new int[] { 999000000, 0, 0, 0 } );
			this.numericLeagueBonus.Minimum = new decimal( new int[] { 1, 0, 0, -2147483648 } );
			this.numericLeagueBonus.Name = "numericLeagueBonus";
			this.numericLeagueBonus.Size = new System.Drawing.Size( 122, 20 );
			this.numericLeagueBonus.TabIndex = 192;
			this.numericLeagueBonus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericLeagueBonus.ThousandsSeparator = true;
			this.numericLeagueBonus.ValueChanged += new System.EventHandler( this.numericLeagueBonus_ValueChanged );
			// 
			// labelLeagueBonus
			// 
			this.labelLeagueBonus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelLeagueBonus.Location = new System.Drawing.Point( 6, 187 );
			this.labelLeagueBonus.Name = "labelLeagueBonus";
			this.labelLeagueBonus.Size = new System.Drawing.Size( 84, 20 );
			this.labelLeagueBonus.TabIndex = 191;
			this.labelLeagueBonus.Text = "League Bonus";
			this.labelLeagueBonus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericLoyalty
			// 
			this.numericLoyalty.Increment = new decimal( new int[] { 10000, 0, 0, 0 } );
			this.numericLoyalty.Location = new System.Drawing.Point( 115, 125 );
			this.numericLoyalty.Maximum = new decimal( new int[] { 999000000, 0, 0, 0 } );
			this.numericLoyalty.Minimum = new decimal( new int[] { 1, 0, 0, -2147483648 } );
			this.numericLoyalty.Name = "numericLoyalty";
			this.numericLoyalty.Size = new System.Drawing.Size( 122, 20 );
			this.numericLoyalty.TabIndex = 190;
			this.numericLoyalty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericLoyalty.ThousandsSeparator = true;
			this.numericLoyalty.ValueChanged += new System.EventHandler( this.numericLoyalty_ValueChanged );
			// 
			// labelLoyalty
			// 
			this.labelLoyalty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelLoyalty.Location = new System.Drawing.Point( 6, 125 );
			this.labelLoyalty.Name = "labelLoyalty";
			this.labelLoyalty.Size = new System.Drawing.Size( 84, 20 );
			this.labelLoyalty.TabIndex = 189;
			this.labelLoyalty.Text = "Loyalty Bonus";
			this.labelLoyalty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericWinBonus
			// 
			this.numericWinBonus.Increment = new decimal( new int[] { 1000, 0, 0, 0 } );
			this.numericWinBonus.Location = new System.Drawing.Point( 115, 70 );
			this.numericWinBonus.Maximum = new decimal( new int[] { 999000000, 0, 0, 0 } );
			this.numericWinBonus.Minimum = new decimal( new int[] { 1, 0, 0, -2147483648 } );
			this.numericWinBonus.Name = "numericWinBonus";
			this.numericWinBonus.Size = new System.Drawing.Size( 122, 20 );
			this.numericWinBonus.TabIndex = 188;
			this.numericWinBonus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericWinBonus.ThousandsSeparator = true;
			this.numericWinBonus.ValueChanged += new System.EventHandler( this.numericWinBonus_ValueChanged );
			// 
			// label5
			// 
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point( 6, 70 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 84, 20 );
			this.label5.TabIndex = 187;
			this.label5.Text = "Win Bonus";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericPerGame
			// 
			this.numericPerGame.Increment = new decimal( new int[] { 1000, 0, 0, 0 } );
			this.numericPerGame.Location = new System.Drawing.Point( 115, 47 );
			this.numericPerGame.Maximum = new decimal( new int[] { 999000000, 0, 0, 0 } );
			this.numericPerGame.Minimum = new decimal( new int[] { 1, 0, 0, -2147483648 } );
			this.numericPerGame.Name = "numericPerGame";
			this.numericPerGame.Size = new System.Drawing.Size( 122, 20 );
			this.numericPerGame.TabIndex = 186;
			this.numericPerGame.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericPerGame.ThousandsSeparator = true;
			this.numericPerGame.ValueChanged += new System.EventHandler( this.numericPerGame_ValueChanged );
			// 
			// labelPergame
			// 
			this.labelPergame.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelPergame.Location = new System.Drawing.Point( 6, 47 );
			this.labelPergame.Name = "labelPergame";
			this.labelPergame.Size = new System.Drawing.Size( 55, 20 );
			this.labelPergame.TabIndex = 185;
			this.labelPergame.Text = "Per Game";
			this.labelPergame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboSponsorName
			// 
			this.comboSponsorName.ItemHeight = 13;
			this.comboSponsorName.Location = new System.Drawing.Point( 67, 21 );
			this.comboSponsorName.MaxLength = 32767;
			this.comboSponsorName.Name = "comboSponsorName";
			this.comboSponsorName.Size = new System.Drawing.Size( 170, 21 );
			this.comboSponsorName.TabIndex = 184;
			this.comboSponsorName.SelectedIndexChanged += new System.EventHandler( this.comboSponsorName_SelectedIndexChanged );
			// 
			// labelSponsorName
			// 
			this.labelSponsorName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelSponsorName.Location = new System.Drawing.Point( 6, 22 );
			this.labelSponsorName.Name = "labelSponsorName";
			this.labelSponsorName.Size = new System.Drawing.Size( 55, 20 );
			this.labelSponsorName.TabIndex = 158;
			this.labelSponsorName.Text = "Sponsor";
			this.labelSponsorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// viewer2DStaff
			// 
			this.viewer2DStaff.AutoTransparency = true;
			this.viewer2DStaff.BackColor = System.Drawing.Color.Transparent;
			this.viewer2DStaff.ButtonStripVisible = true;
			this.viewer2DStaff.ImageLayout = System.Windows.Forms.ImageLayout.None;
			this.viewer2DStaff.ImageSize = new System.Drawing.Size( 128, 128 );
			this.viewer2DStaff.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.None;
			this.viewer2DStaff.Location = new System.Drawing.Point( 8, 18 );
			this.viewer2DStaff.Name = "viewer2DStaff";
			this.viewer2DStaff.Picture = null;
			this.viewer2DStaff.Size = new System.Drawing.Size( 100, 109 );
			this.viewer2DStaff.TabIndex = 155;
			// 
			// viewer2DGuiLogo
			// 
			this.viewer2DGuiLogo.AutoTransparency = true;
			this.viewer2DGuiLogo.BackColor = System.Drawing.Color.Transparent;
			this.viewer2DGuiLogo.ButtonStripVisible = false;
			this.viewer2DGuiLogo.ImageLayout = System.Windows.Forms.ImageLayout.None;
			this.viewer2DGuiLogo.ImageSize = new System.Drawing.Size( 128, 128 );
			this.viewer2DGuiLogo.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.None;
			this.viewer2DGuiLogo.Location = new System.Drawing.Point( 8, 19 );
			this.viewer2DGuiLogo.Name = "viewer2DGuiLogo";
			this.viewer2DGuiLogo.Picture = null;
			this.viewer2DGuiLogo.Size = new System.Drawing.Size( 100, 100 );
			this.viewer2DGuiLogo.TabIndex = 163;
			// 
			// pickUpControl
			// 
			this.pickUpControl.BackColor = System.Drawing.SystemColors.Control;
			this.pickUpControl.CloneButtonEnabled = false;
			this.pickUpControl.CreateButtonEnabled = false;
			this.pickUpControl.CurrentIndex = 0;
			this.pickUpControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.pickUpControl.FilterByList = null;
			this.pickUpControl.FilterEnabled = false;
			this.pickUpControl.FilterValues = null;
			this.pickUpControl.Location = new System.Drawing.Point( 0, 0 );
			this.pickUpControl.MainSelectionEnabled = true;
			this.pickUpControl.Name = "pickUpControl";
			this.pickUpControl.ObjectList = null;
			this.pickUpControl.RefreshButtonEnabled = true;
			this.pickUpControl.RemoveButtonEnabled = false;
			this.pickUpControl.SearchEnabled = false;
			this.pickUpControl.Size = new System.Drawing.Size( 877, 25 );
			this.pickUpControl.TabIndex = 158;
			this.pickUpControl.WizardButtonEnabled = false;
			this.pickUpControl.YoungPlayersEnabled = false;
			// 
			// ManagerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size( 877, 577 );
			this.Controls.Add( this.flowPanelManager );
			this.Controls.Add( this.pickUpControl );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ManagerForm";
			this.Text = "ManagerForm";
			this.Load += new System.EventHandler( this.ManagerForm_Load );
			( ( System.ComponentModel.ISupportInitialize )( this.numericStaffId ) ).EndInit( );
			this.groupManagerIdentity.ResumeLayout( false );
			this.groupManagerIdentity.PerformLayout( );
			this.groupManagerState.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize )( this.numericPoints ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericBidPoints ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericFanAppreciation ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericFiredAt ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericJobSecurity ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericMoney ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericPrestige ) ).EndInit( );
			this.groupStaff.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize )( this.numericStadiumManager ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericMedicalStaff ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericScout ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericNegotiator ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericGoalkeeperCoach ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericDefenderCoach ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericMidfielderCoach ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericStrikerCoach ) ).EndInit( );
			this.flowPanelManager.ResumeLayout( false );
			this.groupExpectations.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize )( this.numericExtra2Value ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericExtra1Value ) ).EndInit( );
			this.groupSponsor.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize )( this.numericExtraBonus ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericInternationalBonus ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericDomesticCupBonus ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericLeagueBonus ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericLoyalty ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericWinBonus ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.numericPerGame ) ).EndInit( );
			this.ResumeLayout( false );

		}

		#endregion
	}
}

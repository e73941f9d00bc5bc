/*
 * Holds the player editing form's disposal routine, the career player record it works on, and one
 * field for each control on its Info, Skills, Face and Stats tab pages. The controls fall into a
 * few kinds: bounded number inputs (NumericUpDown, TrackBar, DateTimePicker), list choices
 * (DomainUpDown, ComboBox), on/off flags (CheckBox), team lists and image lists, tool strip
 * buttons, and viewer and pick-up controls from FifaControls08. Most fields are private, but
 * m_CurrentPlayer, pickUpControl and several head, face, hair and shoe number inputs are public,
 * so other classes can read or replace them directly. A private m_IsLoaded flag starts false for
 * each new form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using FifaLibrary08;
using FifaControls08;
using System.Windows.Forms.Design;
using Microsoft.Win32;
using System.CodeDom;
using System.Security.Cryptography;

namespace ManagerMaster08
{
    public partial class PlayerForm : Form
    {
        /// <summary>
        /// Starts null and stays null unless something assigns a container, which is why Dispose
        /// tests it before calling it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Standard Form disposal: the disposing argument is true when called through Dispose() and
        /// false when reached from a finalizer, and only the true path touches other managed
        /// objects.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both checks are needed: on the finalizer path (disposing false) the container may
            // already have been finalized, and when no container was ever assigned, calling
            // Dispose on null would throw NullReferenceException.
            if (disposing && (components != null))
            {
                // Disposes the container, and with it every component that was added to that
                // container.
                components.Dispose();
            }
            // Always runs, on both the disposing and finalizer paths, so the base Form still
            // releases its window handle and child controls even when components is null.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Public field rather than property, so any class can swap the player without the form
        /// being told; as a reference field it holds null until assigned.
        /// </summary>
        public FifaLibrary08.CareerPlayer m_CurrentPlayer;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        /// <summary>
        /// Public, so code outside the form can set Value directly; NumericUpDown.Value is a
        /// decimal and throws ArgumentOutOfRangeException when set outside Minimum..Maximum, for
        /// example 12 when Maximum is 10.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericShoes;
        private System.Windows.Forms.Label labelShoes;
        private System.Windows.Forms.GroupBox groupBoxLook;
        private System.Windows.Forms.Label labelSleeves;
        private System.Windows.Forms.Label labelSocks;
        /// <summary>
        /// DomainUpDown choices come from Items; SelectedIndex accepts -1 (nothing selected) up to
        /// Items.Count - 1, and any other value throws ArgumentOutOfRangeException, so Items must
        /// be filled before an index is set.
        /// </summary>
        private System.Windows.Forms.DomainUpDown domainSocks;
        private System.Windows.Forms.DomainUpDown domainSleeves;
        private System.Windows.Forms.Label labelAccessories;
        /// <summary>
        /// One of five PictureBox fields declared beside the five accessory DomainUpDown fields.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureColorAcc2;
        private System.Windows.Forms.PictureBox pictureColorAcc3;
        private System.Windows.Forms.PictureBox pictureColorAcc4;
        private System.Windows.Forms.PictureBox pictureColorAcc5;
        private System.Windows.Forms.PictureBox pictureColorAcc1;
        private System.Windows.Forms.DomainUpDown domainAccessory5;
        private System.Windows.Forms.DomainUpDown domainAccessory4;
        private System.Windows.Forms.DomainUpDown domainAccessory3;
        private System.Windows.Forms.DomainUpDown domainAccessory2;
        private System.Windows.Forms.DomainUpDown domainAccessory1;
        private FifaControls08.Viewer2D viewer2DShoes;
        private System.Windows.Forms.GroupBox groupPlayForTeam;
        /// <summary>
        /// A ListView shows icons only through an ImageList set as its SmallImageList or
        /// LargeImageList, and each item then picks an image by ImageIndex or ImageKey.
        /// </summary>
        private System.Windows.Forms.ListView listViewPlayingTeams;
        /// <summary>
        /// ComboBox.SelectedIndex, like DomainUpDown's, accepts -1 through Items.Count - 1 and
        /// throws outside that range; setting SelectedItem to an object not in Items leaves the
        /// selection unchanged.
        /// </summary>
        private System.Windows.Forms.ComboBox comboNotSignFor;
        private System.Windows.Forms.ComboBox comboSignFor;
        private System.Windows.Forms.Label labelWouldNotSignFor;
        private System.Windows.Forms.Label labelWouldSignFor;
        private System.Windows.Forms.ComboBox comboClubTeam;
        /// <summary>
        /// Buttons act only through their Click handlers, so these two fields do nothing on their
        /// own.
        /// </summary>
        private System.Windows.Forms.Button buttonCallNationalTeam;
        private System.Windows.Forms.Button buttonRemoveNationalTeam;
        /// <summary>
        /// Tab pages stay in the TabControl's TabPages collection in insertion order, and
        /// SelectedIndex or SelectedTab decides which one is visible.
        /// </summary>
        private System.Windows.Forms.TabControl tabEditPlayer;
        private System.Windows.Forms.TabPage pageInfo;
        private System.Windows.Forms.TabPage pageSkills;
        /// <summary>
        /// TabPage icons resolve through TabControl.ImageList, using each page's ImageIndex or
        /// ImageKey.
        /// </summary>
        private System.Windows.Forms.ImageList imageListTabIcons;
        private System.Windows.Forms.GroupBox groupPlayerIdentity;
        private System.Windows.Forms.Button buttonGetId;
        /// <summary>
        /// The identity number is held as a decimal; converting it with an (int) cast truncates
        /// toward zero, so 41.9 would become 41, and assigning a value outside Minimum..Maximum
        /// throws.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericPlayerId;
        private FifaControls08.Viewer2D viewer2DPhoto;
        private System.Windows.Forms.Button buttonRandomizeIdentity;
        private System.Windows.Forms.Label labelPlayerId;
        private System.Windows.Forms.ComboBox comboCountry;
        /// <summary>
        /// DateTimePicker.Value must lie between MinDate and MaxDate, or the setter throws
        /// ArgumentOutOfRangeException; DateTime.MinValue, for example, is below the default
        /// MinDate and is rejected.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateBirthDate;
        private System.Windows.Forms.TextBox textSurname;
        private System.Windows.Forms.TextBox textJerseyName;
        private System.Windows.Forms.TextBox textFirstName;
        private System.Windows.Forms.Label labelCountry;
        private System.Windows.Forms.Label labelBirthdate;
        private System.Windows.Forms.Label labelFirstName;
        private System.Windows.Forms.NumericUpDown numericWeight;
        private System.Windows.Forms.NumericUpDown numericHeight;
        /// <summary>
        /// Legs and body types are chosen from DomainUpDown lists, so the selected index or text,
        /// not a free number, is what the control reports.
        /// </summary>
        private System.Windows.Forms.DomainUpDown domainLegs;
        private System.Windows.Forms.DomainUpDown domainBody;
        private System.Windows.Forms.Label labelJerseyName;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.DomainUpDown domainPreferredPosition;
        private System.Windows.Forms.DomainUpDown domainWeakFootAbility;
        private System.Windows.Forms.Label labelWeakFoot;
        private System.Windows.Forms.DomainUpDown domainPreferredFoot;
        private System.Windows.Forms.Label labelLegs;
        private System.Windows.Forms.Label labelBody;
        private System.Windows.Forms.Label labelSurname;
        private System.Windows.Forms.Label labelPreferredFoot;
        private System.Windows.Forms.Label labelWeight;
        /// <summary>
        /// An ImageList keeps its images in the order they are added, so any index used against it
        /// must stay in step with that order.
        /// </summary>
        private System.Windows.Forms.ImageList imageListTeamLogos;
        private System.Windows.Forms.GroupBox groupBoxBody;
        private System.Windows.Forms.TabPage pageFace;
        private System.Windows.Forms.FlowLayoutPanel flowPanelFace;
        private System.Windows.Forms.GroupBox groupBox3D;
        private FifaControls08.Viewer3D viewer3D;
        /// <summary>
        /// Its buttons live in the ToolStrip's Items collection, not in Controls, because
        /// ToolStripButton derives from ToolStripItem and not from Control.
        /// </summary>
        private System.Windows.Forms.ToolStrip tool3D;
        private System.Windows.Forms.ToolStripButton buttonImport3DModel;
        private System.Windows.Forms.ToolStripButton buttonExport3DModel;
        private System.Windows.Forms.ToolStripButton buttonRemove3DModel;
        private System.Windows.Forms.GroupBox groupBoxAppearance;
        private FifaControls08.Viewer2D viewer2DFaceTexture;
        private FifaControls08.Viewer2D viewer2DHairTexture;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Public like numericFaceType and numericHairType, so other classes can read or set these
        /// appearance numbers without going through the form.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericHeadType;
        private System.Windows.Forms.Label labelHeadType;
        private System.Windows.Forms.Button buttonRandomizeAppearance;
        public System.Windows.Forms.NumericUpDown numericFaceType;
        public System.Windows.Forms.NumericUpDown numericHairType;
        private System.Windows.Forms.Label labelHairColor;
        private System.Windows.Forms.Label labelFacialHair;
        private System.Windows.Forms.Label labelHairType;
        private System.Windows.Forms.Label labelFaceType;
        private System.Windows.Forms.Label labelLowmedhairtypeid;
        private System.Windows.Forms.FlowLayoutPanel flowPanelSkills;
        private System.Windows.Forms.GroupBox groupGenerateAttributes;
        private System.Windows.Forms.Label labelRandomize;
        private System.Windows.Forms.NumericUpDown numericRandomize;
        private System.Windows.Forms.Button buttonRandomAboveAvg;
        private System.Windows.Forms.Button buttonRandomBelowAvg;
        private System.Windows.Forms.Button buttonRandomSuperstar;
        private System.Windows.Forms.Button buttonRandomVeryGood;
        private System.Windows.Forms.Button buttonRandomGood;
        private System.Windows.Forms.Button buttonRandomAverage;
        private System.Windows.Forms.Button buttonRandomPoor;
        private System.Windows.Forms.GroupBox groupGoalkeeperSkills;
        private System.Windows.Forms.Label labelDiving;
        private System.Windows.Forms.Label labelPositioning;
        private System.Windows.Forms.Label labelReflexes;
        private System.Windows.Forms.Label labelHandling;
        /// <summary>
        /// TrackBar.Value is an int; setting it outside Minimum..Maximum throws
        /// ArgumentOutOfRangeException, so with Maximum set to 99, assigning 100 fails instead of
        /// being clamped.
        /// </summary>
        private System.Windows.Forms.TrackBar trackDiving;
        private System.Windows.Forms.TrackBar trackPositioning;
        private System.Windows.Forms.TrackBar trackReflexes;
        private System.Windows.Forms.TrackBar trackHandling;
        /// <summary>
        /// Each skill group pairs a NumericUpDown with several TrackBars; because
        /// NumericUpDown.Value is decimal and TrackBar.Value is int, moving a number between them
        /// needs a conversion, and an (int) cast truncates, so 72.6 becomes 72.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericGoalkeeperSkills;
        private System.Windows.Forms.GroupBox groupDefensiveSkills;
        private System.Windows.Forms.NumericUpDown numericDefensiveSkills;
        private System.Windows.Forms.Label labelAggression;
        private System.Windows.Forms.Label labelMarking;
        private System.Windows.Forms.Label labelHeading;
        private System.Windows.Forms.TrackBar trackHeading;
        private System.Windows.Forms.Label labelTackling;
        private System.Windows.Forms.TrackBar trackTackling;
        private System.Windows.Forms.TrackBar trackMarking;
        private System.Windows.Forms.TrackBar trackAggression;
        private System.Windows.Forms.GroupBox groupAttackingSkills;
        private System.Windows.Forms.NumericUpDown numericAttackingSkills;
        private System.Windows.Forms.Label labelDribbling;
        private System.Windows.Forms.Label labelLongShot;
        private System.Windows.Forms.Label labelFreeKick;
        private System.Windows.Forms.Label labelShotPower;
        private System.Windows.Forms.Label labelFinishing;
        private System.Windows.Forms.TrackBar trackFinishing;
        private System.Windows.Forms.TrackBar trackShotPower;
        private System.Windows.Forms.TrackBar trackLongShot;
        private System.Windows.Forms.TrackBar trackFreeKick;
        private System.Windows.Forms.TrackBar trackDribbling;
        private System.Windows.Forms.GroupBox groupMidfielderSkills;
        private System.Windows.Forms.NumericUpDown numericMidfielderSkills;
        private System.Windows.Forms.Label labelBallControl;
        private System.Windows.Forms.Label labelCrossing;
        private System.Windows.Forms.Label labelLongPassing;
        private System.Windows.Forms.TrackBar trackLongPassing;
        private System.Windows.Forms.Label labelShortPassing;
        private System.Windows.Forms.TrackBar trackShortPassing;
        private System.Windows.Forms.TrackBar trackBallControl;
        private System.Windows.Forms.TrackBar trackCrossing;
        private System.Windows.Forms.GroupBox groupGenericAttributes;
        private System.Windows.Forms.NumericUpDown numericPhysicalSkills;
        private System.Windows.Forms.Label labelReactions;
        private System.Windows.Forms.Label labelStrength;
        private System.Windows.Forms.Label labelStamina;
        private System.Windows.Forms.TrackBar trackStamina;
        private System.Windows.Forms.Label labelSprintSpeed;
        private System.Windows.Forms.TrackBar trackSprintSpeed;
        private System.Windows.Forms.Label labelAcceleration;
        private System.Windows.Forms.TrackBar trackAcceleration;
        private System.Windows.Forms.TrackBar trackStrength;
        private System.Windows.Forms.TrackBar trackReactions;
        /// <summary>
        /// Each CheckBox exposes Checked as a bool; a CheckState of Indeterminate, possible only
        /// when ThreeState is on, still reports Checked as true.
        /// </summary>
        private System.Windows.Forms.CheckBox checkLatecrosser;
        private System.Windows.Forms.CheckBox checkHoldsup;
        private System.Windows.Forms.CheckBox checkEarlycrosser;
        private System.Windows.Forms.CheckBox checkDivesintotackles;
        private System.Windows.Forms.CheckBox checkDiver;
        private System.Windows.Forms.CheckBox checkComesforcrosses;
        private System.Windows.Forms.CheckBox checkPlaymaker;
        private System.Windows.Forms.CheckBox checkOnetimepasser;
        private System.Windows.Forms.CheckBox checkLongthrows;
        private System.Windows.Forms.CheckBox checkLongshottaker;
        private System.Windows.Forms.CheckBox checkTechnicaldribbler;
        private System.Windows.Forms.CheckBox checkStaysongoalline;
        private System.Windows.Forms.CheckBox checkSelfish;
        private System.Windows.Forms.CheckBox checkRushesoutofgoal;
        private System.Windows.Forms.CheckBox checkPushesupforcorners;
        private System.Windows.Forms.CheckBox checkPuncher;
        private System.Windows.Forms.GroupBox groupCareerDevelopment;
        private System.Windows.Forms.DomainUpDown domainPlayingStyle;
        private System.Windows.Forms.Label labelPlayingStyle;
        /// <summary>
        /// Reputation, development and playing style are list choices, so a value read from the
        /// player must match an entry in Items before it can be selected.
        /// </summary>
        private System.Windows.Forms.DomainUpDown domainInternationalReputation;
        private System.Windows.Forms.Label labelInternationalReputation;
        private System.Windows.Forms.DomainUpDown domainDevelopmentStyle;
        private System.Windows.Forms.DomainUpDown domainDevelopmentType;
        private System.Windows.Forms.Label labelDevelopment;
        /// <summary>
        /// Learning speed, retirement age and celebration are decimals bounded by each control's
        /// Minimum and Maximum, which applies to any value written in from code.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericLearningSpeed;
        private System.Windows.Forms.Label labelLearningSpeed;
        private System.Windows.Forms.NumericUpDown numericRetirementAge;
        private System.Windows.Forms.Label labelRetirementAge;
        private System.Windows.Forms.NumericUpDown numericCelebration;
        private System.Windows.Forms.Label labelCelebration;
        private System.Windows.Forms.GroupBox groupPositiveAttributes;
        private System.Windows.Forms.CheckBox checkHighTraining;
        private System.Windows.Forms.CheckBox checkHighClubIdentification;
        private System.Windows.Forms.CheckBox checkLeadership;
        private System.Windows.Forms.CheckBox checkFlexible;
        private System.Windows.Forms.CheckBox checkMediaDarling;
        private System.Windows.Forms.CheckBox checkFansFavourite;
        private System.Windows.Forms.CheckBox checkAmbition;
        private System.Windows.Forms.CheckBox checkAdaptability;
        private System.Windows.Forms.GroupBox groupNegativeAttributes;
        private System.Windows.Forms.CheckBox checkLowconcentration;
        private System.Windows.Forms.CheckBox checkInflexible;
        private System.Windows.Forms.CheckBox checkLowTraining;
        private System.Windows.Forms.CheckBox checkLowClubIdentification;
        private System.Windows.Forms.CheckBox checkScandalProne;
        private System.Windows.Forms.CheckBox checkInjuryProne;
        private System.Windows.Forms.GroupBox groupGoalkeeperAttributes;
        private System.Windows.Forms.GroupBox groupPlayerAttributes;
        private System.Windows.Forms.Label labelPotential;
        private System.Windows.Forms.Label labelPlayerComposure;
        /// <summary>
        /// Potential and composure are TrackBars and follow the same int range rule as the skill
        /// sliders.
        /// </summary>
        private System.Windows.Forms.TrackBar trackPotential;
        private System.Windows.Forms.TrackBar trackPlayerComposure;
        private FifaControls08.Viewer2D viewer2DPlayerGui;
        private System.Windows.Forms.DomainUpDown domainLowmedhairtypeid;
        private System.Windows.Forms.CheckBox checkShow3D;
        private System.Windows.Forms.CheckBox checkShowTextures;
        /// <summary>
        /// Public FifaControls08 control, reachable from code outside this form.
        /// </summary>
        public FifaControls08.PickUpControl pickUpControl;
        private System.Windows.Forms.Label labelPlayerPositioning;
        private System.Windows.Forms.TrackBar trackPlayerPositioning;
        private System.Windows.Forms.Label labelTactical;
        private System.Windows.Forms.TrackBar trackTactical;
        /// <summary>
        /// Like the 3D tool buttons, this ToolStripButton acts through its Click event and is held
        /// in a ToolStrip's Items collection.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolPhoto;
        /// <summary>
        /// Despite the domain prefix this field and domainHairColor are ComboBoxes, so they use
        /// ComboBox members such as SelectedIndex, SelectedItem and DropDownStyle, not DomainUpDown
        /// ones.
        /// </summary>
        private System.Windows.Forms.ComboBox domainFacialHair;
        private System.Windows.Forms.ComboBox domainHairColor;
        private System.Windows.Forms.TabPage pageStats;
        private System.Windows.Forms.FlowLayoutPanel flowPanelStats;
        private System.Windows.Forms.GroupBox groupStats;
        private System.Windows.Forms.GroupBox groupContract;
        private System.Windows.Forms.GroupBox groupForm;
        /// <summary>
        /// League and cup counts sit in separate NumericUpDown pairs; each holds a decimal and
        /// rejects values outside its own range when set from code.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericGoalsLeague;
        private System.Windows.Forms.NumericUpDown numericGoalsCup;
        private System.Windows.Forms.Label labelGoals;
        private System.Windows.Forms.NumericUpDown numericAppearancesLeague;
        private System.Windows.Forms.NumericUpDown numericAppearancesCup;
        private System.Windows.Forms.Label labelCup;
        private System.Windows.Forms.Label labelLeague;
        private System.Windows.Forms.Label labelAppearances;
        private System.Windows.Forms.NumericUpDown numericYellowCardsLeague;
        private System.Windows.Forms.NumericUpDown numericYellowCardsCup;
        private System.Windows.Forms.Label labelYellowCards;
        private System.Windows.Forms.Label labelRedCards;
        private System.Windows.Forms.NumericUpDown numericAssistsLeague;
        private System.Windows.Forms.NumericUpDown numericAssistsCup;
        private System.Windows.Forms.Label labelAssists;
        /// <summary>
        /// Clean sheets has a single control, not a league and cup pair like the other counts.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericCleanSheets;
        private System.Windows.Forms.Label labelCleanSheets;
        /// <summary>
        /// The injury choice and numericInjurydays are separate controls, so each must be set on
        /// its own when loading a player.
        /// </summary>
        private System.Windows.Forms.ComboBox comboInjury;
        private System.Windows.Forms.Label labelInjuryDays;
        private System.Windows.Forms.NumericUpDown numericInjurydays;
        private System.Windows.Forms.Label labelInjury;
        /// <summary>
        /// Fatigue, morale and form are decimals bounded by each control's Minimum and Maximum, the
        /// same rule as the other number inputs.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericFatigue;
        private System.Windows.Forms.Label labelFatigue;
        private System.Windows.Forms.NumericUpDown numericMorale;
        private System.Windows.Forms.Label labelMorale;
        private System.Windows.Forms.NumericUpDown numericForm;
        private System.Windows.Forms.Label labelForm;
        private System.Windows.Forms.Label labelContractState;
        private System.Windows.Forms.Label labelBonus;
        private System.Windows.Forms.Label labelWage;
        /// <summary>
        /// Bonus type is a ComboBox choice while the bonus amount and wage are NumericUpDown
        /// decimals, so an amount read back from the form needs a conversion before any integer
        /// field can hold it.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBonusType;
        private System.Windows.Forms.NumericUpDown numericBonus;
        private System.Windows.Forms.NumericUpDown numericWage;
        private System.Windows.Forms.ComboBox comboContractState;
        /// <summary>
        /// League and cup disqualification are two independent flags; checking one has no effect on
        /// the other.
        /// </summary>
        private System.Windows.Forms.CheckBox checkDisqualifiedCup;
        private System.Windows.Forms.CheckBox checkDisqualifiedLeague;

        /// <summary>
        /// Starts false for each new form; being private, only PlayerForm's own code can change it.
        /// </summary>
        private bool m_IsLoaded = false;
    }
}

namespace FreeKickMaster
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	partial class FreeKickForm
	{
		#region Components
		private MenuStrip menuStrip;
		private ToolStripMenuItem setplaysToolStripMenuItem;
		private ToolStripMenuItem loadToolStripMenuItem;
		private ToolStripMenuItem saveToolStripMenuItem;
		private ToolStripMenuItem closeToolStripMenuItem;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStripMenuItem fIFA08ToolStripMenuItem;
		private ToolStripMenuItem importToolStripMenuItem;
		private ToolStripMenuItem exportToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem1;
		private ToolStripMenuItem aboutToolStripMenuItem;
		#endregion
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FreeKickForm));
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.panelEditScheme = new System.Windows.Forms.Panel();
			this.checkAdvanced = new System.Windows.Forms.CheckBox();
			this.groupAdvanced = new System.Windows.Forms.GroupBox();
			this.numericMovementY = new System.Windows.Forms.NumericUpDown();
			this.numericMovementX = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.textStandingY = new System.Windows.Forms.TextBox();
			this.textNStandings = new System.Windows.Forms.TextBox();
			this.textAngleVersus = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.numericCurrentPlayer = new System.Windows.Forms.NumericUpDown();
			this.textUnkAngle = new System.Windows.Forms.TextBox();
			this.textUnkStandingX = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textUnkBallX = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textNPlayers = new System.Windows.Forms.TextBox();
			this.textUnkBallY = new System.Windows.Forms.TextBox();
			this.textPosition = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.numericCurrentStanding = new System.Windows.Forms.NumericUpDown();
			this.textBallY = new System.Windows.Forms.TextBox();
			this.textAngle = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.textUnkStandingY = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.textBallX = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.textControl = new System.Windows.Forms.TextBox();
			this.textMovementY = new System.Windows.Forms.TextBox();
			this.textMovementX = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.numericCurrentMovement = new System.Windows.Forms.NumericUpDown();
			this.textNMovements = new System.Windows.Forms.TextBox();
			this.textPlayerUnk2 = new System.Windows.Forms.TextBox();
			this.textTeam = new System.Windows.Forms.TextBox();
			this.textPlayerUnk1 = new System.Windows.Forms.TextBox();
			this.textStandingYGoal = new System.Windows.Forms.TextBox();
			this.textStandingX = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textAction = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textScheme = new System.Windows.Forms.TextBox();
			this.textStandingAction = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.panelSelectScheme = new System.Windows.Forms.Panel();
			this.label22 = new System.Windows.Forms.Label();
			this.comboSelectScheme = new System.Windows.Forms.ComboBox();
			this.splitter = new System.Windows.Forms.Splitter();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelField = new System.Windows.Forms.Panel();
			this.pictureBoth = new System.Windows.Forms.PictureBox();
			this.pictureDefence = new System.Windows.Forms.PictureBox();
			this.pictureAttack = new System.Windows.Forms.PictureBox();
			this.pictureBall = new System.Windows.Forms.PictureBox();
			this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.setplaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fIFA08ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelLeft.SuspendLayout();
			this.panelEditScheme.SuspendLayout();
			this.groupAdvanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericMovementY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMovementX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericCurrentPlayer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericCurrentStanding)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericCurrentMovement)).BeginInit();
			this.panelSelectScheme.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.panelField.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureDefence)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureAttack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBall)).BeginInit();
			this.menuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 589);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(712, 22);
			this.statusBar.TabIndex = 0;
			this.statusBar.Text = "Ready";
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.Add(this.panelEditScheme);
			this.panelLeft.Controls.Add(this.panelSelectScheme);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 24);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(293, 565);
			this.panelLeft.TabIndex = 2;
			// 
			// panelEditScheme
			// 
			this.panelEditScheme.Controls.Add(this.checkAdvanced);
			this.panelEditScheme.Controls.Add(this.groupAdvanced);
			this.panelEditScheme.Controls.Add(this.label1);
			this.panelEditScheme.Controls.Add(this.textAction);
			this.panelEditScheme.Controls.Add(this.label2);
			this.panelEditScheme.Controls.Add(this.textScheme);
			this.panelEditScheme.Controls.Add(this.textStandingAction);
			this.panelEditScheme.Controls.Add(this.label8);
			this.panelEditScheme.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEditScheme.Location = new System.Drawing.Point(0, 40);
			this.panelEditScheme.Name = "panelEditScheme";
			this.panelEditScheme.Size = new System.Drawing.Size(293, 525);
			this.panelEditScheme.TabIndex = 1;
			this.panelEditScheme.Visible = false;
			// 
			// checkAdvanced
			// 
			this.checkAdvanced.Location = new System.Drawing.Point(8, 64);
			this.checkAdvanced.Name = "checkAdvanced";
			this.checkAdvanced.Size = new System.Drawing.Size(80, 24);
			this.checkAdvanced.TabIndex = 49;
			this.checkAdvanced.Text = "Advanced";
			this.checkAdvanced.CheckedChanged += new System.EventHandler(this.checkAdvanced_CheckedChanged);
			// 
			// groupAdvanced
			// 
			this.groupAdvanced.Controls.Add(this.numericMovementY);
			this.groupAdvanced.Controls.Add(this.numericMovementX);
			this.groupAdvanced.Controls.Add(this.label5);
			this.groupAdvanced.Controls.Add(this.label26);
			this.groupAdvanced.Controls.Add(this.textStandingY);
			this.groupAdvanced.Controls.Add(this.textNStandings);
			this.groupAdvanced.Controls.Add(this.textAngleVersus);
			this.groupAdvanced.Controls.Add(this.label11);
			this.groupAdvanced.Controls.Add(this.label3);
			this.groupAdvanced.Controls.Add(this.label9);
			this.groupAdvanced.Controls.Add(this.numericCurrentPlayer);
			this.groupAdvanced.Controls.Add(this.textUnkAngle);
			this.groupAdvanced.Controls.Add(this.textUnkStandingX);
			this.groupAdvanced.Controls.Add(this.label7);
			this.groupAdvanced.Controls.Add(this.textUnkBallX);
			this.groupAdvanced.Controls.Add(this.label6);
			this.groupAdvanced.Controls.Add(this.textNPlayers);
			this.groupAdvanced.Controls.Add(this.textUnkBallY);
			this.groupAdvanced.Controls.Add(this.textPosition);
			this.groupAdvanced.Controls.Add(this.label13);
			this.groupAdvanced.Controls.Add(this.numericCurrentStanding);
			this.groupAdvanced.Controls.Add(this.textBallY);
			this.groupAdvanced.Controls.Add(this.textAngle);
			this.groupAdvanced.Controls.Add(this.label4);
			this.groupAdvanced.Controls.Add(this.label14);
			this.groupAdvanced.Controls.Add(this.textUnkStandingY);
			this.groupAdvanced.Controls.Add(this.label10);
			this.groupAdvanced.Controls.Add(this.label12);
			this.groupAdvanced.Controls.Add(this.textBallX);
			this.groupAdvanced.Controls.Add(this.label15);
			this.groupAdvanced.Controls.Add(this.textControl);
			this.groupAdvanced.Controls.Add(this.textMovementY);
			this.groupAdvanced.Controls.Add(this.textMovementX);
			this.groupAdvanced.Controls.Add(this.label20);
			this.groupAdvanced.Controls.Add(this.label19);
			this.groupAdvanced.Controls.Add(this.label18);
			this.groupAdvanced.Controls.Add(this.label16);
			this.groupAdvanced.Controls.Add(this.label21);
			this.groupAdvanced.Controls.Add(this.label17);
			this.groupAdvanced.Controls.Add(this.numericCurrentMovement);
			this.groupAdvanced.Controls.Add(this.textNMovements);
			this.groupAdvanced.Controls.Add(this.textPlayerUnk2);
			this.groupAdvanced.Controls.Add(this.textTeam);
			this.groupAdvanced.Controls.Add(this.textPlayerUnk1);
			this.groupAdvanced.Controls.Add(this.textStandingYGoal);
			this.groupAdvanced.Controls.Add(this.textStandingX);
			this.groupAdvanced.Controls.Add(this.label23);
			this.groupAdvanced.Location = new System.Drawing.Point(8, 88);
			this.groupAdvanced.Name = "groupAdvanced";
			this.groupAdvanced.Size = new System.Drawing.Size(272, 209);
			this.groupAdvanced.TabIndex = 48;
			this.groupAdvanced.TabStop = false;
			this.groupAdvanced.Visible = false;
			// 
			// numericMovementY
			// 
			this.numericMovementY.DecimalPlaces = 1;
			this.numericMovementY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericMovementY.Location = new System.Drawing.Point(184, 184);
			this.numericMovementY.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.numericMovementY.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
			this.numericMovementY.Name = "numericMovementY";
			this.numericMovementY.Size = new System.Drawing.Size(64, 20);
			this.numericMovementY.TabIndex = 56;
			this.numericMovementY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericMovementY.ValueChanged += new System.EventHandler(this.numericMovementY_ValueChanged);
			// 
			// numericMovementX
			// 
			this.numericMovementX.DecimalPlaces = 1;
			this.numericMovementX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericMovementX.Location = new System.Drawing.Point(184, 160);
			this.numericMovementX.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.numericMovementX.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
			this.numericMovementX.Name = "numericMovementX";
			this.numericMovementX.Size = new System.Drawing.Size(64, 20);
			this.numericMovementX.TabIndex = 55;
			this.numericMovementX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericMovementX.ValueChanged += new System.EventHandler(this.numericMovementX_ValueChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(176, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 16);
			this.label5.TabIndex = 54;
			this.label5.Text = "m. from goalline";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(96, 16);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(80, 16);
			this.label26.TabIndex = 53;
			this.label26.Text = "m. from center";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textStandingY
			// 
			this.textStandingY.Enabled = false;
			this.textStandingY.Location = new System.Drawing.Point(232, 256);
			this.textStandingY.Name = "textStandingY";
			this.textStandingY.Size = new System.Drawing.Size(40, 20);
			this.textStandingY.TabIndex = 27;
			this.textStandingY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textStandingY.Visible = false;
			// 
			// textNStandings
			// 
			this.textNStandings.Enabled = false;
			this.textNStandings.Location = new System.Drawing.Point(88, 360);
			this.textNStandings.Name = "textNStandings";
			this.textNStandings.Size = new System.Drawing.Size(40, 20);
			this.textNStandings.TabIndex = 13;
			this.textNStandings.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textNStandings.Visible = false;
			// 
			// textAngleVersus
			// 
			this.textAngleVersus.Enabled = false;
			this.textAngleVersus.Location = new System.Drawing.Point(112, 232);
			this.textAngleVersus.Name = "textAngleVersus";
			this.textAngleVersus.Size = new System.Drawing.Size(40, 20);
			this.textAngleVersus.TabIndex = 19;
			this.textAngleVersus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textAngleVersus.Visible = false;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(8, 256);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(40, 16);
			this.label11.TabIndex = 23;
			this.label11.Text = "X";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label11.Visible = false;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(32, 288);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Position";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label3.Visible = false;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 232);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(72, 16);
			this.label9.TabIndex = 18;
			this.label9.Text = "Angle Versus";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label9.Visible = false;
			// 
			// numericCurrentPlayer
			// 
			this.numericCurrentPlayer.Location = new System.Drawing.Point(112, 112);
			this.numericCurrentPlayer.Name = "numericCurrentPlayer";
			this.numericCurrentPlayer.Size = new System.Drawing.Size(48, 20);
			this.numericCurrentPlayer.TabIndex = 32;
			this.numericCurrentPlayer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericCurrentPlayer.ValueChanged += new System.EventHandler(this.numericCurrentPlayer_ValueChanged);
			// 
			// textUnkAngle
			// 
			this.textUnkAngle.Enabled = false;
			this.textUnkAngle.Location = new System.Drawing.Point(280, 232);
			this.textUnkAngle.Name = "textUnkAngle";
			this.textUnkAngle.Size = new System.Drawing.Size(40, 20);
			this.textUnkAngle.TabIndex = 22;
			this.textUnkAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textUnkAngle.Visible = false;
			// 
			// textUnkStandingX
			// 
			this.textUnkStandingX.Enabled = false;
			this.textUnkStandingX.Location = new System.Drawing.Point(112, 256);
			this.textUnkStandingX.Name = "textUnkStandingX";
			this.textUnkStandingX.Size = new System.Drawing.Size(40, 20);
			this.textUnkStandingX.TabIndex = 25;
			this.textUnkStandingX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textUnkStandingX.Visible = false;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(160, 360);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(96, 16);
			this.label7.TabIndex = 14;
			this.label7.Text = "Current Standing";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label7.Visible = false;
			// 
			// textUnkBallX
			// 
			this.textUnkBallX.Enabled = false;
			this.textUnkBallX.Location = new System.Drawing.Point(184, 288);
			this.textUnkBallX.Name = "textUnkBallX";
			this.textUnkBallX.Size = new System.Drawing.Size(40, 20);
			this.textUnkBallX.TabIndex = 10;
			this.textUnkBallX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textUnkBallX.Visible = false;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 360);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 16);
			this.label6.TabIndex = 12;
			this.label6.Text = "Standings N.";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label6.Visible = false;
			// 
			// textNPlayers
			// 
			this.textNPlayers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.textNPlayers.Location = new System.Drawing.Point(112, 88);
			this.textNPlayers.Name = "textNPlayers";
			this.textNPlayers.ReadOnly = true;
			this.textNPlayers.Size = new System.Drawing.Size(48, 20);
			this.textNPlayers.TabIndex = 30;
			this.textNPlayers.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textUnkBallY
			// 
			this.textUnkBallY.Enabled = false;
			this.textUnkBallY.Location = new System.Drawing.Point(136, 288);
			this.textUnkBallY.Name = "textUnkBallY";
			this.textUnkBallY.Size = new System.Drawing.Size(40, 20);
			this.textUnkBallY.TabIndex = 11;
			this.textUnkBallY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textUnkBallY.Visible = false;
			// 
			// textPosition
			// 
			this.textPosition.Enabled = false;
			this.textPosition.Location = new System.Drawing.Point(88, 288);
			this.textPosition.Name = "textPosition";
			this.textPosition.Size = new System.Drawing.Size(40, 20);
			this.textPosition.TabIndex = 4;
			this.textPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textPosition.Visible = false;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(8, 112);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(80, 16);
			this.label13.TabIndex = 31;
			this.label13.Text = "Select a Player";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericCurrentStanding
			// 
			this.numericCurrentStanding.Location = new System.Drawing.Point(272, 360);
			this.numericCurrentStanding.Name = "numericCurrentStanding";
			this.numericCurrentStanding.Size = new System.Drawing.Size(48, 20);
			this.numericCurrentStanding.TabIndex = 15;
			this.numericCurrentStanding.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericCurrentStanding.Visible = false;
			this.numericCurrentStanding.ValueChanged += new System.EventHandler(this.numericCurrentStanding_ValueChanged);
			// 
			// textBallY
			// 
			this.textBallY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.textBallY.Location = new System.Drawing.Point(192, 32);
			this.textBallY.Name = "textBallY";
			this.textBallY.Size = new System.Drawing.Size(48, 20);
			this.textBallY.TabIndex = 9;
			this.textBallY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textAngle
			// 
			this.textAngle.Enabled = false;
			this.textAngle.Location = new System.Drawing.Point(232, 232);
			this.textAngle.Name = "textAngle";
			this.textAngle.Size = new System.Drawing.Size(40, 20);
			this.textAngle.TabIndex = 21;
			this.textAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textAngle.Visible = false;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 32);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "Ball position";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(8, 88);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(88, 16);
			this.label14.TabIndex = 29;
			this.label14.Text = "Total Players N.";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textUnkStandingY
			// 
			this.textUnkStandingY.Enabled = false;
			this.textUnkStandingY.Location = new System.Drawing.Point(280, 256);
			this.textUnkStandingY.Name = "textUnkStandingY";
			this.textUnkStandingY.Size = new System.Drawing.Size(40, 20);
			this.textUnkStandingY.TabIndex = 28;
			this.textUnkStandingY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textUnkStandingY.Visible = false;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(176, 232);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(40, 16);
			this.label10.TabIndex = 20;
			this.label10.Text = "Angle";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label10.Visible = false;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(176, 256);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(40, 16);
			this.label12.TabIndex = 26;
			this.label12.Text = "Y";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label12.Visible = false;
			// 
			// textBallX
			// 
			this.textBallX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.textBallX.Location = new System.Drawing.Point(112, 32);
			this.textBallX.Name = "textBallX";
			this.textBallX.Size = new System.Drawing.Size(48, 20);
			this.textBallX.TabIndex = 7;
			this.textBallX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(8, 208);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(48, 16);
			this.label15.TabIndex = 33;
			this.label15.Text = "Team";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label15.Visible = false;
			// 
			// textControl
			// 
			this.textControl.Enabled = false;
			this.textControl.Location = new System.Drawing.Point(48, 336);
			this.textControl.Name = "textControl";
			this.textControl.Size = new System.Drawing.Size(40, 20);
			this.textControl.TabIndex = 37;
			this.textControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textControl.Visible = false;
			// 
			// textMovementY
			// 
			this.textMovementY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.textMovementY.Location = new System.Drawing.Point(136, 208);
			this.textMovementY.Name = "textMovementY";
			this.textMovementY.ReadOnly = true;
			this.textMovementY.Size = new System.Drawing.Size(40, 20);
			this.textMovementY.TabIndex = 47;
			this.textMovementY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textMovementY.Visible = false;
			// 
			// textMovementX
			// 
			this.textMovementX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.textMovementX.Location = new System.Drawing.Point(88, 208);
			this.textMovementX.Name = "textMovementX";
			this.textMovementX.ReadOnly = true;
			this.textMovementX.Size = new System.Drawing.Size(40, 20);
			this.textMovementX.TabIndex = 45;
			this.textMovementX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textMovementX.Visible = false;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(168, 184);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(16, 16);
			this.label20.TabIndex = 46;
			this.label20.Text = "Y";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(8, 168);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(104, 16);
			this.label19.TabIndex = 42;
			this.label19.Text = "Select a Movement";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(152, 336);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(56, 16);
			this.label18.TabIndex = 39;
			this.label18.Text = "Unknown";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label18.Visible = false;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(8, 336);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(48, 16);
			this.label16.TabIndex = 38;
			this.label16.Text = "Control";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label16.Visible = false;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(168, 160);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(16, 16);
			this.label21.TabIndex = 44;
			this.label21.Text = "X";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 136);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(96, 16);
			this.label17.TabIndex = 36;
			this.label17.Text = "Total Movements";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericCurrentMovement
			// 
			this.numericCurrentMovement.Location = new System.Drawing.Point(112, 168);
			this.numericCurrentMovement.Name = "numericCurrentMovement";
			this.numericCurrentMovement.Size = new System.Drawing.Size(48, 20);
			this.numericCurrentMovement.TabIndex = 43;
			this.numericCurrentMovement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericCurrentMovement.ValueChanged += new System.EventHandler(this.numericCurrentMovement_ValueChanged);
			// 
			// textNMovements
			// 
			this.textNMovements.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.textNMovements.Location = new System.Drawing.Point(112, 136);
			this.textNMovements.Name = "textNMovements";
			this.textNMovements.ReadOnly = true;
			this.textNMovements.Size = new System.Drawing.Size(48, 20);
			this.textNMovements.TabIndex = 35;
			this.textNMovements.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textPlayerUnk2
			// 
			this.textPlayerUnk2.Enabled = false;
			this.textPlayerUnk2.Location = new System.Drawing.Point(264, 336);
			this.textPlayerUnk2.Name = "textPlayerUnk2";
			this.textPlayerUnk2.Size = new System.Drawing.Size(40, 20);
			this.textPlayerUnk2.TabIndex = 41;
			this.textPlayerUnk2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textPlayerUnk2.Visible = false;
			// 
			// textTeam
			// 
			this.textTeam.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.textTeam.Location = new System.Drawing.Point(184, 112);
			this.textTeam.Name = "textTeam";
			this.textTeam.ReadOnly = true;
			this.textTeam.Size = new System.Drawing.Size(64, 20);
			this.textTeam.TabIndex = 34;
			this.textTeam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textPlayerUnk1
			// 
			this.textPlayerUnk1.Enabled = false;
			this.textPlayerUnk1.Location = new System.Drawing.Point(216, 336);
			this.textPlayerUnk1.Name = "textPlayerUnk1";
			this.textPlayerUnk1.Size = new System.Drawing.Size(40, 20);
			this.textPlayerUnk1.TabIndex = 40;
			this.textPlayerUnk1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textPlayerUnk1.Visible = false;
			// 
			// textStandingYGoal
			// 
			this.textStandingYGoal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.textStandingYGoal.Location = new System.Drawing.Point(192, 56);
			this.textStandingYGoal.Name = "textStandingYGoal";
			this.textStandingYGoal.ReadOnly = true;
			this.textStandingYGoal.Size = new System.Drawing.Size(48, 20);
			this.textStandingYGoal.TabIndex = 53;
			this.textStandingYGoal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textStandingX
			// 
			this.textStandingX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.textStandingX.Location = new System.Drawing.Point(112, 56);
			this.textStandingX.Name = "textStandingX";
			this.textStandingX.ReadOnly = true;
			this.textStandingX.Size = new System.Drawing.Size(48, 20);
			this.textStandingX.TabIndex = 24;
			this.textStandingX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(8, 56);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(88, 16);
			this.label23.TabIndex = 50;
			this.label23.Text = "Player\'s Position";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Setplay Type";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textAction
			// 
			this.textAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.textAction.Location = new System.Drawing.Point(88, 8);
			this.textAction.Name = "textAction";
			this.textAction.ReadOnly = true;
			this.textAction.Size = new System.Drawing.Size(96, 20);
			this.textAction.TabIndex = 0;
			this.textAction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(192, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Scheme";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textScheme
			// 
			this.textScheme.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.textScheme.Location = new System.Drawing.Point(240, 8);
			this.textScheme.Name = "textScheme";
			this.textScheme.ReadOnly = true;
			this.textScheme.Size = new System.Drawing.Size(40, 20);
			this.textScheme.TabIndex = 2;
			this.textScheme.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textStandingAction
			// 
			this.textStandingAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.textStandingAction.Location = new System.Drawing.Point(88, 32);
			this.textStandingAction.Name = "textStandingAction";
			this.textStandingAction.Size = new System.Drawing.Size(96, 20);
			this.textStandingAction.TabIndex = 17;
			this.textStandingAction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 32);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(80, 16);
			this.label8.TabIndex = 16;
			this.label8.Text = "Player\'s Action";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelSelectScheme
			// 
			this.panelSelectScheme.Controls.Add(this.label22);
			this.panelSelectScheme.Controls.Add(this.comboSelectScheme);
			this.panelSelectScheme.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSelectScheme.Location = new System.Drawing.Point(0, 0);
			this.panelSelectScheme.Name = "panelSelectScheme";
			this.panelSelectScheme.Size = new System.Drawing.Size(293, 40);
			this.panelSelectScheme.TabIndex = 0;
			this.panelSelectScheme.Visible = false;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(16, 12);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(48, 16);
			this.label22.TabIndex = 2;
			this.label22.Text = "Setplay";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboSelectScheme
			// 
			this.comboSelectScheme.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.comboSelectScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSelectScheme.Location = new System.Drawing.Point(88, 8);
			this.comboSelectScheme.Name = "comboSelectScheme";
			this.comboSelectScheme.Size = new System.Drawing.Size(192, 21);
			this.comboSelectScheme.TabIndex = 0;
			this.comboSelectScheme.SelectedIndexChanged += new System.EventHandler(this.comboSelectScheme_SelectedIndexChanged);
			// 
			// splitter
			// 
			this.splitter.Location = new System.Drawing.Point(293, 24);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(3, 565);
			this.splitter.TabIndex = 3;
			this.splitter.TabStop = false;
			// 
			// panelRight
			// 
			this.panelRight.Controls.Add(this.panelField);
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.Location = new System.Drawing.Point(296, 24);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(416, 565);
			this.panelRight.TabIndex = 4;
			// 
			// panelField
			// 
			this.panelField.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelField.BackgroundImage")));
			this.panelField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelField.Controls.Add(this.pictureBoth);
			this.panelField.Controls.Add(this.pictureDefence);
			this.panelField.Controls.Add(this.pictureAttack);
			this.panelField.Controls.Add(this.pictureBall);
			this.panelField.Location = new System.Drawing.Point(8, 8);
			this.panelField.Name = "panelField";
			this.panelField.Size = new System.Drawing.Size(400, 554);
			this.panelField.TabIndex = 0;
			// 
			// pictureBoth
			// 
			this.pictureBoth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoth.BackgroundImage")));
			this.pictureBoth.Enabled = false;
			this.pictureBoth.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoth.Image")));
			this.pictureBoth.Location = new System.Drawing.Point(64, 168);
			this.pictureBoth.Name = "pictureBoth";
			this.pictureBoth.Size = new System.Drawing.Size(16, 16);
			this.pictureBoth.TabIndex = 3;
			this.pictureBoth.TabStop = false;
			this.pictureBoth.Visible = false;
			// 
			// pictureDefence
			// 
			this.pictureDefence.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureDefence.BackgroundImage")));
			this.pictureDefence.Enabled = false;
			this.pictureDefence.Image = ((System.Drawing.Image)(resources.GetObject("pictureDefence.Image")));
			this.pictureDefence.Location = new System.Drawing.Point(64, 136);
			this.pictureDefence.Name = "pictureDefence";
			this.pictureDefence.Size = new System.Drawing.Size(16, 16);
			this.pictureDefence.TabIndex = 2;
			this.pictureDefence.TabStop = false;
			this.pictureDefence.Visible = false;
			// 
			// pictureAttack
			// 
			this.pictureAttack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureAttack.BackgroundImage")));
			this.pictureAttack.Enabled = false;
			this.pictureAttack.Image = ((System.Drawing.Image)(resources.GetObject("pictureAttack.Image")));
			this.pictureAttack.Location = new System.Drawing.Point(64, 104);
			this.pictureAttack.Name = "pictureAttack";
			this.pictureAttack.Size = new System.Drawing.Size(16, 16);
			this.pictureAttack.TabIndex = 1;
			this.pictureAttack.TabStop = false;
			this.pictureAttack.Visible = false;
			// 
			// pictureBall
			// 
			this.pictureBall.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBall.BackgroundImage")));
			this.pictureBall.Location = new System.Drawing.Point(64, 64);
			this.pictureBall.Name = "pictureBall";
			this.pictureBall.Size = new System.Drawing.Size(16, 16);
			this.pictureBall.TabIndex = 0;
			this.pictureBall.TabStop = false;
			this.pictureBall.Visible = false;
			this.pictureBall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownService);
			this.pictureBall.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMoveService);
			this.pictureBall.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUpService);
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setplaysToolStripMenuItem,
            this.fIFA08ToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(712, 24);
			this.menuStrip.TabIndex = 1;
			this.menuStrip.Text = "menuStrip1";
			// 
			// setplaysToolStripMenuItem
			// 
			this.setplaysToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.exitToolStripMenuItem});
			this.setplaysToolStripMenuItem.Name = "setplaysToolStripMenuItem";
			this.setplaysToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
			this.setplaysToolStripMenuItem.Text = "Setplays";
			// 
			// loadToolStripMenuItem
			// 
			this.loadToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loadToolStripMenuItem.Image")));
			this.loadToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
			this.loadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.loadToolStripMenuItem.Text = "Load";
			this.loadToolStripMenuItem.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Enabled = false;
			this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
			this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.saveToolStripMenuItem.Text = "Save";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.menuSave_Click);
			// 
			// closeToolStripMenuItem
			// 
			this.closeToolStripMenuItem.Enabled = false;
			this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
			this.closeToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.closeToolStripMenuItem.Text = "Close";
			this.closeToolStripMenuItem.Click += new System.EventHandler(this.menuClose_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
			this.exitToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// fIFA08ToolStripMenuItem
			// 
			this.fIFA08ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem});
			this.fIFA08ToolStripMenuItem.Name = "fIFA08ToolStripMenuItem";
			this.fIFA08ToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
			this.fIFA08ToolStripMenuItem.Text = "FIFA 08";
			// 
			// importToolStripMenuItem
			// 
			this.importToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("importToolStripMenuItem.Image")));
			this.importToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.importToolStripMenuItem.Name = "importToolStripMenuItem";
			this.importToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.importToolStripMenuItem.Text = "Import";
			this.importToolStripMenuItem.Click += new System.EventHandler(this.menuImport_Click);
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportToolStripMenuItem.Image")));
			this.exportToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			this.exportToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.exportToolStripMenuItem.Text = "Export";
			this.exportToolStripMenuItem.Click += new System.EventHandler(this.menuExport_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// helpToolStripMenuItem1
			// 
			this.helpToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripMenuItem1.Image")));
			this.helpToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
			this.helpToolStripMenuItem1.Size = new System.Drawing.Size(114, 22);
			this.helpToolStripMenuItem1.Text = "Help";
			this.helpToolStripMenuItem1.Click += new System.EventHandler(this.menuHelpFile_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
			this.aboutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.menuAbout_Click);
			// 
			// FreeKickForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(712, 611);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.menuStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip;
			this.Name = "FreeKickForm";
			this.Text = "Free Kick Master 08";
			this.panelLeft.ResumeLayout(false);
			this.panelEditScheme.ResumeLayout(false);
			this.panelEditScheme.PerformLayout();
			this.groupAdvanced.ResumeLayout(false);
			this.groupAdvanced.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericMovementY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMovementX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericCurrentPlayer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericCurrentStanding)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericCurrentMovement)).EndInit();
			this.panelSelectScheme.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.panelField.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureDefence)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureAttack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBall)).EndInit();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

/*
 * Shows one league table from FifaEnvironment.Classificas at a time and lets the user reorder it.
 * The pick-up bar lists the tables and calls SelectClassifica or RefreshClassifica. Both end in
 * LoadClassifica, which stores the table in m_CurrentClassifica and fills the list through
 * ShowClassifica. When IsSimulated returns true, only position and team are shown, and the
 * selection handler offers Move Up and Move Down; otherwise the points and goals columns are
 * filled. Each move changes the table first, then swaps and renumbers two rows in the list.
 * Nothing loads until the Load event sets m_IsLoaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FifaLibrary08;
using FifaControls08;


namespace ManagerMaster08
{
    public class StandingsForm : Form
    {
        /// <summary>
        /// Set by the Load handler and cleared by Clean; while false, LoadClassifica ignores every
        /// call.
        /// </summary>
        private bool m_IsLoaded = false;

        /// <summary>
        /// Table currently shown; ShowClassifica, the selection handler and both move buttons all
        /// read it.
        /// </summary>
        private FifaLibrary08.Classifica m_CurrentClassifica = null;

        private System.ComponentModel.IContainer components;
        public FifaControls08.PickUpControl pickUpControl;
        private System.Windows.Forms.ListView listClassifica;
        private System.Windows.Forms.ColumnHeader columnPos;
        private System.Windows.Forms.ColumnHeader columnTeam;
        private System.Windows.Forms.ColumnHeader columnPoints;
        private System.Windows.Forms.ColumnHeader columnWon;
        private System.Windows.Forms.ColumnHeader columnDrawn;
        private System.Windows.Forms.ColumnHeader columnLosses;
        private System.Windows.Forms.ColumnHeader columnMadeGoals;
        private System.Windows.Forms.ColumnHeader columnPlayed;
        private System.Windows.Forms.ColumnHeader columnAgainstGoals;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton buttonUp;
        private System.Windows.Forms.ToolStripButton buttonDown;

        public StandingsForm()
        {
            InitializeComponent();
            pickUpControl.SelectObject = new FifaControls08.PickUpControl.PickUpCallback(SelectClassifica);
            // Only select and refresh are wired, which matches the designer settings that disable
            // create, clone and remove.
            pickUpControl.RefreshObject = new FifaControls08.PickUpControl.PickUpCallback(RefreshClassifica);
        }

        public void Clean()
        {
            this.Visible = false;
            m_IsLoaded = false;
        }

        public void Preset()
        {
            pickUpControl.ObjectList = FifaEnvironment.Classificas;
        }

        private void StandingsForm_Load(object sender, EventArgs e)
        {
            // The flag is set before Preset, so LoadClassifica already accepts selections once the
            // tables are listed.
            m_IsLoaded = true;
            Preset();
        }

        private FifaLibrary08.Classifica SelectClassifica(object sender, object obj)
        {
            // Select Classifica
            FifaLibrary08.Classifica classifica = (FifaLibrary08.Classifica)obj;
            this.Refresh();
            LoadClassifica(classifica);

            return classifica;
        }

        public FifaLibrary08.Classifica RefreshClassifica(object sender, object obj)
        {
            // Reload the list
            Preset();

            // Hack, clear the current to reaload it
            ReloadClassifica(m_CurrentClassifica);

            return m_CurrentClassifica;
        }

        public void LoadClassifica(FifaLibrary08.Classifica classifica)
        {
            if (!m_IsLoaded)
                return;

            // Reselecting the table already shown keeps the list as it is; ReloadClassifica clears
            // the field to get past this check.
            if (m_CurrentClassifica == classifica)
                return;
            m_CurrentClassifica = classifica;

            ShowClassifica();
        }

        public void ShowClassifica()
        {
            listClassifica.Items.Clear();
            // Sizes the list to its rows: 25 pixels for the header plus 14 per row, so a 20-team
            // table gives 25 + 280 = 305 pixels.
            listClassifica.Height = 25 + 14 * m_CurrentClassifica.m_LeagueStanding.Length; 

            if (m_CurrentClassifica.IsSimulated())
            {
                for (int num = 0; num < m_CurrentClassifica.m_LeagueStanding.Length; num++)
                {
                    Standing stand = m_CurrentClassifica.m_LeagueStanding[num];
                    // One cell per column; this branch fills only position and team, and leaves
                    // the team cell unset when a standing has no team.
                    string[] itemString = new string[9];
                    // Positions are 1-based and come from the array index, not from the standing
                    // itself.
                    itemString[0] = (num + 1).ToString();
                    if (stand.m_Team != null)
                        itemString[1] = stand.m_Team.ToString();
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(itemString);
                    listClassifica.Items.Add(item);
                }
                // Both buttons start disabled; listClassifica_SelectedIndexChanged decides whether
                // to enable them once a row is selected.
                buttonUp.Enabled = false;
                buttonDown.Enabled = false;
            }
            else
            {
                for (int num = 0; num < m_CurrentClassifica.m_LeagueStanding.Length; num++)
                {
                    Standing stand = m_CurrentClassifica.m_LeagueStanding[num];
                    string[] itemString = new string[9];
                    itemString[0] = (num + 1).ToString();
                    if (stand.m_Team != null)
                        itemString[1] = stand.m_Team.ToString();
                    // Cell order follows the column order set in InitializeComponent: points,
                    // played, won, drawn, lost, goals for, goals against.
                    itemString[2] = stand.Points().ToString();
                    itemString[3] = stand.Played().ToString();
                    itemString[4] = stand.m_num_wins.ToString();
                    itemString[5] = stand.m_num_draws.ToString();
                    itemString[6] = stand.m_num_losses.ToString();
                    itemString[7] = stand.m_num_goals_for.ToString();
                    itemString[8] = stand.m_num_goals_against.ToString();
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(itemString);
                    listClassifica.Items.Add(item);
                }
                buttonUp.Enabled = false;
                buttonDown.Enabled = false;
            }

        }

        public void ReloadClassifica(FifaLibrary08.Classifica classifica)
        {
            m_CurrentClassifica = null;
            LoadClassifica(classifica);
        }

        private void listClassifica_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moving is offered only for simulated tables, and the first row cannot move up while
            // the last cannot move down.
            if (listClassifica.SelectedIndices.Count > 0 && m_CurrentClassifica.IsSimulated())
            {
                buttonUp.Enabled = listClassifica.SelectedIndices[0] > 0;
                buttonDown.Enabled = listClassifica.SelectedIndices[0] < listClassifica.Items.Count - 1;
            }
            else
            {
                buttonUp.Enabled = false;
                buttonDown.Enabled = false;
            }
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            if (listClassifica.SelectedIndices.Count <= 0)
                return;
            int index = listClassifica.SelectedIndices[0];
            
            // Index 0 has no row above it, so it is rejected here as well as by the button state.
            if (index > 0 && index < m_CurrentClassifica.m_LeagueStanding.Length)
            {
                m_CurrentClassifica.MoveUp(index);
                
                // With row 3 selected (position 4), MoveUp(3) changes the table. The row above it,
                // index 2, is relabelled 4 and reinserted at index 3, which shifts the selected
                // row to index 2; that row is then relabelled 3.
                System.Windows.Forms.ListViewItem item = listClassifica.Items[index - 1];
                item.SubItems[0] = new System.Windows.Forms.ListViewItem.ListViewSubItem(item, (index + 1).ToString());
                listClassifica.Items.Remove(item);
                listClassifica.Items.Insert(index, item);

                item = listClassifica.Items[index - 1];
                item.SubItems[0] = new System.Windows.Forms.ListViewItem.ListViewSubItem(item, (index - 1 + 1).ToString());
            }
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            if (listClassifica.SelectedIndices.Count <= 0)
                return;
            int index = listClassifica.SelectedIndices[0];

            // The last row, at Length - 1, has nothing below it to swap with.
            if (index >= 0 && index < m_CurrentClassifica.m_LeagueStanding.Length - 1)
            {
                m_CurrentClassifica.MoveDown(index);
                
                // With row 3 selected, MoveDown(3) changes the table. The row below, index 4, is
                // relabelled 4 and reinserted at index 3, which pushes the selected row to index
                // 4; that row is then relabelled 5.
                System.Windows.Forms.ListViewItem item = listClassifica.Items[index + 1];
                item.SubItems[0] = new System.Windows.Forms.ListViewItem.ListViewSubItem(item, (index + 1).ToString());
                listClassifica.Items.Remove(item);
                listClassifica.Items.Insert(index, item);

                item = listClassifica.Items[index + 1];
                item.SubItems[0] = new System.Windows.Forms.ListViewItem.ListViewSubItem(item, (index + 1 + 1).ToString());
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandingsForm));
            this.listClassifica = new System.Windows.Forms.ListView();
            this.columnPos = new System.Windows.Forms.ColumnHeader();
            this.columnTeam = new System.Windows.Forms.ColumnHeader();
            this.columnPoints = new System.Windows.Forms.ColumnHeader();
            this.columnPlayed = new System.Windows.Forms.ColumnHeader();
            this.columnWon = new System.Windows.Forms.ColumnHeader();
            this.columnDrawn = new System.Windows.Forms.ColumnHeader();
            this.columnLosses = new System.Windows.Forms.ColumnHeader();
            this.columnMadeGoals = new System.Windows.Forms.ColumnHeader();
            this.columnAgainstGoals = new System.Windows.Forms.ColumnHeader();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.buttonUp = new System.Windows.Forms.ToolStripButton();
            this.buttonDown = new System.Windows.Forms.ToolStripButton();
            this.pickUpControl = new FifaControls08.PickUpControl();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // listClassifica
            // 
            this.listClassifica.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnPos,
            this.columnTeam,
            this.columnPoints,
            this.columnPlayed,
            this.columnWon,
            this.columnDrawn,
            this.columnLosses,
            this.columnMadeGoals,
            this.columnAgainstGoals});
            this.listClassifica.FullRowSelect = true;
            this.listClassifica.GridLines = true;
            this.listClassifica.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listClassifica.HideSelection = false;
            this.listClassifica.Location = new System.Drawing.Point(2, 53);
            this.listClassifica.MultiSelect = false;
            this.listClassifica.Name = "listClassifica";
            this.listClassifica.Size = new System.Drawing.Size(494, 361);
            this.listClassifica.TabIndex = 5;
            this.listClassifica.UseCompatibleStateImageBehavior = false;
            this.listClassifica.View = System.Windows.Forms.View.Details;
            this.listClassifica.SelectedIndexChanged += new System.EventHandler(this.listClassifica_SelectedIndexChanged);
            // 
            // columnPos
            // 
            this.columnPos.Text = "";
            this.columnPos.Width = 34;
            // 
            // columnTeam
            // 
            this.columnTeam.Text = "Team";
            this.columnTeam.Width = 198;
            // 
            // columnPoints
            // 
            this.columnPoints.Text = "Pts.";
            this.columnPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnPoints.Width = 36;
            // 
            // columnPlayed
            // 
            this.columnPlayed.Text = "P.";
            this.columnPlayed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnPlayed.Width = 33;
            // 
            // columnWon
            // 
            this.columnWon.Text = "W.";
            this.columnWon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnWon.Width = 34;
            // 
            // columnDrawn
            // 
            this.columnDrawn.Text = "D.";
            this.columnDrawn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnDrawn.Width = 35;
            // 
            // columnLosses
            // 
            this.columnLosses.Text = "L.";
            this.columnLosses.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnLosses.Width = 34;
            // 
            // columnMadeGoals
            // 
            this.columnMadeGoals.Text = "GF";
            this.columnMadeGoals.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnMadeGoals.Width = 43;
            // 
            // columnAgainstGoals
            // 
            this.columnAgainstGoals.Text = "GA";
            this.columnAgainstGoals.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnAgainstGoals.Width = 42;
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonUp,
            this.buttonDown});
            this.toolStrip.Location = new System.Drawing.Point(2, 28);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(494, 25);
            this.toolStrip.TabIndex = 6;
            this.toolStrip.Text = "toolStrip1";
            // 
            // buttonUp
            // 
            this.buttonUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonUp.Image")));
            this.buttonUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonUp.Margin = new System.Windows.Forms.Padding(220, 1, 0, 2);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(23, 22);
            this.buttonUp.Text = "Move Up";
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonDown.Image")));
            this.buttonDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDown.Margin = new System.Windows.Forms.Padding(40, 1, 0, 2);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(23, 22);
            this.buttonDown.Text = "Move Down";
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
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
            this.pickUpControl.Location = new System.Drawing.Point(0, 0);
            this.pickUpControl.MainSelectionEnabled = true;
            this.pickUpControl.Name = "pickUpControl";
            this.pickUpControl.ObjectList = null;
            this.pickUpControl.RefreshButtonEnabled = true;
            this.pickUpControl.RemoveButtonEnabled = false;
            this.pickUpControl.SearchEnabled = true;
            this.pickUpControl.Size = new System.Drawing.Size(542, 25);
            this.pickUpControl.TabIndex = 3;
            this.pickUpControl.WizardButtonEnabled = false;
            this.pickUpControl.YoungPlayersEnabled = false;
            // 
            // StandingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 455);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.listClassifica);
            this.Controls.Add(this.pickUpControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StandingsForm";
            this.Text = "Standings";
            this.Load += new System.EventHandler(this.StandingsForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

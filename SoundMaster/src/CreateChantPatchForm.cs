/*
 * Shows every chant header from the main SoundMasterForm as a checkable row, and turns the checked
 * rows into a zip patch with an .smp extension. The constructor fills the list once from the main
 * form's chant collection, and each row keeps its ChantHeader so the patch builder can read it
 * back. Creating a patch writes the checked headers as rows of the typed dataset, stores them as
 * chants.xml, and then adds one .asf file from the main form's audio folder for each distinct
 * chant name. The filter combos only set the filter fields and the contents of comboBy.
 */
using FifaLibrary08;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Data;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace SoundMaster
{
    /// <summary>
    /// Lists every chant with checkboxes and saves the checked ones, with their details and sounds,
    /// as a compressed .smp patch.
    /// </summary>
    public class CreateChantPatchForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runtime type of the first element of the list chosen in comboFilter, or null after
        /// "All"; only the filter handler sets it.
        /// </summary>
        private Type m_FilterType;
        private IdObject m_FilterBy;
        /// <summary>
        /// Set by each filter selection and cleared by Filter, so a second Filter call with no new
        /// selection returns at once.
        /// </summary>
        private bool m_NeedFilter;
        /// <summary>
        /// The main form's chant collection, read only in the constructor, so the list shows the
        /// chants as they were when the form opened.
        /// </summary>
        private ChantHeaders m_ChantHeaders;
        /// <summary>
        /// Supplies AudioFolder and AddStreamToZip, which the patch builder uses for every zip
        /// entry.
        /// </summary>
        private SoundMasterForm m_SoundMasterForm;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.ToolStrip toolStripLeft;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox comboFilter;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripComboBox comboBy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton buttonSelectAll;
        private System.Windows.Forms.ToolStripButton buttonDeselectAll;
        private System.Windows.Forms.ToolStripButton buttonCreatePatch;
        private System.Windows.Forms.ToolStripButton buttonExit;
        private System.Windows.Forms.ListView listChants;
        private System.Windows.Forms.ColumnHeader headerName;
        private System.Windows.Forms.ColumnHeader headerType;
        private System.Windows.Forms.ColumnHeader headerId;
        private System.Windows.Forms.ColumnHeader headerEvent;
        private ChantsPatchDataSet chantsPatchDataSet;

        /// <summary>
        /// smf must not be null, since Chants is read from it at once. The patch builder casts each
        /// row's Tag back to ChantHeader, so the items that ConvertToListViewItem builds here are
        /// expected to carry their header in Tag.
        /// </summary>
        public CreateChantPatchForm( SoundMasterForm smf)
        {
            InitializeComponent();

            m_SoundMasterForm = smf;
            m_ChantHeaders = smf.Chants;

            // Suspends redrawing so the list is painted once, not once per added chant.
            this.listChants.BeginUpdate();
            listChants.Items.Clear();
            foreach ( ChantHeader chantHeader in m_ChantHeaders )
            {
                ListViewItem lvChant = chantHeader.ConvertToListViewItem();
                this.listChants.Items.Add( lvChant );
            }
            this.listChants.EndUpdate();
        }

        /// <summary>
        /// Fills comboBy with the chosen list and selects its first entry, then calls Filter.
        /// "Event" matches no branch, so m_FilterType and comboBy keep their earlier state while
        /// the flag is still set.
        /// </summary>
        private void comboFilter_SelectedIndexChanged( object sender, EventArgs e )
        {
            // SelectedIndex is -1 when nothing is selected; there is nothing to filter then.
            if ( this.comboFilter.SelectedIndex < 0 )
            {
                return;
            }

            m_NeedFilter = true;

            // These literals must match the item strings added to comboFilter in
            // InitializeComponent, or no branch matches.
            if ( this.comboFilter.SelectedItem.ToString() == "All" )
            {
                m_FilterType = null;
                this.comboBy.Enabled = false;
                this.comboBy.Items.Clear();
                this.comboBy.Text = String.Empty;
            }
            else if ( this.comboFilter.SelectedItem.ToString() == "Region" )
            {
                // The filter type comes from the first element, so this list must not be empty
                // here; the same holds for Teams and Players.
                m_FilterType = FifaEnvironment.Countries[0].GetType();
                this.comboBy.Enabled = true;
                this.comboBy.Items.Clear();
                this.comboBy.Items.AddRange(FifaEnvironment.Countries.ToArray());
                // comboBy has Sorted set to true, so index 0 is the first item in sorted order,
                // not necessarily Countries[0].
                this.comboBy.SelectedIndex = 0;
            }
            else if ( this.comboFilter.SelectedItem.ToString() == "Team" )
            {
                m_FilterType = FifaEnvironment.Teams[0].GetType();
                this.comboBy.Enabled = true;
                this.comboBy.Items.Clear();
                this.comboBy.Items.AddRange(FifaEnvironment.Teams.ToArray());
                this.comboBy.SelectedIndex = 0;
            }
            else if ( this.comboFilter.SelectedItem.ToString() == "Player" )
            {
                m_FilterType = FifaEnvironment.Players[0].GetType();
                this.comboBy.Enabled = true;
                this.comboBy.Items.Clear();
                this.comboBy.Items.AddRange(FifaEnvironment.Players.ToArray());
                this.comboBy.SelectedIndex = 0;
            }

            this.Filter();
        }

        /// <summary>
        /// Consumes the m_NeedFilter flag that comboFilter_SelectedIndexChanged sets just before
        /// calling it.
        /// </summary>
        private void Filter()
        {
            if ( m_NeedFilter == false )
            {
                return;
            }

            m_NeedFilter = false;
        }

        /// <summary>
        /// A ListView starts with SortOrder.None, so the first header click falls into the else
        /// branch and sorts ascending; the second click sorts descending, and so on.
        /// </summary>
        private void listChants_ColumnClick( object sender, ColumnClickEventArgs e )
        {
            // The direction flips on every header click, even when a different column is clicked,
            // so a new column may start out descending.
            if ( this.listChants.Sorting == System.Windows.Forms.SortOrder.Ascending )
            {
                this.listChants.Sorting = System.Windows.Forms.SortOrder.Descending;
            }
            else
            {
                this.listChants.Sorting = System.Windows.Forms.SortOrder.Ascending;
            }

            // Column 2 is the "Used by" column, the only one sorted with the comparer's third
            // argument set to true.
            if ( e.Column != 2 )
            {
                this.listChants.ListViewItemSorter = new ListViewItemComparer( e.Column, this.listChants.Sorting, false );
            }
            else
            {
                this.listChants.ListViewItemSorter = new ListViewItemComparer( e.Column, this.listChants.Sorting, true );
            }

            this.listChants.Sort();
        }

        /// <summary>
        /// Checked state is all the patch builder reads, so after this every chant goes into the
        /// next patch.
        /// </summary>
        private void buttonSelectAll_Click( object sender, EventArgs e )
        {
            foreach ( ListViewItem lvItem in this.listChants.Items )
            {
                lvItem.Checked = true;
            }
        }

        private void buttonDeselectAll_Click( object sender, EventArgs e )
        {
            foreach ( ListViewItem lvItem in this.listChants.Items )
            {
                lvItem.Checked = false;
            }
        }

        private void buttonExit_Click( object sender, EventArgs e )
        {
            Close();
        }

        /// <summary>
        /// Builds a zip with a chants.xml listing every checked chant, plus one .asf sound per
        /// distinct chant name.
        /// </summary>
        private void buttonCreatePatch_Click( object sender, EventArgs e )
        {
            /// <b> let the user select the patch path </b>
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Sound Patches (*.smp)|*.smp";
            saveFileDialog.Title = "Specify the patch file name";
            saveFileDialog.InitialDirectory = FifaEnvironment.ExportFolder;
			DialogResult result = saveFileDialog.ShowDialog();

            String patchFilePath;
            // On Cancel the method returns before any file is created or any dataset row is
            // touched.
            if ( result == DialogResult.OK )
            {
                patchFilePath = saveFileDialog.FileName;
            }
            else
            {
                return;
            }

            // Repaints the form after the dialog closes, before the work below blocks the UI
            // thread.
            this.Refresh();

            DataTable dt = this.chantsPatchDataSet.Tables[ 0 ];
            // Rows from an earlier patch built in this form would otherwise end up in this one.
            dt.Clear();
            // Distinct chant names, used to pick sound files. If chant "A" is checked on two rows,
            // the table gets two rows but this list holds "A" once, so only one A.asf is written.
            ArrayList associatedChants = new ArrayList();

            for ( Int32 i = 0; i < this.listChants.Items.Count; i++ )
            {
                if ( this.listChants.Items[ i ].Checked )
                {
                    // ItemArray is assigned by position, so this order (name, type, id, event)
                    // must match the column order of the table.
                    Object[] itemArray = new Object[ 4 ];
                    DataRow row = dt.NewRow();
                    // Every item's Tag must hold a ChantHeader; anything else throws
                    // InvalidCastException here.
                    ChantHeader chantHeader = (ChantHeader)this.listChants.Items[ i ].Tag;
                    itemArray[ 0 ] = chantHeader.Name;
                    itemArray[ 1 ] = chantHeader.ChantType;
                    itemArray[ 2 ] = chantHeader.Id;
                    itemArray[ 3 ] = chantHeader.Event;
                    row.ItemArray = itemArray;
                    // Same table as dt; the row was made by dt.NewRow, so it fits this table's
                    // schema.
                    this.chantsPatchDataSet.Tables[ 0 ].Rows.Add( row );

                    /// <b> the same chant may be used by several teams, its sound is added only once </b> 
                    if (associatedChants.Contains(chantHeader.Name) == false)
                    {
                        associatedChants.Add(chantHeader.Name);
                    }
                }
            }

            // File.Create overwrites any existing file at this path.
            ZipOutputStream smp = new ZipOutputStream(File.Create(patchFilePath));
            // 9 is SharpZipLib's highest compression level (range 0 to 9).
            smp.SetLevel(9);

            /// <b> add the chants.xml to the patch archive </b>
            MemoryStream ms = new MemoryStream();
            // WriteXml writes every table of the dataset, but this form fills only the first.
            this.chantsPatchDataSet.WriteXml(ms);
            // WriteXml leaves the position at the end; rewinding lets the copy start from the
            // first byte.
            ms.Seek(0, SeekOrigin.Begin);
            // chants.xml is always the first entry, written before any sound file.
            m_SoundMasterForm.AddStreamToZip(smp, ms, "chants.xml");
            ms.Close();

            /// <b> add the sounds to the patch archive </b>
            for ( Int32 i = 0; i < associatedChants.Count; i++ )
            {
                // The entry name matches the file's name on disk, one entry per distinct chant
                // name. File.OpenRead throws if that chant has no .asf file in AudioFolder.
                String fileName = associatedChants[ i ] + ".asf";
                // For a name such as X this gives entry "X.asf", read from AudioFolder followed by
                // a backslash and X.asf.
                String path = m_SoundMasterForm.AudioFolder + "\\" + associatedChants[ i ] + ".asf";
                FileStream fs = File.OpenRead(path);
                m_SoundMasterForm.AddStreamToZip(smp, fs, fileName);

                // Each sound stream is closed before the next one is opened, so only one audio
                // file is open at a time.
                fs.Close();
            }

            // Finish writes the zip central directory; without it the archive cannot be opened.
            smp.Finish();
            // Closing the zip stream also closes the FileStream from File.Create, which the zip
            // stream owns by default.
            smp.Close();
        }

        /// <summary>
        /// Only the components container is disposed here; the controls in Controls are disposed by
        /// the base Form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer-built layout. The columns are Name, Type, Used by and Event in that order, so
        /// index 2 in listChants_ColumnClick is "Used by". The filter label, both filter combos and
        /// the separator are created with Visible false, so the toolbar shows only the four
        /// buttons. The dataset's BeginInit and EndInit bracket its setup so that it is initialised
        /// once, after all its properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CreateChantPatchForm ) );
            this.panelLeft = new System.Windows.Forms.Panel();
            this.listChants = new System.Windows.Forms.ListView();
            this.headerName = new System.Windows.Forms.ColumnHeader();
            this.headerType = new System.Windows.Forms.ColumnHeader();
            this.headerId = new System.Windows.Forms.ColumnHeader();
            this.headerEvent = new System.Windows.Forms.ColumnHeader();
            this.toolStripLeft = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.comboFilter = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.comboBy = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.buttonDeselectAll = new System.Windows.Forms.ToolStripButton();
            this.buttonCreatePatch = new System.Windows.Forms.ToolStripButton();
            this.buttonExit = new System.Windows.Forms.ToolStripButton();
            this.chantsPatchDataSet = new ChantsPatchDataSet();
            this.panelLeft.SuspendLayout();
            this.toolStripLeft.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.chantsPatchDataSet ) ).BeginInit();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeft.Controls.Add( this.listChants );
            this.panelLeft.Controls.Add( this.toolStripLeft );
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Location = new System.Drawing.Point( 0, 0 );
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size( 696, 432 );
            this.panelLeft.TabIndex = 1;
            // 
            // listChants
            // 
            this.listChants.CheckBoxes = true;
            this.listChants.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
                this.headerName,
                this.headerType,
                this.headerId,
                this.headerEvent} );
            this.listChants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listChants.FullRowSelect = true;
            this.listChants.GridLines = true;
            this.listChants.HideSelection = false;
            this.listChants.Location = new System.Drawing.Point( 0, 25 );
            this.listChants.MultiSelect = false;
            this.listChants.Name = "listChants";
            this.listChants.Size = new System.Drawing.Size( 694, 405 );
            this.listChants.TabIndex = 3;
            this.listChants.UseCompatibleStateImageBehavior = false;
            this.listChants.View = System.Windows.Forms.View.Details;
            this.listChants.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.listChants_ColumnClick );
            // 
            // headerName
            // 
            this.headerName.Text = "Name";
            this.headerName.Width = 131;
            // 
            // headerType
            // 
            this.headerType.Text = "Type";
            this.headerType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headerType.Width = 71;
            // 
            // headerId
            // 
            this.headerId.Text = "Used by";
            this.headerId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headerId.Width = 92;
            // 
            // headerEvent
            // 
            this.headerEvent.Text = "Event";
            this.headerEvent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headerEvent.Width = 133;
            // 
            // toolStripLeft
            // 
            this.toolStripLeft.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLeft.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
                this.toolStripLabel2,
                this.comboFilter,
                this.toolStripLabel3,
                this.comboBy,
                this.toolStripSeparator1,
                this.buttonSelectAll,
                this.buttonDeselectAll,
                this.buttonCreatePatch,
                this.buttonExit} );
            this.toolStripLeft.Location = new System.Drawing.Point( 0, 0 );
            this.toolStripLeft.Name = "toolStripLeft";
            this.toolStripLeft.Size = new System.Drawing.Size( 694, 25 );
            this.toolStripLeft.TabIndex = 0;
            this.toolStripLeft.Text = "toolStripLeft";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size( 46, 22 );
            this.toolStripLabel2.Text = "Filter by";
            this.toolStripLabel2.Visible = false;
            // 
            // comboFilter
            // 
            this.comboFilter.Items.AddRange( new object[] {
                "All",
                "Region",
                "Team",
                "Player",
                "Event"} );
            this.comboFilter.Name = "comboFilter";
            this.comboFilter.Size = new System.Drawing.Size( 121, 25 );
            this.comboFilter.Text = "All";
            this.comboFilter.Visible = false;
            this.comboFilter.SelectedIndexChanged += new System.EventHandler( this.comboFilter_SelectedIndexChanged );
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size( 15, 22 );
            this.toolStripLabel3.Text = "=";
            this.toolStripLabel3.Visible = false;
            // 
            // comboBy
            // 
            this.comboBy.Enabled = false;
            this.comboBy.Name = "comboBy";
            this.comboBy.Size = new System.Drawing.Size( 121, 25 );
            this.comboBy.Sorted = true;
            this.comboBy.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );
            this.toolStripSeparator1.Visible = false;
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonSelectAll.Image = ( (System.Drawing.Image)( resources.GetObject( "buttonSelectAll.Image" ) ) );
            this.buttonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size( 23, 22 );
            this.buttonSelectAll.Text = "Select All";
            this.buttonSelectAll.Click += new System.EventHandler( this.buttonSelectAll_Click );
            // 
            // buttonDeselectAll
            // 
            this.buttonDeselectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonDeselectAll.Image = ( (System.Drawing.Image)( resources.GetObject( "buttonDeselectAll.Image" ) ) );
            this.buttonDeselectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDeselectAll.Name = "buttonDeselectAll";
            this.buttonDeselectAll.Size = new System.Drawing.Size( 23, 22 );
            this.buttonDeselectAll.Text = "Deselect All";
            this.buttonDeselectAll.Click += new System.EventHandler( this.buttonDeselectAll_Click );
            // 
            // buttonCreatePatch
            // 
            this.buttonCreatePatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonCreatePatch.Image = ( (System.Drawing.Image)( resources.GetObject( "buttonCreatePatch.Image" ) ) );
            this.buttonCreatePatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonCreatePatch.Margin = new System.Windows.Forms.Padding( 10, 1, 0, 2 );
            this.buttonCreatePatch.Name = "buttonCreatePatch";
            this.buttonCreatePatch.Size = new System.Drawing.Size( 23, 22 );
            this.buttonCreatePatch.Text = "Create Patch";
            this.buttonCreatePatch.Click += new System.EventHandler( this.buttonCreatePatch_Click );
            // 
            // buttonExit
            // 
            this.buttonExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonExit.Image = ( (System.Drawing.Image)( resources.GetObject( "buttonExit.Image" ) ) );
            this.buttonExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size( 23, 22 );
            this.buttonExit.Text = "Exit";
            this.buttonExit.Click += new System.EventHandler( this.buttonExit_Click );
            // 
            // chantsPatchDataSet
            // 
            this.chantsPatchDataSet.DataSetName = "ChantsPatchDataSet";
            this.chantsPatchDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // CreateChantPatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 696, 432 );
            this.Controls.Add( this.panelLeft );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "CreateChantPatchForm";
            this.Text = "Chants Patch Creator";
            this.panelLeft.ResumeLayout( false );
            this.panelLeft.PerformLayout();
            this.toolStripLeft.ResumeLayout( false );
            this.toolStripLeft.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.chantsPatchDataSet ) ).EndInit();
            this.ResumeLayout( false );
        }
    }
}

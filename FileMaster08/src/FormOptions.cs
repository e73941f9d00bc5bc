/*
 * Shows an options dialog that loads its flags and folders from the main form and its
 * extension/editor pairs from an XML dataset. The pairs are held in two parallel arrays, whose
 * filled slots match the combo box items and the table rows by position. Choosing an item in the
 * combo box sets a shared current index. The program text box, Browse, Add and Del all read or
 * write the arrays at that index. Add and Del also add or remove one table row, so the table's row
 * count matches the number of filled slots.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace FileMaster08 {
	/// <summary>
	/// Options dialog. The check boxes and folders are copied back to the main form only on OK, and
	/// the extension/editor pairs are saved to Editors.xml in the launch folder.
	/// </summary>
	public class FormOptions : System.Windows.Forms.Form {
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.CheckBox checkAutoCompress;
		private System.Windows.Forms.CheckBox checkAutoHash;
		private System.Windows.Forms.TextBox textImportFolder;
		private System.Windows.Forms.Label labelImportFolder;
		private System.Windows.Forms.Button buttonImportFolder;
		private System.Windows.Forms.Button buttonExportFolder;
		private System.Windows.Forms.Label labelExportFolder;
		private System.Windows.Forms.TextBox textExportFolder;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FolderBrowserDialog folderBrowser;
		private System.Windows.Forms.ComboBox comboExtension;
		private System.Windows.Forms.TextBox textProgram;
		private System.Windows.Forms.Button buttonProgram;
		private System.Windows.Forms.Label labelExt;
		private System.Windows.Forms.Label labelProgram;
		private FileMasterForm m_MasterForm;
		private System.Windows.Forms.Button buttonAddExt;
		private System.Windows.Forms.Button buttonDelExt;
		private DataSet m_ds;
		/// <summary>
		/// Slot j holds the extension of combo item j and table row j; m_Editors holds that
		/// extension's editor path in the same slot.
		/// </summary>
		private String[] m_Extensions;
		private String[] m_Editors;
		/// <summary>
		/// Index of the entry whose editor textProgram shows, set by combo selection, Add and Del.
		/// </summary>
		private int m_CurrentIndex;
		private System.Windows.Forms.OpenFileDialog openFile;
		private System.Windows.Forms.GroupBox groupEditors;
		private System.Windows.Forms.CheckBox checkSavePath;
		/// <summary>
		/// Number of filled slots in both arrays, kept equal to the table's row count.
		/// </summary>
		private int m_NExtensions;

		/// <summary>
		/// Only the controls are filled from the main form here; the main form's values change only
		/// in buttonOK_Click.
		/// </summary>
		public FormOptions(FileMasterForm masterForm) {
			InitializeComponent();

			m_MasterForm = masterForm;
			checkAutoCompress.Checked =  masterForm.AutoCompressOption;
			checkAutoHash.Checked = masterForm.AutoHashOption;
			checkSavePath.Checked = masterForm.SavePathOption;
			textExportFolder.Text = masterForm.ExportFolder;
			textImportFolder.Text = masterForm.ImportFolder;

			m_ds = new DataSet();
			String launchDir = m_MasterForm.LaunchDir;
			// The schema is read before the data so that the Edit table gets its columns from
			// Editors.xsd.
			m_ds.ReadXmlSchema(launchDir + "\\Editors.xsd");
			m_ds.ReadXml(launchDir + "\\Editors.xml");
			int n = m_ds.Tables["Edit"].Rows.Count;
			m_NExtensions = n;
			// There is room for 20 new extensions per opening of the dialog. For example, 5 saved
			// rows give arrays of 25, and Add stops once the count reaches 25.
			m_Extensions = new String[n+20];
			m_Editors = new String[n+20];
			int j; 
			for(j = 0; j < n; j++) {
				// Column 0 is the extension and column 1 the editor, the same order buttonOK_Click
				// writes back.
				Object[] fields = m_ds.Tables[0].Rows[j].ItemArray;
				if(fields[0] != DBNull.Value) {
					m_Extensions[j] = fields[0].ToString();
					m_Editors[j] = fields[1].ToString();
					comboExtension.Items.Add(m_Extensions[j]);
				}
			}
			// Selecting the first entry raises SelectedIndexChanged, which fills textProgram with
			// its editor.
			comboExtension.SelectedItem = m_Extensions[0];
			
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOptions));
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.buttonAddExt = new System.Windows.Forms.Button();
			this.checkSavePath = new System.Windows.Forms.CheckBox();
			this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
			this.checkAutoCompress = new System.Windows.Forms.CheckBox();
			this.checkAutoHash = new System.Windows.Forms.CheckBox();
			this.textImportFolder = new System.Windows.Forms.TextBox();
			this.labelImportFolder = new System.Windows.Forms.Label();
			this.buttonImportFolder = new System.Windows.Forms.Button();
			this.buttonExportFolder = new System.Windows.Forms.Button();
			this.labelExportFolder = new System.Windows.Forms.Label();
			this.textExportFolder = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.comboExtension = new System.Windows.Forms.ComboBox();
			this.textProgram = new System.Windows.Forms.TextBox();
			this.buttonProgram = new System.Windows.Forms.Button();
			this.labelExt = new System.Windows.Forms.Label();
			this.labelProgram = new System.Windows.Forms.Label();
			this.groupEditors = new System.Windows.Forms.GroupBox();
			this.buttonDelExt = new System.Windows.Forms.Button();
			this.openFile = new System.Windows.Forms.OpenFileDialog();
			this.groupEditors.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonAddExt
			// 
			this.buttonAddExt.Location = new System.Drawing.Point(72, 16);
			this.buttonAddExt.Name = "buttonAddExt";
			this.buttonAddExt.Size = new System.Drawing.Size(32, 23);
			this.buttonAddExt.TabIndex = 15;
			this.buttonAddExt.Text = "Add";
			this.toolTip.SetToolTip(this.buttonAddExt, "Type the extension then press Add");
			this.buttonAddExt.Click += new System.EventHandler(this.buttonAddExt_Click);
			// 
			// checkSavePath
			// 
			this.checkSavePath.Location = new System.Drawing.Point(16, 56);
			this.checkSavePath.Name = "checkSavePath";
			this.checkSavePath.Size = new System.Drawing.Size(216, 24);
			this.checkSavePath.TabIndex = 16;
			this.checkSavePath.Text = "Preserve path when importing";
			this.toolTip.SetToolTip(this.checkSavePath, "Import the file using the path relative to the Default Import Folder");
			// 
			// checkAutoCompress
			// 
			this.checkAutoCompress.Location = new System.Drawing.Point(16, 8);
			this.checkAutoCompress.Name = "checkAutoCompress";
			this.checkAutoCompress.Size = new System.Drawing.Size(216, 24);
			this.checkAutoCompress.TabIndex = 0;
			this.checkAutoCompress.Text = "Compress when importing new files";
			// 
			// checkAutoHash
			// 
			this.checkAutoHash.Location = new System.Drawing.Point(16, 32);
			this.checkAutoHash.Name = "checkAutoHash";
			this.checkAutoHash.Size = new System.Drawing.Size(216, 24);
			this.checkAutoHash.TabIndex = 1;
			this.checkAutoHash.Text = "Hash graphic files when importing";
			// 
			// textImportFolder
			// 
			this.textImportFolder.Location = new System.Drawing.Point(16, 104);
			this.textImportFolder.Name = "textImportFolder";
			this.textImportFolder.Size = new System.Drawing.Size(416, 20);
			this.textImportFolder.TabIndex = 2;
			// 
			// labelImportFolder
			// 
			this.labelImportFolder.Location = new System.Drawing.Point(16, 88);
			this.labelImportFolder.Name = "labelImportFolder";
			this.labelImportFolder.Size = new System.Drawing.Size(136, 16);
			this.labelImportFolder.TabIndex = 3;
			this.labelImportFolder.Text = "Default Import Folder";
			// 
			// buttonImportFolder
			// 
			this.buttonImportFolder.Location = new System.Drawing.Point(440, 104);
			this.buttonImportFolder.Name = "buttonImportFolder";
			this.buttonImportFolder.Size = new System.Drawing.Size(75, 23);
			this.buttonImportFolder.TabIndex = 4;
			this.buttonImportFolder.Text = "Browse";
			this.buttonImportFolder.Click += new System.EventHandler(this.buttonImportFolder_Click);
			// 
			// buttonExportFolder
			// 
			this.buttonExportFolder.Location = new System.Drawing.Point(440, 152);
			this.buttonExportFolder.Name = "buttonExportFolder";
			this.buttonExportFolder.Size = new System.Drawing.Size(75, 23);
			this.buttonExportFolder.TabIndex = 7;
			this.buttonExportFolder.Text = "Browse";
			this.buttonExportFolder.Click += new System.EventHandler(this.buttonExportFolder_Click);
			// 
			// labelExportFolder
			// 
			this.labelExportFolder.Location = new System.Drawing.Point(16, 136);
			this.labelExportFolder.Name = "labelExportFolder";
			this.labelExportFolder.Size = new System.Drawing.Size(136, 16);
			this.labelExportFolder.TabIndex = 6;
			this.labelExportFolder.Text = "Default Export Folder";
			// 
			// textExportFolder
			// 
			this.textExportFolder.Location = new System.Drawing.Point(16, 152);
			this.textExportFolder.Name = "textExportFolder";
			this.textExportFolder.Size = new System.Drawing.Size(416, 20);
			this.textExportFolder.TabIndex = 5;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(152, 280);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(288, 280);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			// 
			// comboExtension
			// 
			this.comboExtension.Location = new System.Drawing.Point(16, 48);
			this.comboExtension.Name = "comboExtension";
			this.comboExtension.Size = new System.Drawing.Size(128, 21);
			this.comboExtension.TabIndex = 10;
			this.comboExtension.SelectedIndexChanged += new System.EventHandler(this.comboExtension_SelectedIndexChanged);
			// 
			// textProgram
			// 
			this.textProgram.Location = new System.Drawing.Point(152, 48);
			this.textProgram.Name = "textProgram";
			this.textProgram.Size = new System.Drawing.Size(336, 20);
			this.textProgram.TabIndex = 11;
			this.textProgram.TextChanged += new System.EventHandler(this.textProgram_TextChanged);
			// 
			// buttonProgram
			// 
			this.buttonProgram.Location = new System.Drawing.Point(352, 16);
			this.buttonProgram.Name = "buttonProgram";
			this.buttonProgram.Size = new System.Drawing.Size(75, 23);
			this.buttonProgram.TabIndex = 12;
			this.buttonProgram.Text = "Browse";
			this.buttonProgram.Click += new System.EventHandler(this.buttonProgram_Click);
			// 
			// labelExt
			// 
			this.labelExt.Location = new System.Drawing.Point(8, 24);
			this.labelExt.Name = "labelExt";
			this.labelExt.Size = new System.Drawing.Size(56, 16);
			this.labelExt.TabIndex = 13;
			this.labelExt.Text = "Extension";
			this.labelExt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelProgram
			// 
			this.labelProgram.Location = new System.Drawing.Point(248, 24);
			this.labelProgram.Name = "labelProgram";
			this.labelProgram.Size = new System.Drawing.Size(96, 16);
			this.labelProgram.TabIndex = 14;
			this.labelProgram.Text = "Associated Editor";
			this.labelProgram.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupEditors
			// 
			this.groupEditors.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.buttonDelExt,
																					   this.buttonAddExt,
																					   this.comboExtension,
																					   this.labelExt,
																					   this.textProgram,
																					   this.labelProgram,
																					   this.buttonProgram});
			this.groupEditors.Location = new System.Drawing.Point(16, 184);
			this.groupEditors.Name = "groupEditors";
			this.groupEditors.Size = new System.Drawing.Size(496, 80);
			this.groupEditors.TabIndex = 15;
			this.groupEditors.TabStop = false;
			this.groupEditors.Text = "Editors";
			// 
			// buttonDelExt
			// 
			this.buttonDelExt.Location = new System.Drawing.Point(112, 16);
			this.buttonDelExt.Name = "buttonDelExt";
			this.buttonDelExt.Size = new System.Drawing.Size(32, 23);
			this.buttonDelExt.TabIndex = 16;
			this.buttonDelExt.Text = "Del";
			this.buttonDelExt.Click += new System.EventHandler(this.buttonDelExt_Click);
			// 
			// FormOptions
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(520, 318);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.checkSavePath,
																		  this.groupEditors,
																		  this.buttonCancel,
																		  this.buttonOK,
																		  this.buttonExportFolder,
																		  this.labelExportFolder,
																		  this.textExportFolder,
																		  this.buttonImportFolder,
																		  this.labelImportFolder,
																		  this.textImportFolder,
																		  this.checkAutoHash,
																		  this.checkAutoCompress});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormOptions";
			this.Text = "File Master 08 - Options";
			this.groupEditors.ResumeLayout(false);
			this.groupEditors.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// buttonOK has DialogResult.OK, so the dialog closes after this runs. Cancel skips it,
		/// leaving the main form and Editors.xml as they were.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e) {
			m_MasterForm.AutoCompressOption = checkAutoCompress.Checked;
			m_MasterForm.AutoHashOption = checkAutoHash.Checked;
			m_MasterForm.SavePathOption = checkSavePath.Checked;
			m_MasterForm.ExportFolder = textExportFolder.Text;
			m_MasterForm.ImportFolder = textImportFolder.Text;

			String[] cols = new String[2];
			int j;
			// Table rows are rewritten by position from the arrays, so row j must always match
			// slot j.
			for(j = 0; j < m_NExtensions; j++) {
				cols[0] = m_Extensions[j];
				cols[1] = m_Editors[j];
				m_ds.Tables[0].Rows[j].ItemArray = cols;
			}
			// WriteXml with a path writes data without the schema, which the constructor reads
			// from Editors.xsd instead.
			m_ds.WriteXml(m_MasterForm.LaunchDir + "\\Editors.xml");
		}

		/// <summary>
		/// The browser opens at the current text, and the text changes only if the user presses OK.
		/// </summary>
		private void buttonImportFolder_Click(object sender, System.EventArgs e) {
			folderBrowser.SelectedPath = textImportFolder.Text;
			folderBrowser.ShowNewFolderButton = true;
			folderBrowser.Description = "Select the default import folder";
				
			DialogResult result = folderBrowser.ShowDialog(this);
			if(result == DialogResult.OK)
				textImportFolder.Text = folderBrowser.SelectedPath;

			folderBrowser.Dispose();
		}

		/// <summary>
		/// Works like the import Browse handler but for the export folder.
		/// </summary>
		private void buttonExportFolder_Click(object sender, System.EventArgs e) {
			folderBrowser.SelectedPath = textExportFolder.Text;
			folderBrowser.ShowNewFolderButton = true;
			folderBrowser.Description = "Select the default export folder";
				
			DialogResult result = folderBrowser.ShowDialog(this);
			if(result == DialogResult.OK)
				textExportFolder.Text = folderBrowser.SelectedPath;

			folderBrowser.Dispose();
		}

		private void comboExtension_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Del removing the selected item leaves no selection; Del then selects the next entry.
			if(comboExtension.SelectedIndex < 0)
				return;
			m_CurrentIndex = comboExtension.SelectedIndex;
			// This raises TextChanged, which writes the same text back to the current slot.
			textProgram.Text = m_Editors[m_CurrentIndex];
		}

		/// <summary>
		/// Runs on every keystroke and on each assignment to Text, so the current slot always holds
		/// the text shown.
		/// </summary>
		private void textProgram_TextChanged(object sender, System.EventArgs e) {
			m_Editors[m_CurrentIndex] = textProgram.Text;
		}

		/// <summary>
		/// Does nothing when the arrays are full; for example, with arrays of 25 and 25 entries a
		/// further Add is ignored.
		/// </summary>
		private void buttonAddExt_Click(object sender, System.EventArgs e) {
			// The typed text must start with "." and differ from the selected extension.
			if(m_NExtensions < m_Extensions.Length && 
				comboExtension.Text.StartsWith(".") &&
				comboExtension.Text != m_Extensions[m_CurrentIndex]) {
				// Found a new extension
				m_Extensions[m_NExtensions] = comboExtension.Text;
				m_Editors[m_NExtensions] = "";
				// The new index is set before the text changes, so TextChanged writes the empty
				// editor into the new slot and not the old one.
				m_CurrentIndex = m_NExtensions;
				textProgram.Text = m_Editors[m_NExtensions];
				comboExtension.Items.Add(m_Extensions[m_NExtensions]);
				m_NExtensions++;
				// Setting SelectedIndex raises SelectedIndexChanged, which reads the new slot's
				// empty editor back into textProgram.
				comboExtension.SelectedIndex = m_CurrentIndex;
				String[] row = new String[2];
				row[0] = m_Extensions[m_CurrentIndex];
				row[1] = m_Editors[m_CurrentIndex];
				// Rows.Add with a string array fills the columns in order, so the new row lands at
				// position m_NExtensions - 1 beside its slot.
				m_ds.Tables[0].Rows.Add(row);
			}
		}

		/// <summary>
		/// The combo item is removed by its text, and the array entries after the current slot are
		/// shifted down to close the gap.
		/// </summary>
		private void buttonDelExt_Click(object sender, System.EventArgs e) {
			comboExtension.Items.Remove(m_Extensions[m_CurrentIndex]);
			int j;
			// Later entries shift down one slot. For example, deleting index 1 of 4 moves slots 2
			// and 3 to 1 and 2.
			for(j = m_CurrentIndex; j < m_NExtensions-1; j++) {
				m_Extensions[j] = m_Extensions[j+1];
				m_Editors[j] = m_Editors[j+1];
			}
			m_NExtensions--;
			// When the last entry is deleted, the selection moves back one so it stays in range.
			if(m_CurrentIndex == m_NExtensions && m_CurrentIndex > 0)
				m_CurrentIndex--;
			if(m_NExtensions > 0)
				comboExtension.SelectedIndex = m_CurrentIndex;
			// The table's last row is dropped, because OK rewrites the remaining rows by position.
			m_ds.Tables[0].Rows.RemoveAt(m_NExtensions);
		}

		/// <summary>
		/// Opens the file dialog in the Program Files folder and accepts only .exe files.
		/// </summary>
		private void buttonProgram_Click(object sender, System.EventArgs e) {
			openFile.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
			openFile.Filter = "executables |*.exe";
			openFile.FilterIndex = 1;
			openFile.RestoreDirectory = true;
			openFile.Title = "Select Editor";

			DialogResult result = openFile.ShowDialog(this);
			if(result == DialogResult.OK) {
				textProgram.Text = openFile.FileName;
				// Setting textProgram.Text has already raised TextChanged and stored this path, so
				// this assignment stores the same value again.
				m_Editors[m_CurrentIndex] = textProgram.Text;
			}

			openFile.Dispose();
		}

	}

}

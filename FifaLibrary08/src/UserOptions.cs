/*
 * Holds the saving options as public fields, loads them from the current user's registry key on
 * construction and lets the user edit them in a dialog built in code. The eight bools move as an
 * array through GetBools and SetBools, index-aligned with the registry value names and the
 * checkbox labels, so Load, Save and ShowOptions loop over all of them together. Only a dialog
 * closed with OK changes the fields and writes them back to the registry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace FifaLibrary08
{
    /// <summary>
    /// Saving options shared by the programs. Stored under HKCU\SOFTWARE\Fifa Master\FifaLibrary08:
    /// one DWORD (0/1) per bool field named as the field without "m_", DWORD ZdataNumber and
    /// string ExportFolder. Missing values keep the defaults, which allow every save.
    /// </summary>
    public class UserOptions
    {
        private const string c_Key = @"SOFTWARE\Fifa Master\FifaLibrary08";

        public bool m_SaveDatabase = true;
        public bool m_SaveGui = true;
        public bool m_SaveGuiInFolder = false;
        public bool m_SaveZdata = true;
        public bool m_SaveZdataInFolder = false;
        public bool m_SpecificZdata = false;
        public bool m_AutoExportFolder = true;
        public bool m_AutoZdata = false;
        public int m_ZdataNumber = 44;
        public string m_ExportFolder = "";

        /// <summary>
        /// Must stay in the same order as GetBools, SetBools and s_BoolTexts; a new option needs an
        /// entry in all four places.
        /// </summary>
        private static readonly string[] s_BoolNames =
        {
            "SaveDatabase", "SaveGui", "SaveGuiInFolder", "SaveZdata",
            "SaveZdataInFolder", "SpecificZdata", "AutoExportFolder", "AutoZdata"
        };

        private static readonly string[] s_BoolTexts =
        {
            "Save the database", "Save the GUI archives", "Save GUI files in the game folder instead of the archives",
            "Save into the zdata archives", "Save zdata files in the data folder instead of the archives",
            "Import into a specific zdata archive", "Export into the temp folder", "Choose the zdata archive automatically"
        };

        public UserOptions()
        {
            Load();
        }

        private bool[] GetBools()
        {
            return new bool[] { m_SaveDatabase, m_SaveGui, m_SaveGuiInFolder, m_SaveZdata,
                m_SaveZdataInFolder, m_SpecificZdata, m_AutoExportFolder, m_AutoZdata };
        }

        private void SetBools(bool[] b)
        {
            m_SaveDatabase = b[0];
            m_SaveGui = b[1];
            m_SaveGuiInFolder = b[2];
            m_SaveZdata = b[3];
            m_SaveZdataInFolder = b[4];
            m_SpecificZdata = b[5];
            m_AutoExportFolder = b[6];
            m_AutoZdata = b[7];
        }

        private void Load()
        {
            // OpenSubKey opens read-only and returns null when the key does not exist yet, and
            // then every field keeps its default.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(c_Key);
            if (key == null)
                return;
            bool[] b = GetBools();
            for (int i = 0; i < b.Length; i++)
                b[i] = Convert.ToInt32(key.GetValue(s_BoolNames[i], b[i] ? 1 : 0)) != 0;
            SetBools(b);
            m_ZdataNumber = Convert.ToInt32(key.GetValue("ZdataNumber", m_ZdataNumber));
            m_ExportFolder = (string)key.GetValue("ExportFolder", m_ExportFolder);
            key.Close();
        }

        private void Save()
        {
            // CreateSubKey opens the key when it exists and creates it otherwise, so the first
            // save also creates the key.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(c_Key);
            bool[] b = GetBools();
            for (int i = 0; i < b.Length; i++)
                key.SetValue(s_BoolNames[i], b[i] ? 1 : 0);
            key.SetValue("ZdataNumber", m_ZdataNumber);
            // A null folder is written as an empty string.
            key.SetValue("ExportFolder", m_ExportFolder == null ? "" : m_ExportFolder);
            key.Close();
        }

        public DialogResult ShowOptions()
        {
            Form form = new Form();
            form.Text = "Options";
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.AutoSize = true;
            form.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.FlowDirection = FlowDirection.TopDown;
            panel.AutoSize = true;
            panel.Padding = new Padding(8);
            form.Controls.Add(panel);

            bool[] b = GetBools();
            CheckBox[] checks = new CheckBox[b.Length];
            for (int i = 0; i < b.Length; i++)
            {
                checks[i] = new CheckBox();
                checks[i].Text = s_BoolTexts[i];
                checks[i].Checked = b[i];
                checks[i].AutoSize = true;
                panel.Controls.Add(checks[i]);
            }

            Label zdataLabel = new Label();
            zdataLabel.Text = "Specific zdata archive number";
            zdataLabel.AutoSize = true;
            NumericUpDown zdata = new NumericUpDown();
            zdata.Minimum = 0;
            zdata.Maximum = 98;
            // NumericUpDown throws when Value is outside Minimum and Maximum, so the stored number
            // is clamped first; 120 shows as 98 and is saved as 98 only if the user confirms.
            zdata.Value = Math.Max(0, Math.Min(98, m_ZdataNumber));

            Label folderLabel = new Label();
            folderLabel.Text = "Export folder";
            folderLabel.AutoSize = true;
            TextBox folder = new TextBox();
            folder.Width = 320;
            folder.Text = m_ExportFolder;
            Button browse = new Button();
            browse.Text = "Browse...";
            // The folder browser starts at the path currently typed and writes back only a
            // confirmed choice.
            browse.Click += delegate(object sender, EventArgs e)
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.SelectedPath = folder.Text;
                if (dialog.ShowDialog(form) == DialogResult.OK)
                    folder.Text = dialog.SelectedPath;
                dialog.Dispose();
            };

            Button ok = new Button();
            ok.Text = "OK";
            // A button with a DialogResult closes the modal form with that result; AcceptButton
            // and CancelButton also bind Enter and Esc to them.
            ok.DialogResult = DialogResult.OK;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            form.AcceptButton = ok;
            form.CancelButton = cancel;

            panel.Controls.AddRange(new Control[] { zdataLabel, zdata, folderLabel, folder, browse, buttons });

            DialogResult result = form.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The controls are read before form.Dispose below, which releases them.
                for (int i = 0; i < b.Length; i++)
                    b[i] = checks[i].Checked;
                SetBools(b);
                m_ZdataNumber = (int)zdata.Value;
                m_ExportFolder = folder.Text;
                Save();
            }
            // On Cancel the fields and the registry stay as they were.
            form.Dispose();
            return result;
        }
    }
}

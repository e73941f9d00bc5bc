/*
 * Maps numeric message ids to button sets, icons and base texts and shows them in a MessageBox
 * under a fixed caption. The static constructor reads a flat table of id, buttons and text triples
 * into a Hashtable once per process. Every ShowMessage overload passes on to the four-argument
 * one, which looks the id up, falls back for unknown ids, joins the caller's text and shows the
 * box. A static switch set through EnableMessages silences messages for every instance at once.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace FifaLibrary08
{
    /// <summary>
    /// Shows the numbered messages of the library and the programs in a MessageBox.
    /// Confirmations use Yes/No (save prompts Yes/No/Cancel); errors and warnings use OK, as do
    /// free texts (ids without a base text), shown as information.
    /// A text passed by the caller follows the base text of the id: on the same line when
    /// sameLine is true, else on a new line (alone when the id has no base text).
    /// Messages can be switched off for the whole process: ShowMessage then shows nothing and
    /// returns OK.
    /// </summary>
    public class UserMessage
    {
        /// <summary>
        /// One table entry: the buttons, the icon chosen from them and the base text shown first.
        /// </summary>
        private class Entry
        {
            public MessageBoxButtons m_Buttons;
            public MessageBoxIcon m_Icon;
            public string m_Text;
        }

        private const string c_Caption = "Fifa Master 08";
        /// <summary>
        /// Static, so a call to EnableMessages on any instance affects all of them.
        /// </summary>
        private static bool s_Enabled = true;
        /// <summary>
        /// Keyed by the boxed int id, filled once by the static constructor.
        /// </summary>
        private static Hashtable s_Messages;

        static UserMessage()
        {
            const MessageBoxButtons ok = MessageBoxButtons.OK, yn = MessageBoxButtons.YesNo, ync = MessageBoxButtons.YesNoCancel;
            // Must hold whole triples in the order id, buttons, text; the loop steps by 3, so a
            // trailing partial triple would index past the end.
            object[] table =
            {
                1, ync, "Do you want to save the changes?",
                10, yn, "Do you want to remove this file?",
                11, yn, "Do you want to delete the selected items?",
                12, yn, "The selected file will replace the current one. Do you want to continue?",
                13, yn, "The attributes of the player will be replaced by random values. Do you want to continue?",
                15, yn, "Do you want to create the players of the new team?",
                23, yn, "Do you want to remove the selected chant references?",
                24, yn, "Do you want to remove this commentary target?",
                26, yn, "",
                1012, ok, "The team belongs to more than one league. Team id:",
                1015, ok, "This id is already in use.",
                1016, ok, "Cannot read the file ",
                1017, ok, "Kit textures are imported only from FIFA 08 patches; the kit textures of this patch are skipped.",
                1018, ok, "Select one sound first.",
                1019, ok, "A sound is already being edited.",
                1020, ok, "No chant reference is selected.",
                1021, ok, "This target cannot be removed or cloned.",
                1022, ok, "No song is selected.",
                5000, ok, "The GUI archives (assets.big, assetCmn.big, gui.big) were not found. Menu graphics cannot be edited.",
                5015, ok, "The image does not have the required size.",
                5016, ok, "Unknown team in the team-player links. Team id:",
                5017, ok, "Unknown player in the team-player links. Player id:",
                5025, ok, "The template file was not found in the Templates folder.",
                5026, ok, "The template archive was not found in the Templates folder.",
                5027, ok, "Cannot create the file from the template.",
                5030, ok, "The archive does not contain the picture.",
                5032, ok, "The file is not a valid FSH file.",
                5034, ok, "Unknown image format. Use .bmp or .png.",
                5035, ok, "Saving into the zdata archives is disabled in the options.",
                5036, ok, "Saving the GUI archives is disabled in the options.",
                5037, ok, "Saving the database is disabled in the options.",
                5043, ok, "Cannot create the new object: no free id.",
                5044, ok, "",
                5045, ok, "There is no sound in the clipboard.",
                5046, ok, "There is nothing to paste.",
                5048, ok, "Only one sound at a time can be copied to the clipboard.",
                5050, ok, "No free id is left.",
                5053, ok, "Cannot export the file",
                5054, ok, "This target already exists.",
                5058, ok, "The GUI archive is not open.",
                10000, ok, "Cannot open the database fifa.db.",
                10002, ok, "The file fifa.fat was not found.",
                10003, ok, "Cannot read the file fifa.fat.",
                10004, ok, "FIFA 08 is not installed: its folder is not in the registry.",
                10005, ok, "Cannot import the sample.",
                10006, ok, "Cannot read the image file.",
                10007, ok, "Cannot import the file into the zdata archives.",
                10010, ok, "No file name was given.",
                10011, ok, "The file to import does not exist.",
                10012, ok, "The archive of this file was not found in the GUI archives.",
                10017, ok, "Select a file first.",
                10020, ok, "Cannot open audio.big.",
                10021, ok, "Cannot open chants.bin.",
                10022, ok, "Cannot open the commentary header archive.",
                10023, ok, "Cannot open the commentary data archive.",
                10024, ok, "Unable to convert the sound.",
                10025, ok, "The sound file is missing.",
                10026, ok, "Cannot open songlist.bin.",
                10029, ok, "No .FKS file was found.",
                10030, ok, "zdata_35.big or its setplays.big was not found.",
                10031, ok, "Cannot open setplays.big.",
                20000, ok, "",
            };
            s_Messages = new Hashtable();
            for (int i = 0; i < table.Length; i += 3)
            {
                Entry e = new Entry();
                e.m_Buttons = (MessageBoxButtons)table[i + 1];
                // Any buttons other than OK mark a confirmation and get the Question icon.
                e.m_Icon = e.m_Buttons != ok ? MessageBoxIcon.Question : e.m_Text == "" ? MessageBoxIcon.Information : MessageBoxIcon.Exclamation;
                e.m_Text = (string)table[i + 2];
                // A repeated id would overwrite the earlier entry.
                s_Messages[table[i]] = e;
            }
        }

        public void EnableMessages(bool enable)
        {
            s_Enabled = enable;
        }

        public DialogResult ShowMessage(int id)
        {
            return ShowMessage(id, null, false);
        }

        public DialogResult ShowMessage(int id, int value)
        {
            // The value gets a leading space and stays on the same line, e.g. id 1012 with 7 shows
            // "The team belongs to more than one league. Team id: 7".
            return ShowMessage(id, " " + value.ToString(), true);
        }

        public DialogResult ShowMessage(int id, string text)
        {
            // The text goes on a new line, e.g. id 1016 with "a.dat" shows "Cannot read the file "
            // and then "a.dat" below it.
            return ShowMessage(id, text, false);
        }

        public DialogResult ShowMessage(int id, string text, bool sameLine)
        {
            // When disabled the result is OK, so a caller testing for Yes gets false.
            if (!s_Enabled)
                return DialogResult.OK;
            Entry e = (Entry)s_Messages[id];
            MessageBoxButtons buttons = e != null ? e.m_Buttons : MessageBoxButtons.OK;
            MessageBoxIcon icon = e != null ? e.m_Icon : MessageBoxIcon.Information;
            // An unknown id still shows a box, e.g. 42 gives "Message 42." with OK and the
            // Information icon.
            string message = e != null ? e.m_Text : "Message " + id.ToString() + ".";
            if (text != null)
                message = sameLine || message == "" ? message + text : message + Environment.NewLine + text;
            return MessageBox.Show(message, c_Caption, buttons, icon);
        }
    }
}

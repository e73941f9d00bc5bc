/*
 * Builds in code a fixed-size dialog with the question and a row of five buttons, each of which
 * closes the dialog with its own DialogResult.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FifaLibrary08
{
    /// <summary>
    /// Asks whether a file that already exists is to be overwritten. ShowDialog returns OK (yes to
    /// all), Yes, No, Ignore (no to all) or Cancel.
    /// </summary>
    public class FormOverwrite : Form
    {
        public FormOverwrite(string name)
        {
            Label label = new Label();
            label.Location = new Point(12, 12);
            label.Size = new Size(396, 40);
            label.Text = name + " already exists. Do you want to overwrite it?";
            Controls.Add(label);

            string[] texts = { "Yes to all", "Yes", "No", "No to all", "Cancel" };
            DialogResult[] results = { DialogResult.OK, DialogResult.Yes, DialogResult.No, DialogResult.Ignore, DialogResult.Cancel };
            for (int i = 0; i < texts.Length; i++)
            {
                Button button = new Button();
                // Buttons sit 80 pixels apart from x = 12, so the fifth spans 332 to 407 inside
                // the 420-wide client area.
                button.Location = new Point(12 + i * 80, 60);
                button.Size = new Size(75, 23);
                button.Text = texts[i];
                button.DialogResult = results[i];
                Controls.Add(button);
                // Enter answers Yes for this one file and Escape cancels.
                if (results[i] == DialogResult.Yes)
                    AcceptButton = button;
                if (results[i] == DialogResult.Cancel)
                    CancelButton = button;
            }

            Name = "FormOverwrite";
            Text = "Overwrite";
            ClientSize = new Size(420, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}

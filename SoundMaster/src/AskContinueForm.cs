/*
 * Builds a small modal warning in code: a label holds the message, and Yes and No buttons each
 * carry a DialogResult, so clicking one closes the dialog and ShowDialog returns that value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoundMaster
{
	/// <summary>
	/// Shows a warning and asks whether to go on: ShowDialog returns Yes or No.
	/// </summary>
	public class AskContinueForm : Form
	{
		public AskContinueForm(string message)
		{
			Label label = new Label();
			label.Location = new Point(12, 12);
			label.Size = new Size(396, 70);
			label.Text = message;
			Controls.Add(label);

			string[] texts = { "Yes", "No" };
			DialogResult[] results = { DialogResult.Yes, DialogResult.No };
			for (int i = 0; i < texts.Length; i++)
			{
				Button button = new Button();
				// The buttons sit 80 pixels apart, with Yes at x 252 and No at x 332, so No ends
				// at 407, inside the 420-wide client area.
				button.Location = new Point(252 + i * 80, 90);
				button.Size = new Size(75, 23);
				button.Text = texts[i];
				button.DialogResult = results[i];
				Controls.Add(button);
				// Making No the CancelButton lets Escape answer No.
				if (results[i] == DialogResult.No)
					CancelButton = button;
			}

			Name = "AskContinueForm";
			Text = "Warning";
			ClientSize = new Size(420, 125);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}
	}
}

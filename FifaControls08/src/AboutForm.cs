/*
 * Builds a small fixed-size dialog in code: two centred labels stacked above an OK button. Only
 * the title and the button text are filled in here, so callers put their text in the two public
 * labels before showing it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FifaControls08
{
	/// <summary>
	/// The About box shared by the programs: each program sets the product and release labels.
	/// </summary>
	public class AboutForm : Form
	{
		public Label labelProduct;
		public Label labelRelease;
		private Button buttonOK;

		public AboutForm()
		{
			this.labelProduct = new Label();
			this.labelRelease = new Label();
			this.buttonOK = new Button();
			// Layout is suspended while the controls are sized and added, then resumed once at the
			// end.
			this.SuspendLayout();
			this.labelProduct.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
			this.labelProduct.Location = new Point(12, 15);
			this.labelProduct.Size = new Size(270, 24);
			this.labelProduct.TextAlign = ContentAlignment.MiddleCenter;
			this.labelRelease.Location = new Point(12, 45);
			this.labelRelease.Size = new Size(270, 20);
			this.labelRelease.TextAlign = ContentAlignment.MiddleCenter;
			// With DialogResult set, a click closes a modal ShowDialog call with OK without any
			// click handler, and AcceptButton below makes Enter do the same.
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(110, 80);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Text = "OK";
			this.AcceptButton = this.buttonOK;
			this.ClientSize = new Size(294, 115);
			this.Controls.Add(this.labelProduct);
			this.Controls.Add(this.labelRelease);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
	}
}

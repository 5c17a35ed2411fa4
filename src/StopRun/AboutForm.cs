/*
 * Builds, in code only, a small fixed dialog that shows the product name and version with a single
 * OK button that closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StopRun
{
	/// <summary>
	/// Shows the product name and version.
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label AboutLabel;
		private System.Windows.Forms.Button OKBtn;

		public AboutForm()
		{
			this.AboutLabel = new System.Windows.Forms.Label();
			this.OKBtn = new System.Windows.Forms.Button();
			this.AboutLabel.Location = new System.Drawing.Point(10, 10);
			this.AboutLabel.Size = new System.Drawing.Size(260, 70);
			// Both values are read from the running application when the form is built; the two
			// line breaks leave a blank line between the name and the version.
			this.AboutLabel.Text = Application.ProductName + "\n\nVersion " + Application.ProductVersion;
			this.AboutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKBtn.Location = new System.Drawing.Point(100, 90);
			this.OKBtn.Size = new System.Drawing.Size(80, 25);
			this.OKBtn.Text = "OK";
			this.AcceptButton = this.OKBtn;
			// The same button is both accept and cancel, so Enter and Escape each close the dialog
			// with OK, and callers never get a Cancel result.
			this.CancelButton = this.OKBtn;
			this.ClientSize = new System.Drawing.Size(280, 125);
			this.Controls.Add(this.AboutLabel);
			this.Controls.Add(this.OKBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About " + Application.ProductName;
		}
	}
}

/*
 * Shows a borderless, centred 300×150 window with the product name and version, and closes it on
 * the first tick of a two-second timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StopRun
{
	/// <summary>
	/// Start-up screen with the product name and version; it closes itself after two seconds.
	/// </summary>
	public class Splash : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label TitleLabel;
		private System.Windows.Forms.Timer CloseTimer;

		public Splash()
		{
			this.TitleLabel = new System.Windows.Forms.Label();
			this.CloseTimer = new System.Windows.Forms.Timer();
			this.TitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TitleLabel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			// The blank line between name and version comes from the two newlines.
			this.TitleLabel.Text = Application.ProductName + "\n\nVersion " + Application.ProductVersion;
			this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CloseTimer.Interval = 2000;
			this.CloseTimer.Tick += new System.EventHandler(this.CloseTimer_Tick);
			// Enabled here, so the two seconds count from construction rather than from Show.
			this.CloseTimer.Enabled = true;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(300, 150);
			this.Controls.Add(this.TitleLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		}

		private void CloseTimer_Tick(object sender, System.EventArgs e)
		{
			// The timer is stopped before Close so that a later tick cannot try to close the form
			// a second time.
			CloseTimer.Enabled = false;
			this.Close();
		}
	}
}

/*
 * Builds, in code only, a fixed dialog that shows the quick-help text in a read-only, scrolling
 * text box with one Close button. The text is set once in the constructor and nothing else changes
 * it, so changing the help means editing the string array below. Enter and Escape both close the
 * dialog through the same button and return OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StopRun
{
	/// <summary>
	/// Quick help: a read-only text on how the program is used.
	/// </summary>
	public class HelpForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox HelpText;
		private System.Windows.Forms.Button CloseBtn;

		public HelpForm()
		{
			this.HelpText = new System.Windows.Forms.TextBox();
			this.CloseBtn = new System.Windows.Forms.Button();
			this.HelpText.Location = new System.Drawing.Point(10, 10);
			// Multiline is needed for the text box to show the separate lines and the vertical
			// scroll bar; ReadOnly lets the user select and copy the text but not change it.
			this.HelpText.Multiline = true;
			this.HelpText.ReadOnly = true;
			this.HelpText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.HelpText.Size = new System.Drawing.Size(460, 300);
			// Lines are joined with CRLF because a Windows text box breaks lines only on that
			// pair, and each empty string in the array gives a blank line between paragraphs. Long
			// lines wrap because WordWrap keeps its default.
			this.HelpText.Text = String.Join("\r\n", new string[] {
				"StopRun lists what Windows starts at logon and lets you stop it.",
				"",
				"Tabs: All Users and Current User show the Run registry keys, All Services the RunServices key, the two Startup Folder tabs the links in the start-up folders, and WinLogon the Shell, Logon and Userinit values.",
				"",
				"Move: select entries in the left list (run) and press Move --> to put them in the right list (not run); <-- Move brings them back. Disabled links are renamed to .lnk.StopRun.",
				"Add: adds a program to the list's registry key, or creates a new link in the start-up folder.",
				"Delete: removes the selected entries at once; this cannot be undone.",
				"Apply: writes the moves to the registry and the folders.",
				"Reset: forgets moves that have not been applied and reloads the lists.",
				"",
				"Monitor Startup: while it is ticked, StopRun watches the Run and RunServices keys, RunOnce(Ex) (see the RunOnce(Ex) menu), the start-up folders and the WinLogon values, and asks you about every entry that is added, deleted or changed. Editing is locked while monitoring.",
				"Monitor Interval: how many seconds pass between two checks (buttons, Monitoring menu or tray menu).",
				"Start as Icon: StopRun starts in the system tray; the title bar button sends it there too, and double-clicking the tray icon brings it back.",
				"",
				"Double-click an entry, or press Enter, to see what it runs. Right-click an entry in a left list to copy it to the buffer, and right-click a list of the same kind to paste it there.",
				"",
				"WinLogon: the Default buttons put back Windows' own values. Get these wrong and you will not be able to log on."});
			// Setting DialogResult makes a click close the form when it is shown with ShowDialog.
			this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CloseBtn.Location = new System.Drawing.Point(200, 320);
			this.CloseBtn.Size = new System.Drawing.Size(80, 25);
			this.CloseBtn.Text = "Close";
			this.AcceptButton = this.CloseBtn;
			this.CancelButton = this.CloseBtn;
			this.ClientSize = new System.Drawing.Size(480, 355);
			this.Controls.Add(this.HelpText);
			this.Controls.Add(this.CloseBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "StopRun Quick Help";
		}
	}
}

/*
 * Runs a single-instance Windows Forms editor for programs that start automatically. It lists
 * value names from three pairs of registry keys (a Run key and its parked "minus" key) and
 * shortcut files in the all-users and current-user startup folders, in paired list boxes. Main
 * refuses a second copy started from the same executable path, then MainForm_Load reads stored
 * settings and fills the lists. ApplyBtn_Click writes the edited lists back: missing values are
 * added and extra ones deleted, and listed shortcuts are parked by renaming them to ".StopRun" or
 * restored. GetMyVal finds the commands for entries moved between boxes in the Transfer list,
 * which ApplyBtn_Click fills from the registry. Monitor locks editing while monitoring is on, and
 * ResetBtn_Click reloads everything and clears the shared lChanged flag.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;

namespace StopRun
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Process.GetProcessesByName takes the name without path or extension, so the match is
		/// narrowed by comparing full module paths. A copy of the executable in another folder is
		/// not counted as a running instance.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.EnableVisualStyles();
			// First see if the Application is already Running
			// If it is then pop up a warning and Exit
			// else Start the Main Form
			//
			Process me = Process.GetCurrentProcess();
			string StopRunPath = me.MainModule.FileName;
			string CanonicalName = Path.GetFileNameWithoutExtension(StopRunPath);
			bool foundMe = false;
			Process[] instances = Process.GetProcessesByName(CanonicalName);
			foreach (Process p in instances) 
			{
				if (p.Id != me.Id)                    // Prevent Self Detection
				{
					// Another process with the same name but a different executable path does not
					// block startup.
					if (p.MainModule.FileName == StopRunPath) 
					{
						foundMe = true;
					}
				}
			}
			if (foundMe) 
			{
				MessageBox.Show("An instance of " + CanonicalName + " is already Running.", "StopRun", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// No message loop has started at this point, so Main returns after the warning and
				// the process ends without creating the form.
				Application.Exit();
			}
			else 
			{
				Application.Run(new MainForm());
			}
		}

		/// <summary>
		/// Gives the tray button the same behaviour as ToTray_Click by forwarding to it, with the
		/// form as sender and empty event arguments.
		/// </summary>
		public void TrayBtn_clicked(object sender, System.EventArgs e) 
		{
			ToTray_Click(this, System.EventArgs.Empty);
		}

		// Sets up or Tears down monitoring
		//
		private void Monitor(bool MonitorOn) 
		{
			STPopUpMonReg.Checked = MonitorOn;
			MonBox.Checked = MonitorOn;
			MMMonReg.Checked=MonitorOn;
			Check.Enabled = MonitorOn;
			
			// Enable Changes if Monitoring is Off
			AllUserTab.Enabled =  !MonitorOn; 
			AllServTab.Enabled = !MonitorOn;
			CurrentUserTab.Enabled = !MonitorOn;
			AllStartUpTab.Enabled = !MonitorOn;
			StartUpTab.Enabled = !MonitorOn;
			AllUserToMinusBtn.Enabled = !MonitorOn;
			AllUserToRunBtn.Enabled = !MonitorOn;
			AllServToMinusBtn.Enabled = !MonitorOn;
			AllServToRunBtn.Enabled = !MonitorOn;
			CurrentUserToMinusBtn.Enabled = !MonitorOn;
			CurrentUserToRunBtn.Enabled = !MonitorOn;
			AllStartUpToMinusBtn.Enabled = !MonitorOn;
			AllStartUpToRunBtn.Enabled = !MonitorOn;
			StartUpToMinusBtn.Enabled = !MonitorOn;
			StartUpToRunBtn.Enabled =  !MonitorOn;
			
			AllUserAddBtn.Enabled = !MonitorOn;
			AllServAddBtn.Enabled = !MonitorOn;
			CurrentUserAddBtn.Enabled = !MonitorOn;
			AllStartUpAddBtn.Enabled = !MonitorOn;
			StartUpAddBtn.Enabled = !MonitorOn;
			
			AllUserDeleteBtn.Enabled = !MonitorOn;
			AllServDeleteBtn.Enabled = !MonitorOn;
			CurrentUserDeleteBtn.Enabled = !MonitorOn;
			AllStartUpDeleteBtn.Enabled = !MonitorOn;
			StartUpDeleteBtn.Enabled = !MonitorOn;

			AUShellRstBtn.Enabled = !MonitorOn;
			AULogonRstBtn.Enabled = !MonitorOn;
			AUInitRstBtn.Enabled = !MonitorOn;
			
			CUShellRstBtn.Enabled = !MonitorOn;
			CULogonRstBtn.Enabled = !MonitorOn;
			CUInitRstBtn.Enabled = !MonitorOn;

			// The tray tooltip is the only place where the monitoring state stays visible while
			// the form is hidden.
			if (!MonitorOn)
				SysTray.Text = "StopRun - NOT Monitoring / Right Click for Menu";
			else
				SysTray.Text = "StopRun - Monitoring Enabled / Right Click for Menu";
		}

		/// <summary>
		/// Looks up a pending entry's command in Transfer, whose items have the form
		/// "name||command". The item must begin with Passed followed by "||", and the rest after
		/// the two-character "||" is returned. Example: Passed "Foo" with item "Foo||c:\foo.exe"
		/// gives "c:\foo.exe". If no item matches, the result is "ERRORED".
		/// </summary>
		private string GetMyVal(string Passed) 
		{
			// Get Values from Transfer items and match Passed Value
			// Then returns Execute Value
			//
			string foundVal = "ERRORED";
			// The prefix compared is Passed plus the two "||" characters. For Passed "Foo" that is
			// 5 characters, "Foo||".
			int myLen = Passed.Length;
			for (int i = 0; i < Transfer.Items.Count; i++) 
			{
				// The name must be followed by "||", so "Foo" does not match "FooBar||x". A later
				// matching item overwrites an earlier one, so the last match wins.
				if (Transfer.Items[i].ToString().Length >= myLen + 2 && Transfer.Items[i].ToString().Substring(0, myLen + 2) == Passed + "||") 
				{
					foundVal = Transfer.Items[i].ToString().Substring(myLen+2);
				}
			}
			// ApplyBtn_Click writes this result straight into the registry, so a name missing from
			// Transfer is stored with the value "ERRORED". Transfer holds only the Run/minus pair
			// that ApplyBtn_Click filled it from last.
			return foundVal;
		}

		// Hide Window only the first time
		//
		private void MainForm_Activated(object sender, System.EventArgs e) 
		{		
			// MainForm_Load sets StartedInTray from SysTrayBox.Checked. The first activation
			// therefore hides the form into the tray. Clearing the flag lets later activations
			// show the form normally.
			if (StartedInTray) 
			{
				this.ShowInTaskbar = false;
				SysTray.Visible = true;
				this.Hide();
				if (Check.Enabled)
					SysTray.Text = "StopRun - Monitoring Enabled / Right Click for Menu";
				else
					SysTray.Text = "StopRun - NOT Monitoring / Right Click for Menu";
				StartedInTray = false;
			}
			this.ShowInTaskbar = true;
		}

		/// <summary>
		/// Shows the splash dialog modally before anything is loaded. It then reads settings, fills
		/// all ten list boxes, reads Winlogon values on major OS versions 3 and 5, and closes every
		/// key it opened.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e) 
		{
			Splash dlg = new Splash();
			dlg.ShowDialog();
			this.Text =  " " +  Application.ProductName + " " + Application.ProductVersion.Substring(0,3);
									// Clear Boxes for use as they are static
			AllUserRun.Items.Clear();
			AllUserMinus.Items.Clear();
			AllServRun.Items.Clear();
			AllServMinus.Items.Clear();
			CurrentUserRun.Items.Clear();
			CurrentUserMinus.Items.Clear();
			AllStartUpLinks.Items.Clear();
			AllStartUpMinus.Items.Clear();
			StartUpLinks.Items.Clear();
			StartUpMinus.Items.Clear();

			RegistryKey LMSubkey;			// Keys
			RegistryKey CUSubkey;
			RegistryKey AllUserRunKey;
			RegistryKey AllUserMinusKey;
			RegistryKey CurrentUserRunKey;
			RegistryKey AllServRunKey;
			RegistryKey AllServMinusKey;
			RegistryKey CurrentUserMinusKey;

			RegistryKey MachineKey = Registry.LocalMachine;		// Keys
			RegistryKey UserKey = Registry.CurrentUser;

			RegistryKey StopRunKey;

			// Get General Parameters
			StopRunKey = MachineKey.CreateSubKey(STOPRUN_KEY);
			// The default "Yes" means RegBtn appears only when the value exists and is exactly
			// "No". A non-string value here would make the string cast throw.
			if ((string)StopRunKey.GetValue("Registered", "Yes") == "No")
				RegBtn.Visible = true;

			StopRunKey.Close();

			StopRunKey = UserKey.CreateSubKey(STOPRUN_KEY);
			// "Monitor" and "Iconized" must be stored as integers, or the int cast throws. Any
			// value of 1 or more counts as on, and a missing value means off.
			if ((int)StopRunKey.GetValue("Monitor", 0) >= 1) 
				Monitor(true); 
			else 
				Monitor(false);
			if ((int)StopRunKey.GetValue("Iconized", 0) >= 1) 
			{
				SysTrayBox.Checked = true;
				MMStartasIcon.Checked = true;
			}
			if ((string)StopRunKey.GetValue("Animate", "False") == "True") 
			{
				Animate.Checked = true;
			}
			IconTimer.Enabled = Animate.Checked;
			// A missing PollInterval is passed to SetIntBtn as 1.
			SetIntBtn((int)StopRunKey.GetValue("PollInterval", 1));

			// CreateSubKey opens the key for writing and creates it when absent, so these calls
			// under LocalMachine need write rights there.
			LMSubkey = MachineKey.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion");
			ProgDir = (string)LMSubkey.GetValue("ProgramFilesDir", "");
			LMSubkey.Close();

			LMSubkey = MachineKey.CreateSubKey(FOLDER_PATH);
			CUSubkey = UserKey.CreateSubKey(FOLDER_PATH);
			AllUserRunKey = MachineKey.CreateSubKey(RUN_KEY);
			AllUserMinusKey = MachineKey.CreateSubKey(MINUS_KEY);
			AllServRunKey = MachineKey.CreateSubKey(RUN_SERV_KEY);
			AllServMinusKey = MachineKey.CreateSubKey(MINUS_SERV_KEY);
			CurrentUserRunKey = UserKey.CreateSubKey(RUN_KEY);
			CurrentUserMinusKey = UserKey.CreateSubKey(MINUS_KEY);

			// Get List of Registry Entries
			//
			AllUserRun.Items.AddRange(AllUserRunKey.GetValueNames());
			AllUserMinus.Items.AddRange(AllUserMinusKey.GetValueNames());
			AllServRun.Items.AddRange(AllServRunKey.GetValueNames());
			AllServMinus.Items.AddRange(AllServMinusKey.GetValueNames());
			CurrentUserRun.Items.AddRange(CurrentUserRunKey.GetValueNames());
			CurrentUserMinus.Items.AddRange(CurrentUserMinusKey.GetValueNames());

			// Get Links from Folders
			//
			TempBox.Items.Clear();
			// AllStart and Start are kept in fields because ApplyBtn_Click builds its file paths
			// from them. If the value is missing, the cast gives null and Directory.GetFiles
			// throws.
			AllStart = (string)LMSubkey.GetValue("Common StartUp");
			// Plain shortcuts go to the links box and parked "*.lnk.StopRun" files go to the minus
			// box. TempBox serves only as scratch space for the full paths.
			TempBox.Items.AddRange(Directory.GetFiles(AllStart, "*.lnk"));
			for (int i = 0; i <= TempBox.Items.Count - 1; i++) 
			{
				// Only the file name is stored, and ApplyBtn_Click joins it back onto the folder
				// path.
				AllStartUpLinks.Items.Add(Path.GetFileName(TempBox.Items[i].ToString()));
			}
			TempBox.Items.Clear();
			TempBox.Items.AddRange(Directory.GetFiles(AllStart, "*.lnk.StopRun"));
			for (int i = 0; i <= TempBox.Items.Count - 1; i++) 
			{
				AllStartUpMinus.Items.Add(Path.GetFileName(TempBox.Items[i].ToString()));
			}
			
			TempBox.Items.Clear();
			Start = (string)CUSubkey.GetValue("StartUp");
			TempBox.Items.AddRange(Directory.GetFiles(Start, "*.lnk"));
			for (int i = 0; i <= TempBox.Items.Count - 1; i++) 
			{
				StartUpLinks.Items.Add(Path.GetFileName(TempBox.Items[i].ToString()));
			}
			TempBox.Items.Clear();
			TempBox.Items.AddRange(Directory.GetFiles(Start, "*.lnk.StopRun"));
			for (int i = 0; i <= TempBox.Items.Count - 1; i++) 
			{
				StartUpMinus.Items.Add(Path.GetFileName(TempBox.Items[i].ToString()));
			}

			// Get the Operating System, if this is NOT NT2KXP disable the
			// Shell, Logon, Init functionality
			//
			OperatingSystem osInfo = System.Environment.OSVersion;
			// Only major versions 3 and 5 take this branch. Any other value, 4 or 6 and above
			// included, disables the Winlogon controls in the else branch.
			if ((osInfo.Version.Major == 5) || (osInfo.Version.Major == 3)) 
			{
				NT2KXP = true;		// Is NT, W2K or W-XP
				// AllUserRunKey, its Run key closed, is reused here for the two Winlogon keys, so the
				// close further down acts on the Winlogon handle only in this branch.
				AllUserRunKey.Close();
				AllUserRunKey=MachineKey.CreateSubKey(WINLOGON_PATH);	// Registry Key for Winlogon
				// These LocalMachine reads have no default, so a missing value gives null. The
				// current-user reads below fall back to "".
				AUShellBox.Text = (string)AllUserRunKey.GetValue("Shell");
				AULogonBox.Text = (string)AllUserRunKey.GetValue("UIHost");
				AUInitBox.Text = (string)AllUserRunKey.GetValue("Userinit");
				AllUserRunKey.Close();

				AllUserRunKey=UserKey.CreateSubKey(WINLOGON_PATH);	// Registry Key for Winlogon
				CUShellBox.Text = (string)AllUserRunKey.GetValue("Shell", "");
				CULogonBox.Text = (string)AllUserRunKey.GetValue("UIHost", "");
				CUInitBox.Text = (string)AllUserRunKey.GetValue("Userinit", "");
				AllUserRunKey.Close();
			}
			else 
			{
				AUShellRstBtn.Enabled = false;
				AULogonRstBtn.Enabled = false;
				AUInitRstBtn.Enabled = false;

				CUShellRstBtn.Enabled = false;
				CULogonRstBtn.Enabled = false;
				CUInitRstBtn.Enabled = false;
				LMShellLbl.Enabled = false;
				LMLogonLbl.Enabled = false;
				LMInitLbl.Enabled = false;
		
				CUShellLbl.Enabled = false;
				CULogonLbl.Enabled = false;
				CUInitLbl.Enabled = false;
				Def1.Enabled = false;
				Def2.Enabled = false;
				Def3.Enabled = false;
				Warn1.Enabled = false;
				Warn2.Enabled = false;
				WinLogonTab.Enabled = false;
			}
			CUSubkey.Close();
			LMSubkey.Close();
			CurrentUserMinusKey.Close();
			CurrentUserRunKey.Close();
			AllServMinusKey.Close();
			AllServRunKey.Close();
			AllUserMinusKey.Close();
			AllUserRunKey.Close();
			UserKey.Close();
			MachineKey.Close();

			// Copied last, so the first activation after loading sees the final tray setting. The
			// next two lines replace the IconTimer state set from Animate earlier with
			// MonBox.Checked.
			StartedInTray = SysTrayBox.Checked;
			Check.Enabled = MonBox.Checked;
			IconTimer.Enabled = MonBox.Checked;
		}

		/// <summary>
		/// lChanged is cleared by ResetBtn_Click. When it is set, OK closes and discards the edits
		/// and Cancel keeps the form open.
		/// </summary>
		private void CloseBtn_Click(object sender, System.EventArgs e) 
		{
			bool ContinueClose = true;
			if (lChanged) 
			{
				if (MessageBox.Show("\tChanges not Applied\n\n   Press OK to Close WITHOUT Saving   \n\tCancel to Stop Closing", "StopRun Warning", MessageBoxButtons.OKCancel) == DialogResult.OK) 
				{
					ContinueClose = true;
				}
				else 
				{
					ContinueClose = false;
				}
			}
			if (ContinueClose) 
			{
				Close();
			}
		}

		/// <summary>
		/// Rebuilds the same ten lists as MainForm_Load from the registry and folders, without
		/// touching settings or Winlogon values. Then it marks nothing pending by clearing lChanged
		/// and disabling Reset and Apply on both the buttons and the menu. ApplyBtn_Click calls it
		/// at the end to show the stored result.
		/// </summary>
		private void ResetBtn_Click(object sender, System.EventArgs e) 
		{
			AllUserRun.Items.Clear();
			AllUserMinus.Items.Clear();
			AllServRun.Items.Clear();
			AllServMinus.Items.Clear();
			CurrentUserRun.Items.Clear();
			CurrentUserMinus.Items.Clear();
			AllStartUpLinks.Items.Clear();
			AllStartUpMinus.Items.Clear();
			StartUpLinks.Items.Clear();
			StartUpMinus.Items.Clear();

			RegistryKey LMSubkey;			// Keys
			RegistryKey CUSubkey;
			RegistryKey AllUserRunKey;
			RegistryKey AllUserMinusKey;
			RegistryKey CurrentUserRunKey;
			RegistryKey AllServRunKey;
			RegistryKey AllServMinusKey;
			RegistryKey CurrentUserMinusKey;

			RegistryKey MachineKey = Registry.LocalMachine;		// Keys
			RegistryKey UserKey = Registry.CurrentUser;

			LMSubkey = MachineKey.CreateSubKey(FOLDER_PATH);
			CUSubkey = UserKey.CreateSubKey(FOLDER_PATH);
			AllUserRunKey = MachineKey.CreateSubKey(RUN_KEY);
			AllUserMinusKey = MachineKey.CreateSubKey(MINUS_KEY);
			AllServRunKey = MachineKey.CreateSubKey(RUN_SERV_KEY);
			AllServMinusKey = MachineKey.CreateSubKey(MINUS_SERV_KEY);
			CurrentUserRunKey = UserKey.CreateSubKey(RUN_KEY);
			CurrentUserMinusKey = UserKey.CreateSubKey(MINUS_KEY);

			AllUserRun.Items.AddRange(AllUserRunKey.GetValueNames());
			AllUserMinus.Items.AddRange(AllUserMinusKey.GetValueNames());
			AllServRun.Items.AddRange(AllServRunKey.GetValueNames());
			AllServMinus.Items.AddRange(AllServMinusKey.GetValueNames());
			CurrentUserRun.Items.AddRange(CurrentUserRunKey.GetValueNames());
			CurrentUserMinus.Items.AddRange(CurrentUserMinusKey.GetValueNames());

			TempBox.Items.Clear();
			AllStart = (string)LMSubkey.GetValue("Common StartUp");
			TempBox.Items.AddRange(Directory.GetFiles(AllStart, "*.lnk"));
			for (int i = 0; i <= TempBox.Items.Count - 1; i++) 
			{
				AllStartUpLinks.Items.Add(Path.GetFileName(TempBox.Items[i].ToString()));
			}
			TempBox.Items.Clear();
			TempBox.Items.AddRange(Directory.GetFiles(AllStart, "*.lnk.StopRun"));
			for (int i = 0; i <= TempBox.Items.Count - 1; i++) 
			{
				AllStartUpMinus.Items.Add(Path.GetFileName(TempBox.Items[i].ToString()));
			}
			
			TempBox.Items.Clear();
			Start = (string)CUSubkey.GetValue("StartUp");
			TempBox.Items.AddRange(Directory.GetFiles(Start, "*.lnk"));
			for (int i = 0; i <= TempBox.Items.Count - 1; i++) 
			{
				StartUpLinks.Items.Add(Path.GetFileName(TempBox.Items[i].ToString()));
			}
			TempBox.Items.Clear();
			TempBox.Items.AddRange(Directory.GetFiles(Start, "*.lnk.StopRun"));
			for (int i = 0; i <= TempBox.Items.Count - 1; i++) 
			{
				StartUpMinus.Items.Add(Path.GetFileName(TempBox.Items[i].ToString()));
			}

			CUSubkey.Close();
			LMSubkey.Close();
			CurrentUserMinusKey.Close();
			CurrentUserRunKey.Close();
			AllServMinusKey.Close();
			AllServRunKey.Close();
			AllUserMinusKey.Close();
			AllUserRunKey.Close();
			UserKey.Close();
			MachineKey.Close();

			lChanged = false;

			ResetBtn.Enabled = false;
			ApplyBtn.Enabled = false;
			MMReset.Enabled = false;
			MMApply.Enabled = false;
		}

		/// <summary>
		/// Handles each key pair in turn, all-users Run/minus first, then services, then current
		/// user, and then the two startup folders. For each pair it records every existing command
		/// before writing anything, adds listed names that are missing and deletes values no longer
		/// listed. Files are parked or restored by renaming.
		/// </summary>
		private void ApplyBtn_Click(object sender, System.EventArgs e) 
		{
			string Fil, snewFil, sextension;
			RegistryKey MachineKey = Registry.LocalMachine;
			RegistryKey UserKey = Registry.CurrentUser;
			// RunKey and MinusKey are reused for all three pairs and closed before each reopen.
			RegistryKey RunKey = MachineKey.CreateSubKey(RUN_KEY);
			RegistryKey MinusKey = MachineKey.CreateSubKey(MINUS_KEY);
			
			TempBox.Items.Clear();
			Transfer.Items.Clear();

			// The union of both keys' names lets a name the user moved from one box to the other
			// still find its command.
			TempBox.Items.AddRange(RunKey.GetValueNames());		// Create Union Box
			TempBox.Items.AddRange(MinusKey.GetValueNames());

			for (int i = 0; i <= TempBox.Items.Count - 1; i++) 
			{							// Transfer Items to Correct Box
				// A name present in Run takes its command from Run, otherwise from the minus key.
				// For example, "Foo" in minus with "c:\foo.exe" becomes "Foo||c:\foo.exe". The
				// values must be strings or the cast throws.
				if ((string)RunKey.GetValue(TempBox.Items[i].ToString(), "NOT_FOUND") != "NOT_FOUND") 
				{
					Transfer.Items.Add(TempBox.Items[i].ToString() + "||" + RunKey.GetValue(TempBox.Items[i].ToString()));
				}
				else 
				{
					Transfer.Items.Add(TempBox.Items[i].ToString() + "||" + MinusKey.GetValue(TempBox.Items[i].ToString()));
				}
			}
			// Transfer was filled before any write, so this step can still copy a moved entry's
			// old command. If "Foo" moved from the minus box to the run box, Run gets "c:\foo.exe"
			// here. The minus-side delete loop below then removes "Foo" from the minus key.
			for (int i=0; i<= AllUserRun.Items.Count - 1; i++) 		// Build Up Any Changes
			{		
				String s1=AllUserRun.Items[i].ToString();
				if ((string)RunKey.GetValue(s1, "NOT_FOUND") == "NOT_FOUND") 
				{
					RunKey.SetValue(s1, GetMyVal(s1));
				}
			}

			// The name list is re-read after the additions, and any value whose name is not in the
			// list box is deleted. The pair then matches the box exactly.
			TempBox.Items.Clear();						// Delete Any Excess Entries
			TempBox.Items.AddRange(RunKey.GetValueNames());
			for (int i=0; i<= TempBox.Items.Count - 1; i++) 
			{
				String s1=TempBox.Items[i].ToString();
				// FindStringExact matches the whole name, ignoring case as the registry does.
				if (AllUserRun.FindStringExact(s1) == -1) 
				{
					RunKey.DeleteValue(s1);
				}
			}

			// Mirrors the Run-side step for the minus key, again using the Transfer items built
			// from both keys.
			for (int i=0; i<= AllUserMinus.Items.Count - 1; i++) 
			{							// Build Up Any Changes
				String s1=AllUserMinus.Items[i].ToString();
				if ((string)MinusKey.GetValue(s1, "NOT_FOUND") == "NOT_FOUND") 
				{
					MinusKey.SetValue(s1, GetMyVal(s1));
				}
			}

			TempBox.Items.Clear();						// Delete Any Excess Entries
			TempBox.Items.AddRange(MinusKey.GetValueNames());
			for (int i=0; i<= TempBox.Items.Count - 1; i++) 
			{
				String s1=TempBox.Items[i].ToString();
				if (AllUserMinus.FindStringExact(s1) == -1) 
				{
					MinusKey.DeleteValue(s1);
				}
			}
			MinusKey.Close();
			RunKey.Close();
			// Same four steps for the services pair, with Transfer rebuilt from these keys only.
			RunKey = MachineKey.CreateSubKey(RUN_SERV_KEY);
			MinusKey = MachineKey.CreateSubKey(MINUS_SERV_KEY);

			TempBox.Items.Clear();
			Transfer.Items.Clear();

			TempBox.Items.AddRange(RunKey.GetValueNames());		// Create Union Box
			TempBox.Items.AddRange(MinusKey.GetValueNames());
			for (int i = 0; i <= TempBox.Items.Count - 1; i++) 
			{							// Transfer Items to Correct Box
				if ((string)RunKey.GetValue(TempBox.Items[i].ToString(), "NOT_FOUND") != "NOT_FOUND") 
				{
					Transfer.Items.Add(TempBox.Items[i].ToString() + "||" + RunKey.GetValue(TempBox.Items[i].ToString()));
				}
				else 
				{
					Transfer.Items.Add(TempBox.Items[i].ToString() + "||" + MinusKey.GetValue(TempBox.Items[i].ToString()));
				}
			}
			for (int i=0; i<= AllServRun.Items.Count - 1; i++) 		// Build Up Any Changes
			{		
				String s1=AllServRun.Items[i].ToString();
				if ((string)RunKey.GetValue(s1, "NOT_FOUND") == "NOT_FOUND") 
				{
					RunKey.SetValue(s1, GetMyVal(s1));
				}
			}

			TempBox.Items.Clear();						// Delete Any Excess Entries
			TempBox.Items.AddRange(RunKey.GetValueNames());
			for (int i=0; i<= TempBox.Items.Count - 1; i++) 
			{
				String s1=TempBox.Items[i].ToString();
				if (AllServRun.FindStringExact(s1) == -1) 
				{
					RunKey.DeleteValue(s1);
				}
			}

			for (int i=0; i<= AllServMinus.Items.Count - 1; i++) 
			{							// Build Up Any Changes
				String s1=AllServMinus.Items[i].ToString();
				if ((string)MinusKey.GetValue(s1, "NOT_FOUND") == "NOT_FOUND") 
				{
					MinusKey.SetValue(s1, GetMyVal(s1));
				}
			}

			TempBox.Items.Clear();						// Delete Any Excess Entries
			TempBox.Items.AddRange(MinusKey.GetValueNames());
			for (int i=0; i<= TempBox.Items.Count - 1; i++) 
			{
				String s1=TempBox.Items[i].ToString();
				if (AllServMinus.FindStringExact(s1) == -1) 
				{
					MinusKey.DeleteValue(s1);
				}
			}
			MinusKey.Close();
			RunKey.Close();
			// Same four steps for the current user's pair.
			RunKey = UserKey.CreateSubKey(RUN_KEY);
			MinusKey = UserKey.CreateSubKey(MINUS_KEY);
			
			TempBox.Items.Clear();
			Transfer.Items.Clear();

			TempBox.Items.AddRange(RunKey.GetValueNames());		// Create Union Box
			TempBox.Items.AddRange(MinusKey.GetValueNames());

			for (int i = 0; i <= TempBox.Items.Count - 1; i++) 
			{							// Transfer Items to Correct Box
				if ((string)RunKey.GetValue(TempBox.Items[i].ToString(), "NOT_FOUND") != "NOT_FOUND") 
				{
					Transfer.Items.Add(TempBox.Items[i].ToString() + "||" + RunKey.GetValue(TempBox.Items[i].ToString()));
				}
				else 
				{
					Transfer.Items.Add(TempBox.Items[i].ToString() + "||" + MinusKey.GetValue(TempBox.Items[i].ToString()));
				}
			}
			for (int i=0; i<= CurrentUserRun.Items.Count - 1; i++) 
			{							// Build Up Any Changes
				String s1=CurrentUserRun.Items[i].ToString();
				if ((string)RunKey.GetValue(s1, "NOT_FOUND") == "NOT_FOUND") 
				{
					RunKey.SetValue(s1, GetMyVal(s1));
				}
			}

			TempBox.Items.Clear();						// Delete Any Excess Entries
			TempBox.Items.AddRange(RunKey.GetValueNames());
			for (int i=0; i<= TempBox.Items.Count - 1; i++) 
			{
				String s1=TempBox.Items[i].ToString();
				if (CurrentUserRun.FindStringExact(s1) == -1) 
				{
					RunKey.DeleteValue(s1);
				}
			}

			for (int i=0; i<= CurrentUserMinus.Items.Count - 1; i++) 
			{							// Build Up Any Changes
				String s1=CurrentUserMinus.Items[i].ToString();
				if ((string)MinusKey.GetValue(s1, "NOT_FOUND") == "NOT_FOUND") 
				{
					MinusKey.SetValue(s1, GetMyVal(s1));
				}
			}
			TempBox.Items.Clear();						// Delete Any Excess Entries
			TempBox.Items.AddRange(MinusKey.GetValueNames());
			for (int i=0; i<= TempBox.Items.Count - 1; i++) 
			{
				String s1=TempBox.Items[i].ToString();
				if (CurrentUserMinus.FindStringExact(s1) == -1) 
				{
					MinusKey.DeleteValue(s1);
				}
			}

			MinusKey.Close();
			RunKey.Close();

			UserKey.Close();
			MachineKey.Close();
						   // Now Deal With StartUp Box
			string Ful = "";
			Fil="";
			snewFil="";
			sextension="";
			TempBox.Items.Clear();
			// The folder contents are captured before any rename. The clean-up loop below checks
			// this list against both list boxes.
			TempBox.Items.AddRange(Directory.GetFiles(Start, "*.*"));
			// Each name in the minus box that does not already end in ".StopRun" is parked. For
			// example, "Foo.lnk" becomes "Foo.lnk.StopRun" through ChangeExtension, by copying,
			// deleting the original and hiding the copy.
			for (int i = 0; i <= StartUpMinus.Items.Count - 1; i++) 
			{
				Ful = Start + "\\" + StartUpMinus.Items[i].ToString();
				FileAttributes at = File.GetAttributes(Ful);
				sextension = Path.GetExtension(Ful);
				if (sextension.ToUpper() != ".STOPRUN") 
				{				// Dont Bother unless Not alreay .StopRun
					snewFil = Path.ChangeExtension(Ful, sextension + ".StopRun");
					File.Copy(Ful, snewFil, true);
					File.Delete(Ful);
					File.SetAttributes(snewFil, FileAttributes.Hidden);
				}
			}
			
			// A link name containing ".StopRun" (case-sensitive search) is cut at that point, so
			// "Foo.lnk.StopRun" is restored as "Foo.lnk" with normal attributes. If "Foo.lnk"
			// already exists, the parked file is left as it is.
			for (int ii = 0; ii <= StartUpLinks.Items.Count - 1; ii++) 
			{
				Ful = Start + "\\" + StartUpLinks.Items[ii].ToString();
				int iR = Ful.IndexOf(".StopRun");
				if (iR != -1) 
				{
					snewFil = Ful.Substring(0, iR);
					FileAttributes fa = File.GetAttributes(Ful);
					if (!File.Exists(snewFil)) 
					{			// Only Restore if Item Doesnt Exist
						File.Copy(Ful, snewFil);
						File.Delete(Ful);
						File.SetAttributes(snewFil, FileAttributes.Normal);
					}
				}
			}
			for (int i=0; i<= StartUpLinks.Items.Count - 1; i++) 
			{
				Ful = Start + "\\" + StartUpLinks.Items[i].ToString();
				// A listed link that is missing here is copied from the all-users folder, when
				// that folder holds one of the same name.
				if (!File.Exists(Ful)) 
				{							// MOst likely missing because user copied registry
					// Names ending in ".StopRun" are skipped because a parked file cannot be taken
					// from the other folder.
					if (Path.GetExtension(Ful.ToUpper()) != ".STOPRUN") 			// >2.1.2 >3.0
					{			// Ignore .StopRun Files
						snewFil = AllStart + "\\" + StartUpLinks.Items[i].ToString();
						if (File.Exists(snewFil))
						{
							MessageBox.Show("Copying All Users File\n\n" + snewFil + "\n\nto\n\n" + Ful, "StopRun", MessageBoxButtons.OK, MessageBoxIcon.Information);
							File.Copy(snewFil, Ful);
						}
					}
				}
			}
			// Deletes a captured file, after a message box, only when all of these hold: it is not
			// desktop.ini, no item in either list begins with its name, it is not a ".StopRun"
			// file, and no links item begins with its name plus ".STOPRUN". FindString matches
			// prefixes without regard to case, so "Foo.lnk" survives if "Foo.lnk.StopRun" is
			// listed.
			for (int i=0; i<= TempBox.Items.Count - 1; i++) 
			{						// Remove Excess Entries (ie User Copied Registry)
				Name=TempBox.Items[i].ToString();
				Fil=Path.GetFileName(Name);
				if (Fil.ToUpper() != "DESKTOP.INI") 					// >2.1.2 >3.0
				{
					if (StartUpLinks.FindString(Fil)==-1) 
					{
						if (StartUpMinus.FindString(Fil)==-1)
						{
							if (Path.GetExtension(Name.ToUpper()) != ".STOPRUN") 
							{	// Ignore .StopRun Files
								if (StartUpLinks.FindString(Fil + ".STOPRUN") == -1) 
								{		// Ignore Files Not Editable by StopRun
									MessageBox.Show("Deleting Current User File:\n\n" + Name, "StopRun", 
										MessageBoxButtons.OK, MessageBoxIcon.Information);
									File.Delete(Name);
								}
							}
						}
					}
				}
			}

			// -----------------  Now work with Common Start Up -------------------
			//
			Fil="";
			sextension="";
			TempBox.Items.Clear();
			TempBox.Items.AddRange(Directory.GetFiles(AllStart, "*.*"));
			for (int i = 0; i <= AllStartUpMinus.Items.Count - 1; i++) 
			{
				Ful = AllStart + "\\" + AllStartUpMinus.Items[i].ToString();
				FileAttributes at = File.GetAttributes(Ful);
				sextension = Path.GetExtension(Ful);
				if (sextension.ToUpper() != ".STOPRUN") 
				{				// Dont Bother unless Not alreay .StopRun
					snewFil = Path.ChangeExtension(Ful, sextension + ".StopRun");
					File.Copy(Ful, snewFil, true);
					File.Delete(Ful);
					File.SetAttributes(snewFil, FileAttributes.Hidden);
				}
			}
			
			for (int ii = 0; ii <= AllStartUpLinks.Items.Count - 1; ii++) 
			{
				Ful = AllStart + "\\" + AllStartUpLinks.Items[ii].ToString();
				int iR = Ful.IndexOf(".StopRun");
				if (iR != -1) 
				{
					snewFil = Ful.Substring(0, iR);
					FileAttributes fa = File.GetAttributes(Ful);
					if (!File.Exists(snewFil)) 
					{			// Only Restore if Item Doesnt Exist
						File.Copy(Ful, snewFil);
						File.Delete(Ful);
						File.SetAttributes(snewFil, FileAttributes.Normal);
					}
				}
			}
			// The copy runs the other way here: a missing all-users link is copied from the
			// current user's folder when a file of that name exists there.
			for (int i=0; i<= AllStartUpLinks.Items.Count - 1; i++) 
			{
				Ful = AllStart + "\\" + AllStartUpLinks.Items[i].ToString();
				if (!File.Exists(Ful)) 
				{							// MOst likely missing because user copied registry
					if (Path.GetExtension(Ful.ToUpper()) != ".STOPRUN") 			// >2.1.2 >3.0
					{			// Ignore .StopRun Files
						snewFil = Start + "\\" + AllStartUpLinks.Items[i].ToString();
						if (File.Exists(snewFil))
						{
							MessageBox.Show("Copying All Users File\n\n" + snewFil + "\n\nto\n\n" + Ful, "StopRun", MessageBoxButtons.OK, MessageBoxIcon.Information);
							File.Copy(snewFil, Ful);
						}
					}
				}
			}
			for (int i=0; i<= TempBox.Items.Count - 1; i++) 
			{				// Remove Excess Entries, ie. Common Startup Folder got copied across in Registry
				Name=TempBox.Items[i].ToString();
				Fil=Path.GetFileName(Name);
				if (Fil.ToUpper() != "DESKTOP.INI") 					// >2.1.2 >3.0
				{
					if (AllStartUpLinks.FindString(Fil)==-1) 
					{
						if (AllStartUpMinus.FindString(Fil)==-1)
						{
							if (Path.GetExtension(Name.ToUpper()) != ".STOPRUN") 
							{	// Ignore .StopRun Files
								if (AllStartUpLinks.FindString(Fil + ".STOPRUN") == -1) 
								{              // Ignore Files Not Editable by StopRun
									MessageBox.Show("Deleting Current User File:\n\n" + Fil, "StopRun", 
										MessageBoxButtons.OK, MessageBoxIcon.Information);
									File.Delete(Name);
								}
							}
						}
					}
				}
			}
			// Reloads every list from the registry and folders, so the boxes show what was
			// actually stored and the pending flags are cleared.
			ResetBtn_Click(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Shows the help form modally, so the main form waits until it closes.
		/// </summary>
		private void HelpBtn_Click(object sender, System.EventArgs e) 
		{
			HelpForm dlg2 = new HelpForm();
			dlg2.ShowDialog();
		}

		/// <summary>
		/// Lists can hold names added but not yet applied, so the command is read live from the Run
		/// key. The "Bugger" default marks a value that is not stored yet. An empty list and a
		/// missing selection each get their own message.
		/// </summary>
		private void AllUserRun_DoubleClick(object sender, System.EventArgs e) 
		{
			string myMessage = "";

			if (AllUserRun.Items.Count < 1) 
			{
				myMessage = "No Items Available";
			}
			else if (AllUserRun.SelectedIndex != -1)
			{
				RegistryKey MachineKey, RunKey;
				string key = (string)AllUserRun.Items[AllUserRun.SelectedIndex];

				MachineKey = Registry.LocalMachine;		// Keys
				RunKey = MachineKey.CreateSubKey(RUN_KEY);
				if ((string)RunKey.GetValue(key, "Bugger") != "Bugger") 
				{
					myMessage = "Value : " + key + "\n\nExecute : " + RunKey.GetValue(key);
				}
				else 
				{
					myMessage = "Changes must be Commited\nbefore this Data is available.";
				}
				RunKey.Close();
				MachineKey.Close();
			}
			else 
			{
				myMessage = "Please Click on an Item";
			}

			MessageBox.Show(myMessage, "StopRun Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		/// <summary>
		/// Does the same for the services Run key, with a different prompt when nothing is
		/// selected.
		/// </summary>
		private void AllServRun_DoubleClick(object sender, System.EventArgs e) 
		{
			string myMessage = "";

			if (AllServRun.Items.Count < 1) 
			{
				myMessage = "No Items Available";
			}
			else 
			{
				RegistryKey MachineKey = Registry.LocalMachine;

				if (AllServRun.SelectedIndex != -1) 
				{
					RegistryKey RunKey;
					string key = (string)AllServRun.Items[AllServRun.SelectedIndex];

					RunKey = MachineKey.CreateSubKey(RUN_SERV_KEY);
					if ((string)RunKey.GetValue(key, "Bugger") != "Bugger") 
					{
						myMessage = "Value : " + key + "\n\nExecute : " + RunKey.GetValue(key);
					}
					else 
					{
						myMessage = "Changes must be Commited\nbefore this Data is available.";
					}
					RunKey.Close();
				}
				else 
				{
					myMessage = "Please Choose a Single Value";
				}
			}

			MessageBox.Show(myMessage, "StopRun Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}

/*
 * Event handlers behind MainForm's five tabs, each pairing an active list with a Minus list. The
 * sources are RUN_KEY and RUN_SERV_KEY under HKLM, RUN_KEY under HKCU, and the AllStart and Start
 * folders. Move buttons only shift names within a pair through the Transfer list and flag pending
 * changes. Add and delete buttons write to the registry or disk straight away and then call
 * ResetBtn_Click. The monitoring toggles keep MonBox and two menu items in step and save a Monitor
 * flag under STOPRUN_KEY. RestoreToDisk rebuilds a StartUp shortcut from the registry record that
 * AddIt writes.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Timers;
using vbAccelerator.Components.Shell;
using System.Drawing.Imaging;
using System.IO;

namespace StopRun
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows the data currently stored in HKCU RUN_KEY for the selected name, which may differ
		/// from what the list shows.
		/// </summary>
		private void CurrentUserRun_DoubleClick(object sender, System.EventArgs e)
		{
			string sMessage = "";
			if (CurrentUserRun.Items.Count < 1)
			{
				sMessage = "No Items Available";
			}
			else if (CurrentUserRun.SelectedIndex != -1)
			{
				string SelectedKey = (string)CurrentUserRun.Items[CurrentUserRun.SelectedIndex];
				
				RegistryKey sKey = Registry.CurrentUser;
				RegistryKey rKey = sKey.CreateSubKey(RUN_KEY);
				// GetValue returns the "Bugger" default when the name is absent from the key. That
				// happens, for example, with a name moved into this list whose change has not been
				// written yet; such a name gets the commit message instead of its data.
				if ((string)rKey.GetValue(SelectedKey,"Bugger") !="Bugger")
				{
					sMessage = "Value : " + SelectedKey + "\n\nExecute : " + rKey.GetValue(SelectedKey);
				}
				else
				{
					sMessage = "Changes must be Commited\nbefore this Data is available.";
				}

				rKey.Close();
				sKey.Close();
			}
			else
			{
				sMessage = "Please Click on an Item";
			}
			MessageBox.Show(sMessage, "StopRun Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Opens the selected .lnk file from AllStart and shows its path, target, arguments and
		/// description. A listed name with no matching file in AllStart gets the commit message.
		/// </summary>
		private void AllStartUpLinks_DoubleClick(object sender, System.EventArgs e)
		{
			string sMessage = "";
			if (AllStartUpLinks.Items.Count < 1)
			{
				sMessage = "No Items Available";
			}
			else if (AllStartUpLinks.SelectedIndex != -1)
			{
				string SelectedKey = (string)AllStartUpLinks.Items[AllStartUpLinks.SelectedIndex];
				
				ShellLink IconLink = new ShellLink();
				if (System.IO.File.Exists(AllStart + "\\" + SelectedKey))
				{
					IconLink.Open(AllStart + "\\" + SelectedKey);
					sMessage = "Link Name : " + IconLink.ShortCutFile.ToString() + "\n\n" +
								"Target : " + IconLink.Target.ToString() + "\n\n" +
								"Arguments : " + IconLink.Arguments.ToString() + "\n\n" +
								"Description : " + IconLink.Description.ToString();
				}
				else
				{
					sMessage = "Changes must be Commited\nbefore this Data is available.\n" +
						"\nOr No file Found.";
				}
			}
			else
			{
				sMessage = "Please Choose a Single Value";
			}
			MessageBox.Show(sMessage, "StopRun Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Same as AllStartUpLinks_DoubleClick, but reads the file from the Start folder.
		/// </summary>
		private void StartUpLinks_DoubleClick(object sender, System.EventArgs e)
		{
			string sMessage = "";
			if (StartUpLinks.Items.Count < 1)
			{
				sMessage = "No Items Available";
			}
			else if (StartUpLinks.SelectedIndex != -1)
			{
				string SelectedKey = (string)StartUpLinks.Items[StartUpLinks.SelectedIndex];
				
				ShellLink IconLink = new ShellLink();
				if (System.IO.File.Exists(Start + "\\" + SelectedKey))
				{
					IconLink.Open(Start + "\\" + SelectedKey);
					sMessage = "Link Name : " + IconLink.ShortCutFile.ToString() + "\n\n" +
						"Target : " + IconLink.Target.ToString() + "\n\n" +
						"Arguments : " + IconLink.Arguments.ToString() + "\n\n" +
						"Description : " + IconLink.Description.ToString();
				}
				else
				{
					sMessage = "Changes must be Commited\nbefore this Data is available.\n" +
						"\nOr No file Found.";
				}
			}
			else
			{
				sMessage = "Please Choose a Single Value";
			}
			MessageBox.Show(sMessage, "StopRun Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Each tab's Leave handler clears the selections in both of its lists, so earlier
		/// selections are gone when the user returns to that tab.
		/// </summary>
		private void AllUserTab_Leave(object sender, System.EventArgs e)
		{
			AllUserRun.ClearSelected();
			AllUserMinus.ClearSelected();
		}

		private void AllServTab_Leave(object sender, System.EventArgs e)
		{
			AllServRun.ClearSelected();
			AllServMinus.ClearSelected();
		}

		private void CurrentUserTab_Leave(object sender, System.EventArgs e)
		{
			CurrentUserRun.ClearSelected();
			CurrentUserMinus.ClearSelected();
		}

		private void AllStartUpTab_Leave(object sender, System.EventArgs e)
		{
			AllStartUpLinks.ClearSelected();
			AllStartUpMinus.ClearSelected();
		}

		private void StartTab_Leave(object sender, System.EventArgs e)
		{
			StartUpLinks.ClearSelected();
			StartUpMinus.ClearSelected();
		}

		/// <summary>
		/// Selected names are copied to Transfer first and moved afterwards. Removing items from
		/// AllUserRun while walking its indexes would shift the items not yet checked.
		/// </summary>
		private void AllUserToMinusBtn_Click(object sender, System.EventArgs e)
		{
			Transfer.Items.Clear();
		
			for (int i=0; i<AllUserRun.Items.Count; i++)
			{
				if (AllUserRun.GetSelected(i) ==true)
				{
					Transfer.Items.Add(AllUserRun.Items[i].ToString());
				}
			}
			for(int i=0; i<Transfer.Items.Count; i++)
			{
				AllUserMinus.Items.Add(Transfer.Items[i]);
				// Remove takes out the item equal to the moved name, not one that merely
				// starts with it or differs only in case.
				AllUserRun.Items.Remove(Transfer.Items[i]);
			}
			AllUserRun.ClearSelected();
			// Reset and Apply are enabled, and the change is recorded, only when something moved.
			if (Transfer.Items.Count > 0)
			{
				lChanged = true;
				ResetBtn.Enabled = true;
				ApplyBtn.Enabled = true;
				MMReset.Enabled = true;
				MMApply.Enabled = true;
			}
		}
	
		/// <summary>
		/// The reverse of AllUserToMinusBtn_Click: selected Minus names go back to the Run list,
		/// with the same Transfer staging and change flags.
		/// </summary>
		private void AllUserToRunBtn_Click(object sender, System.EventArgs e)
		{
			Transfer.Items.Clear();
			for (int i=0; i<AllUserMinus.Items.Count; i++)
			{
				if (AllUserMinus.GetSelected(i) ==true)
				{
					Transfer.Items.Add(AllUserMinus.Items[i].ToString());
				}
			}
			for(int i=0; i<Transfer.Items.Count; i++)
			{
				AllUserRun.Items.Add(Transfer.Items[i]);
				AllUserMinus.Items.Remove(Transfer.Items[i]);
			}
			AllUserMinus.ClearSelected();
			if (Transfer.Items.Count > 0)
			{
				lChanged = true;
				ResetBtn.Enabled = true;
				ApplyBtn.Enabled = true;
				MMReset.Enabled = true;
				MMApply.Enabled = true;
			}
		}

		/// <summary>
		/// Same staging pattern as AllUserToMinusBtn_Click, applied to the AllServ pair.
		/// </summary>
		private void AllServToMinusBtn_Click(object sender, System.EventArgs e)
		{
			Transfer.Items.Clear();
		
			for (int i=0; i<AllServRun.Items.Count; i++)
			{
				if (AllServRun.GetSelected(i) ==true)
				{
					Transfer.Items.Add(AllServRun.Items[i].ToString());
				}
			}
			for(int i=0; i<Transfer.Items.Count; i++)
			{
				AllServMinus.Items.Add(Transfer.Items[i]);
				AllServRun.Items.Remove(Transfer.Items[i]);
			}
			AllServRun.ClearSelected();
			if (Transfer.Items.Count > 0)
			{
				lChanged = true;
				ResetBtn.Enabled = true;
				ApplyBtn.Enabled = true;
				MMReset.Enabled = true;
				MMApply.Enabled = true;
			}
		}
	
		/// <summary>
		/// Returns the selected AllServMinus names to AllServRun.
		/// </summary>
		private void AllServToRunBtn_Click(object sender, System.EventArgs e)
		{
			Transfer.Items.Clear();
			for (int i=0; i<AllServMinus.Items.Count; i++)
			{
				if (AllServMinus.GetSelected(i) ==true)
				{
					Transfer.Items.Add(AllServMinus.Items[i].ToString());
				}
			}
			for(int i=0; i<Transfer.Items.Count; i++)
			{
				AllServRun.Items.Add(Transfer.Items[i]);
				AllServMinus.Items.Remove(Transfer.Items[i]);
			}
			AllServMinus.ClearSelected();
			if (Transfer.Items.Count > 0)
			{
				lChanged = true;
				ResetBtn.Enabled = true;
				ApplyBtn.Enabled = true;
				MMReset.Enabled = true;
				MMApply.Enabled = true;
			}
		}

		/// <summary>
		/// Same staging pattern, applied to the HKCU pair.
		/// </summary>
		private void CurrentUserToMinusBtn_Click(object sender, System.EventArgs e)
		{
			Transfer.Items.Clear();
		
			for (int i=0; i<CurrentUserRun.Items.Count; i++)
			{
				if (CurrentUserRun.GetSelected(i) ==true)
				{
					Transfer.Items.Add(CurrentUserRun.Items[i].ToString());
				}
			}
			for(int i=0; i<Transfer.Items.Count; i++)
			{
				CurrentUserMinus.Items.Add(Transfer.Items[i]);
				CurrentUserRun.Items.Remove(Transfer.Items[i]);
			}
			CurrentUserRun.ClearSelected();
			if (Transfer.Items.Count > 0)
			{
				lChanged = true;
				ResetBtn.Enabled = true;
				ApplyBtn.Enabled = true;
				MMReset.Enabled = true;
				MMApply.Enabled = true;
			}
		}
	
		/// <summary>
		/// Returns the selected CurrentUserMinus names to CurrentUserRun.
		/// </summary>
		private void CurrentUserToRunBtn_Click(object sender, System.EventArgs e)
		{
			Transfer.Items.Clear();
			for (int i=0; i<CurrentUserMinus.Items.Count; i++)
			{
				if (CurrentUserMinus.GetSelected(i) ==true)
				{
					Transfer.Items.Add(CurrentUserMinus.Items[i].ToString());
				}
			}
			for(int i=0; i<Transfer.Items.Count; i++)
			{
				CurrentUserRun.Items.Add(Transfer.Items[i]);
				CurrentUserMinus.Items.Remove(Transfer.Items[i]);
			}
			CurrentUserMinus.ClearSelected();
			if (Transfer.Items.Count > 0)
			{
				lChanged = true;
				ResetBtn.Enabled = true;
				ApplyBtn.Enabled = true;
				MMReset.Enabled = true;
				MMApply.Enabled = true;
			}
		}

		/// <summary>
		/// Same staging pattern, applied to the all-user StartUp pair; only list items change, and
		/// no file is touched here.
		/// </summary>
		private void AllStartUpToMinusBtn_Click(object sender, System.EventArgs e)
		{
			Transfer.Items.Clear();
		
			for (int i=0; i<AllStartUpLinks.Items.Count; i++)
			{
				if (AllStartUpLinks.GetSelected(i) ==true)
				{
					Transfer.Items.Add(AllStartUpLinks.Items[i].ToString());
				}
			}
			for(int i=0; i<Transfer.Items.Count; i++)
			{
				AllStartUpMinus.Items.Add(Transfer.Items[i]);
				AllStartUpLinks.Items.Remove(Transfer.Items[i]);
			}
			AllStartUpLinks.ClearSelected();
			if (Transfer.Items.Count > 0)
			{
				lChanged = true;
				ResetBtn.Enabled = true;
				ApplyBtn.Enabled = true;
				MMReset.Enabled = true;
				MMApply.Enabled = true;
			}
		}

		/// <summary>
		/// Returns the selected AllStartUpMinus names to AllStartUpLinks.
		/// </summary>
		private void AllStartUpToRunBtn_Click(object sender, System.EventArgs e)
		{
			Transfer.Items.Clear();
			for (int i=0; i<AllStartUpMinus.Items.Count; i++)
			{
				if (AllStartUpMinus.GetSelected(i) ==true)
				{
					Transfer.Items.Add(AllStartUpMinus.Items[i].ToString());
				}
			}
			for(int i=0; i<Transfer.Items.Count; i++)
			{
				AllStartUpLinks.Items.Add(Transfer.Items[i]);
				AllStartUpMinus.Items.Remove(Transfer.Items[i]);
			}
			AllStartUpMinus.ClearSelected();
			if (Transfer.Items.Count > 0)
			{
				lChanged = true;
				ResetBtn.Enabled = true;
				ApplyBtn.Enabled = true;
				MMReset.Enabled = true;
				MMApply.Enabled = true;
			}
		}

		/// <summary>
		/// Same staging pattern, applied to the current-user StartUp pair.
		/// </summary>
		private void StartUpToMinusBtn_Click(object sender, System.EventArgs e)
		{
			Transfer.Items.Clear();
		
			for (int i=0; i<StartUpLinks.Items.Count; i++)
			{
				if (StartUpLinks.GetSelected(i) ==true)
				{
					Transfer.Items.Add(StartUpLinks.Items[i].ToString());
				}
			}
			for(int i=0; i<Transfer.Items.Count; i++)
			{
				StartUpMinus.Items.Add(Transfer.Items[i]);
				StartUpLinks.Items.Remove(Transfer.Items[i]);
			}
			StartUpLinks.ClearSelected();
			if (Transfer.Items.Count > 0)
			{
				lChanged = true;
				ResetBtn.Enabled = true;
				ApplyBtn.Enabled = true;
				MMReset.Enabled = true;
				MMApply.Enabled = true;
			}
		}

		/// <summary>
		/// Returns the selected StartUpMinus names to StartUpLinks.
		/// </summary>
		private void StartUpToRunBtn_Click(object sender, System.EventArgs e)
		{
			Transfer.Items.Clear();
			for (int i=0; i<StartUpMinus.Items.Count; i++)
			{
				if (StartUpMinus.GetSelected(i) ==true)
				{
					Transfer.Items.Add(StartUpMinus.Items[i].ToString());
				}
			}
			for(int i=0; i<Transfer.Items.Count; i++)
			{
				StartUpLinks.Items.Add(Transfer.Items[i]);
				StartUpMinus.Items.Remove(Transfer.Items[i]);
			}
			StartUpMinus.ClearSelected();
			if (Transfer.Items.Count > 0)
			{
				lChanged = true;
				ResetBtn.Enabled = true;
				ApplyBtn.Enabled = true;
				MMReset.Enabled = true;
				MMApply.Enabled = true;
			}
		}

		/// <summary>
		/// Brings the window back from the tray and hides the tray icon, the reverse of
		/// ToTray_Click.
		/// </summary>
		private void STPopUpRestore_Click(object sender, System.EventArgs e)
		{
			this.Show();
			SysTray.Visible = false;
			this.BringToFront();
			this.Focus();
		}

		/// <summary>
		/// The tooltip changes only when Check is enabled; otherwise it keeps its previous text,
		/// such as the "NOT Monitoring" text set by the toggles.
		/// </summary>
		private void ToTray_Click(object sender, System.EventArgs e)
		{
			SysTray.Visible = true;
			if (Check.Enabled == true)
			{
				SysTray.Text = "StopRun - Monitoring Enabled / Right Click for Menu";
			}
			this.Hide();
		}

		/// <summary>
		/// The check box has already toggled when Click fires. Its new state is copied to both menu
		/// items and used to switch Check, IconTimer and Monitor together.
		/// </summary>
		private void MonBox_Click(object sender, System.EventArgs e)
		{
			STPopUpMonReg.Checked = MonBox.Checked;
			MMMonReg.Checked = MonBox.Checked;
			Check.Enabled = MonBox.Checked;
			IconTimer.Enabled = MonBox.Checked;
			if (IconTimer.Enabled == false)
			{
				SysTray.Icon = this.Icon;
				SysTray.Text = "StopRun - NOT Monitoring / Right Click for Menu";
				Monitor(false);
			}
			else
			{
				Monitor(true);
			}
			
			RegistryKey sKey = Registry.CurrentUser;
			RegistryKey rKey = sKey.CreateSubKey(STOPRUN_KEY);
			int nMon = 0;
			if (MonBox.Checked)
			{
				nMon = 1;
			}
			// Stored as 1 or 0; MainForm_Closed writes the same value again when the form closes.
			rKey.SetValue("Monitor", nMon);
			rKey.Close();
			sKey.Close();
		}

		/// <summary>
		/// The menu item flips its own Checked, then MonBox and the main-menu item copy it. The
		/// rest repeats MonBox_Click, including saving Monitor.
		/// </summary>
		private void STPopUpMonReg_Click(object sender, System.EventArgs e)
		{
			STPopUpMonReg.Checked = !STPopUpMonReg.Checked;
			MMMonReg.Checked = STPopUpMonReg.Checked;
			MonBox.Checked = STPopUpMonReg.Checked;
			Check.Enabled = MonBox.Checked;
			IconTimer.Enabled = MonBox.Checked;
			if (IconTimer.Enabled == false)
			{
				SysTray.Icon = this.Icon;
				SysTray.Text = "StopRun - NOT Monitoring / Right Click for Menu";
				Monitor(false);
			}
			else
			{
				Monitor(true);
			}
			
			RegistryKey sKey = Registry.CurrentUser;
			RegistryKey rKey = sKey.CreateSubKey(STOPRUN_KEY);
			int nMon = 0;
			if (MonBox.Checked)
			{
				nMon = 1;
			}
			rKey.SetValue("Monitor", nMon);
			rKey.Close();
			sKey.Close();
		}
		/// <summary>
		/// Capitalizes only the first character; for example, "notepad" gives "Notepad". An empty
		/// string makes Substring(0,1) throw, which happens for a picked file named only ".exe".
		/// </summary>
		private string FirstLetter(string MyString)
		{
			return MyString.Substring(0,1).ToUpper() + MyString.Substring(1);
		}
		/// <summary>
		/// Writes the picked program into HKLM RUN_KEY at once. For example, "C:\Tools\notepad.exe"
		/// is stored under "Notepad - **StopRun Entry**" with the full path as its data. An
		/// existing value with that name is overwritten, so two programs with the same file name
		/// share one entry.
		/// </summary>
		private void AllUserAddBtn_Click(object sender, System.EventArgs e)
		{
			OpenDialog.InitialDirectory = ProgDir;
			
			if (OpenDialog.ShowDialog() == DialogResult.OK)
			{
				string RunItem = OpenDialog.FileName;
				string RunName = System.IO.Path.GetFileNameWithoutExtension(RunItem);
				RunName = FirstLetter(RunName) + " - **StopRun Entry**";

				RegistryKey sKey = Registry.LocalMachine;
				RegistryKey rKey = sKey.CreateSubKey(RUN_KEY);
				rKey.SetValue(RunName, RunItem);
				rKey.Close();
				// Calls the Reset button's handler so the lists pick up the new value.
				ResetBtn_Click(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Same as AllUserAddBtn_Click, but writes into HKLM RUN_SERV_KEY.
		/// </summary>
		private void AllServAddBtn_Click(object sender, System.EventArgs e)
		{
			OpenDialog.InitialDirectory = ProgDir;
			
			if (OpenDialog.ShowDialog() == DialogResult.OK)
			{
				string RunItem = OpenDialog.FileName;
				string RunName = System.IO.Path.GetFileNameWithoutExtension(RunItem);
				RunName = FirstLetter(RunName) + " - **StopRun Entry**";

				RegistryKey sKey = Registry.LocalMachine;
				RegistryKey rKey = sKey.CreateSubKey(RUN_SERV_KEY);
				rKey.SetValue(RunName, RunItem);
				rKey.Close();
				ResetBtn_Click(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Same as AllUserAddBtn_Click, but writes into HKCU RUN_KEY.
		/// </summary>
		private void CurrentUserAddBtn_Click(object sender, System.EventArgs e)
		{
			OpenDialog.InitialDirectory = ProgDir;
			
			if (OpenDialog.ShowDialog() == DialogResult.OK)
			{
				string RunItem = OpenDialog.FileName;
				string RunName = System.IO.Path.GetFileNameWithoutExtension(RunItem);
				RunName = FirstLetter(RunName) + " - **StopRun Entry**";
				
				RegistryKey sKey = Registry.CurrentUser;
				RegistryKey rKey = sKey.CreateSubKey(RUN_KEY);
				rKey.SetValue(RunName,RunItem);
				rKey.Close();
				ResetBtn_Click(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// LinkType must be set before ShowDialog because AddIt.LinkCreate reads it. Checking the
		/// hidden all-user box sends the new link to AllStart and its record to AllLinks.
		/// </summary>
		private void AllStartUpAddBtn_Click(object sender, System.EventArgs e)
		{
			LinkType = "ALL";
			AddIt NewLink = new AddIt();
			NewLink.AllUserStartMenuShortcut = true;
			// AddIt ends with DialogResult.OK once it has made the link.
			if (NewLink.ShowDialog() == DialogResult.OK)
			{
				ResetBtn_Click(this, EventArgs.Empty);
			}	
			// ShowDialog does not dispose the form when it closes, so it is disposed here after
			// its result has been read.
			NewLink.Dispose();
		}

		private void StartUpAddBtn_Click(object sender, System.EventArgs e)
		{
			// With LinkType "CURRENT" and the all-user box clear, LinkCreate saves into Start and
			// records under UserLinks. It also reapplies the hot key and display mode before
			// making any copies.
			LinkType = "CURRENT";
			AddIt NewLink = new AddIt();
			NewLink.UserStartMenuShortcut = true;
			if (NewLink.ShowDialog() == DialogResult.OK)
			{
				ResetBtn_Click(this, EventArgs.Empty);
			}
			NewLink.Dispose();
		}

		/// <summary>
		/// Deletes the selected names from both the enabled (Run) and disabled (Minus) keys. A name
		/// missing from the key (moved but not yet applied) is left alone, and the count comparison
		/// reports it as not removed.
		/// </summary>
		private void AllUserDeleteBtn_Click(object sender, System.EventArgs e)
		{
			RegistryKey sKey = Registry.LocalMachine;
			RegistryKey rKey = sKey.CreateSubKey(RUN_KEY);
			for (int x = 0; x < AllUserRun.Items.Count; x++)
			{
				string RunItem = AllUserRun.Items[x].ToString();
				if (AllUserRun.GetSelected(x) == true)
				{
					// DeleteValue with false does not throw for a missing name, so success is
					// judged by ValueCount dropping by exactly one.
					int cVal = rKey.ValueCount;
					rKey.DeleteValue(RunItem, false);
					if (rKey.ValueCount == (cVal - 1))
					{
						MessageBox.Show("\n" + RunItem + " Removed from Registry.\n", "StopRun", 
											MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						MessageBox.Show("Unable to Remove " + RunItem + " from Registry.\n\tIt may be Protected(See Help)", "StopRun",
							                MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
			rKey.Close();

			// Then deletes the Minus list's selected names from HKLM MINUS_KEY, using the same
			// count check.
			rKey = sKey.CreateSubKey(MINUS_KEY);
			for (int x = 0; x < AllUserMinus.Items.Count; x++)
			{
				string RunItem = AllUserMinus.Items[x].ToString();
				if (AllUserMinus.GetSelected(x) == true)
				{
					int cVal = rKey.ValueCount;
					rKey.DeleteValue(RunItem, false);
					if (rKey.ValueCount == (cVal - 1))
					{
						MessageBox.Show("\n" + RunItem + " Removed from Registry.\n", "StopRun", 
							MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						MessageBox.Show("Unable to Remove " + RunItem + " from Registry.\n\tIt may be Protected(See Help)", "StopRun",
							MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
			rKey.Close();
			sKey.Close();
			ResetBtn_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Same two passes as AllUserDeleteBtn_Click, on RUN_SERV_KEY and MINUS_SERV_KEY.
		/// </summary>
		private void AllServDeleteBtn_Click(object sender, System.EventArgs e)
		{
			RegistryKey sKey = Registry.LocalMachine;
			RegistryKey rKey = sKey.CreateSubKey(RUN_SERV_KEY);
			for (int x = 0; x < AllServRun.Items.Count; x++)
			{
				string RunItem = AllServRun.Items[x].ToString();
				if (AllServRun.GetSelected(x) == true)
				{
					int cVal = rKey.ValueCount;
					rKey.DeleteValue(RunItem, false);
					if (rKey.ValueCount == (cVal - 1))
					{
						MessageBox.Show("\n" + RunItem + " Removed from Registry.\n", "StopRun", 
							MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						MessageBox.Show("Unable to Remove " + RunItem + " from Registry.\n\tIt may be Protected(See Help)", "StopRun",
							MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
			rKey.Close();

			rKey = sKey.CreateSubKey(MINUS_SERV_KEY);
			for (int x = 0; x < AllServMinus.Items.Count; x++)
			{
				string RunItem = AllServMinus.Items[x].ToString();
				if (AllServMinus.GetSelected(x) == true)
				{
					int cVal = rKey.ValueCount;
					rKey.DeleteValue(RunItem, false);
					if (rKey.ValueCount == (cVal - 1))
					{
						MessageBox.Show("\n" + RunItem + " Removed from Registry.\n", "StopRun", 
							MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						MessageBox.Show("Unable to Remove " + RunItem + " from Registry.\n\tIt may be Protected(See Help)", "StopRun",
							MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
			rKey.Close();
			sKey.Close();
			ResetBtn_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Same two passes under HKCU, on RUN_KEY and MINUS_KEY.
		/// </summary>
		private void CurrentUserDeleteBtn_Click(object sender, System.EventArgs e)
		{
			RegistryKey sKey = Registry.CurrentUser;
			RegistryKey rKey = sKey.CreateSubKey(RUN_KEY);
			for (int x = 0; x < CurrentUserRun.Items.Count; x++)
			{
				string RunItem = CurrentUserRun.Items[x].ToString();
				if (CurrentUserRun.GetSelected(x) == true)
				{
					int cVal = rKey.ValueCount;
					rKey.DeleteValue(RunItem, false);
					if (rKey.ValueCount == (cVal - 1))
					{
						MessageBox.Show("\n" + RunItem + " Removed from Registry.\n", "StopRun", 
							MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						MessageBox.Show("Unable to Remove " + RunItem + " from Registry.\n\tIt may be Protected(See Help)", "StopRun",
							MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
			rKey.Close();
			
			rKey = sKey.CreateSubKey(MINUS_KEY);
			for (int x = 0; x < CurrentUserMinus.Items.Count; x++)
			{
				string RunItem = CurrentUserMinus.Items[x].ToString();
				if (CurrentUserMinus.GetSelected(x) == true)
				{
					int cVal = rKey.ValueCount;
					rKey.DeleteValue(RunItem, false);
					if (rKey.ValueCount == (cVal - 1))
					{
						MessageBox.Show("\n" + RunItem + " Removed from Registry.\n", "StopRun", 
							MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						MessageBox.Show("Unable to Remove " + RunItem + " from Registry.\n\tIt may be Protected(See Help)", "StopRun",
							MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
			rKey.Close();
			sKey.Close();
			ResetBtn_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Both lists stand for files in AllStart, so a selected name from either list is deleted
		/// from that folder.
		/// </summary>
		private void AllStartUpDeleteBtn_Click(object sender, System.EventArgs e)
		{
			for (int x = 0; x < AllStartUpLinks.Items.Count; x++)
			{
				string fName = AllStartUpLinks.Items[x].ToString();
				string RunItem = AllStart + "\\" + AllStartUpLinks.Items[x].ToString();
				if (AllStartUpLinks.GetSelected(x) == true)
				{
					// File.Delete does not throw for a missing file, so the message appears even
					// when there was nothing to delete.
					System.IO.File.Delete(RunItem);
					MessageBox.Show("\n" + fName + " Deleted from All User Startup Folder.\n", "StopRun", 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			for (int x = 0; x < AllStartUpMinus.Items.Count; x++)
			{
				string fName = AllStartUpMinus.Items[x].ToString();
				string RunItem = AllStart + "\\" + AllStartUpMinus.Items[x].ToString();
				if (AllStartUpMinus.GetSelected(x) == true)
				{
					System.IO.File.Delete(RunItem);
					MessageBox.Show("\n" + fName + " Deleted from All User Startup Folder.\n", "StopRun", 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			ResetBtn_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Same as AllStartUpDeleteBtn_Click, but works on files in the Start folder.
		/// </summary>
		private void StartUpDeleteBtn_Click(object sender, System.EventArgs e)
		{
			for (int x = 0; x < StartUpLinks.Items.Count; x++)
			{
				string fName = StartUpLinks.Items[x].ToString();
				string RunItem = Start + "\\" + StartUpLinks.Items[x].ToString();
				if (StartUpLinks.GetSelected(x) == true)
				{
					System.IO.File.Delete(RunItem);
					MessageBox.Show("\n" + fName + " Deleted from All User Startup Folder.\n", "StopRun", 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			for (int x = 0; x < StartUpMinus.Items.Count; x++)
			{
				string fName = StartUpMinus.Items[x].ToString();
				string RunItem = Start + "\\" + StartUpMinus.Items[x].ToString();
				if (StartUpMinus.GetSelected(x) == true)
				{
					System.IO.File.Delete(RunItem);
					MessageBox.Show("\n" + fName + " Deleted from All User Startup Folder.\n", "StopRun", 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			ResetBtn_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Warns when moves were made (lChanged) but Commited is false. Then saves the tray and
		/// monitoring check boxes as 1 or 0 under STOPRUN_KEY.
		/// </summary>
		private void MainForm_Closed(object sender, System.EventArgs e)
		{
			if ((Commited == false)&&(lChanged))
			{
				MessageBox.Show("Changes Not Commited", "StopRun", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			RegistryKey sKey = Registry.CurrentUser;
			RegistryKey rKey = sKey.CreateSubKey(STOPRUN_KEY);
			if (SysTrayBox.Checked)
			{
				rKey.SetValue("Iconized", 1);
			}
			else
			{
				rKey.SetValue("Iconized", 0);
			}
			if (MonBox.Checked)
			{
				rKey.SetValue("Monitor", 1);
			}
			else
			{
				rKey.SetValue("Monitor", 0);
			}
			rKey.Close();
		}
		/// <summary>
		/// Writes a .lnk file back into AllStart when UserType is "ALL", or into Start for any
		/// other UserType. The data comes from the record AddIt.LinkWriteReg stored under AllLinks
		/// or UserLinks. Only LinkName's file name is used, as both the subkey name and the file
		/// name; for example, "D:\old\tool.lnk" reads "...\UserLinks\tool.lnk" and saves to Start +
		/// "\tool.lnk".
		/// </summary>
		private bool RestoreToDisk(string UserType, string LinkName)
		{
			string LinkKey = "";
			string LD = "";
			if (UserType == "ALL")
			{
				LinkKey = "Software\\Miretro\\StopRun(.NET)\\AllLinks\\" + System.IO.Path.GetFileName(LinkName);
				LD = AllStart;
			}
			else
			{
				LinkKey = "Software\\Miretro\\StopRun(.NET)\\UserLinks\\" + System.IO.Path.GetFileName(LinkName);
				LD = Start;
			}

			RegistryKey sKey = Registry.CurrentUser;
			// When no record exists, CreateSubKey creates an empty key; GetValue then returns
			// null, and unboxing HotKey or ShowState throws.
			RegistryKey rKey = sKey.CreateSubKey(LinkKey);

			ShellLink MyLink = new ShellLink();

			MyLink.Arguments = (string)rKey.GetValue("Args");
			MyLink.Description = (string)rKey.GetValue("Desc");
			MyLink.Target = (string)rKey.GetValue("Target");
			// LinkWriteReg and WriteToReg store HotKey and ShowState as ints (DWORD).
			MyLink.HotKey = (Keys)(int)rKey.GetValue("HotKey");
			MyLink.IconPath = (string)rKey.GetValue("Icon");
			// A missing IconIndex reads as 0.
			MyLink.IconIndex = (int)rKey.GetValue("IconIndex", 0);
			MyLink.WorkingDirectory = (string)rKey.GetValue("Working");

			MyLink.ShortCutFile = LD + "\\" + System.IO.Path.GetFileName(LinkName);

			// Codes 1 to 3 are AddIt's list rows Normal, Maximized and Minimized. The values 0 and
			// -1 fall through to default and give a normal window.
			int nShow = (int)rKey.GetValue("ShowState");
			rKey.Close();
			switch (nShow)
			{
				case 1 : 
					MyLink.DisplayMode = ShellLink.LinkDisplayMode.edmNormal;
					break;
				case 2 :
					MyLink.DisplayMode = ShellLink.LinkDisplayMode.edmMaximized;
					break;
				case 3 :
					MyLink.DisplayMode = ShellLink.LinkDisplayMode.edmMinimized;
					break;
				default:
					MyLink.DisplayMode = ShellLink.LinkDisplayMode.edmNormal;
					break;
			}

			MyLink.Save();
			
			// True only if the rebuilt file now exists at the path built from LD.
			return (System.IO.File.Exists(MyLink.ShortCutFile));
		}
	}
}

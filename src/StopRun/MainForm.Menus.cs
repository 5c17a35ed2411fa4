using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

namespace StopRun
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Asks the monitor's question. It has no owner window, so it also shows while the form
		/// is hidden in the tray.
		/// </summary>
		private DialogResult Slide(string text)
		{
			return MessageBox.Show(text, "StopRun Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		/// <summary>
		/// The seconds a Monitor Interval menu item stands for, from its text ("10 Seconds").
		/// </summary>
		private int MenuSeconds(MenuItem Item)
		{
			return Convert.ToInt32(Item.Text.Split(' ')[0]);
		}

		/// <summary>
		/// Sets the check interval and marks it in the buttons, the Monitoring menu and the tray
		/// menu.
		/// </summary>
		private void SetIntBtn(int seconds)
		{
			Check.Interval = seconds * 1000;
			foreach (Button Btn in MonIntGroup.Controls)
			{
				Btn.BackColor = (Convert.ToInt32(Btn.Tag) == seconds) ? SystemColors.ActiveCaption : SystemColors.Control;
			}
			foreach (MenuItem Item in MMMonInt.MenuItems)
			{
				Item.Checked = (MenuSeconds(Item) == seconds);
			}
			foreach (MenuItem Item in PUMIMenu.MenuItems)
			{
				Item.Checked = (MenuSeconds(Item) == seconds);
			}
		}

		/// <summary>
		/// Saves one setting under the current user's StopRun key.
		/// </summary>
		private void SaveSetting(string Name, object Value)
		{
			RegistryKey rKey = Registry.CurrentUser.CreateSubKey(STOPRUN_KEY);
			rKey.SetValue(Name, Value);
			rKey.Close();
		}

		private void SecBtn_Click(object sender, System.EventArgs e)
		{
			int seconds = Convert.ToInt32(((Button)sender).Tag);
			SetIntBtn(seconds);
			SaveSetting("PollInterval", seconds);
		}

		private void MMSec_Click(object sender, System.EventArgs e)
		{
			int seconds = MenuSeconds((MenuItem)sender);
			SetIntBtn(seconds);
			SaveSetting("PollInterval", seconds);
		}

		private void PUMISec_Click(object sender, System.EventArgs e)
		{
			MMSec_Click(sender, e);
		}

		private void SysTrayBox_Click(object sender, System.EventArgs e)
		{
			MMStartasIcon.Checked = SysTrayBox.Checked;
			SaveSetting("Iconized", SysTrayBox.Checked ? 1 : 0);
		}

		private void MMStartasIcon_Click(object sender, System.EventArgs e)
		{
			SysTrayBox.Checked = !MMStartasIcon.Checked;
			SysTrayBox_Click(sender, e);
		}

		private void MMMonReg_Click(object sender, System.EventArgs e)
		{
			STPopUpMonReg_Click(sender, e);
		}

		private void ROMon_Click(object sender, System.EventArgs e)
		{
			ROMon.Checked = !ROMon.Checked;
		}

		private void Animate_Click(object sender, System.EventArgs e)
		{
			Animate.Checked = !Animate.Checked;
			IconTimer.Enabled = Animate.Checked;
			if (!Animate.Checked)
			{
				SysTray.Icon = this.Icon;
			}
			SaveSetting("Animate", Animate.Checked.ToString());
		}

		// The tray icon of MainForm.resx, read once for the animation
		private Icon TrayIcon;

		/// <summary>
		/// Swaps the tray icon between the window's icon and the tray icon of MainForm.resx.
		/// </summary>
		private void IconTimer_Tick(object sender, System.EventArgs e)
		{
			if (TrayIcon == null)
			{
				TrayIcon = (Icon)new System.Resources.ResourceManager(typeof(MainForm)).GetObject("SysTray.Icon");
			}
			if (SysTray.Icon == this.Icon)
			{
				SysTray.Icon = TrayIcon;
			}
			else
			{
				SysTray.Icon = this.Icon;
			}
		}

		/// <summary>
		/// Empties a RunOnce key: every value goes.
		/// </summary>
		private void ClearRunOnce(RegistryKey Root)
		{
			RegistryKey rKey = Root.CreateSubKey(RUN_ONCE_KEY);
			foreach (string Name in rKey.GetValueNames())
			{
				rKey.DeleteValue(Name);
			}
			rKey.Close();
		}

		/// <summary>
		/// Empties a RunOnceEx key: its subkeys and its "Title" and "Flags" values go.
		/// </summary>
		private void ClearRunOnceEx(RegistryKey Root)
		{
			RegistryKey rKey = Root.CreateSubKey(RUN_ONCEEX_KEY);
			foreach (string Name in rKey.GetSubKeyNames())
			{
				rKey.DeleteSubKeyTree(Name);
			}
			rKey.DeleteValue("Title", false);
			rKey.DeleteValue("Flags", false);
			rKey.Close();
		}

		private void ClearRO_Click(object sender, System.EventArgs e)
		{
			ClearRunOnce(Registry.LocalMachine);
		}

		private void ClearROE_Click(object sender, System.EventArgs e)
		{
			ClearRunOnceEx(Registry.LocalMachine);
		}

		private void ClearCRO_Click(object sender, System.EventArgs e)
		{
			ClearRunOnce(Registry.CurrentUser);
		}

		private void ClearCROE_Click(object sender, System.EventArgs e)
		{
			ClearRunOnceEx(Registry.CurrentUser);
		}

		/// <summary>
		/// Writes a Winlogon value and shows it in its box; a null Value removes it.
		/// </summary>
		private void SetWinlogon(RegistryKey Root, string Name, string Value, TextBox Box)
		{
			RegistryKey rKey = Root.CreateSubKey(WINLOGON_PATH);
			if (Value == null)
			{
				rKey.DeleteValue(Name, false);
			}
			else
			{
				rKey.SetValue(Name, Value);
			}
			rKey.Close();
			Box.Text = Value;
		}

		private void AUShellRstBtn_Click(object sender, System.EventArgs e)
		{
			SetWinlogon(Registry.LocalMachine, "Shell", "Explorer.exe", AUShellBox);
		}

		private void AULogonRstBtn_Click(object sender, System.EventArgs e)
		{
			SetWinlogon(Registry.LocalMachine, "UIHost", "logonui.exe", AULogonBox);
		}

		private void AUInitRstBtn_Click(object sender, System.EventArgs e)
		{
			SetWinlogon(Registry.LocalMachine, "Userinit", Environment.SystemDirectory + "\\userinit.exe,", AUInitBox);
		}

		private void CUShellRstBtn_Click(object sender, System.EventArgs e)
		{
			SetWinlogon(Registry.CurrentUser, "Shell", null, CUShellBox);
		}

		private void CULogonRstBtn_Click(object sender, System.EventArgs e)
		{
			SetWinlogon(Registry.CurrentUser, "UIHost", null, CULogonBox);
		}

		private void CUInitRstBtn_Click(object sender, System.EventArgs e)
		{
			SetWinlogon(Registry.CurrentUser, "Userinit", null, CUInitBox);
		}

		private void RegBtn_Click(object sender, System.EventArgs e)
		{
			DonateForm Donate = new DonateForm();
			if (Donate.ShowDialog() == DialogResult.OK)
			{
				RegBtn.Visible = false;
			}
		}

		private void MMWeb_Click(object sender, System.EventArgs e)
		{
			Process Web = new Process();
			Web.StartInfo.FileName = "http://www.stoprun.example/";
			Web.Start();
		}

		/// <summary>
		/// A right-button press selects the item under the pointer, unless it is already
		/// selected, so that the right-click menu acts on it.
		/// </summary>
		private void List_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListBox List = (ListBox)sender;
			int i = List.IndexFromPoint(e.X, e.Y);
			if ((e.Button == MouseButtons.Right) && (i != ListBox.NoMatches) && !List.GetSelected(i))
			{
				List.ClearSelected();
				List.SetSelected(i, true);
			}
		}

		private void AllUserRun_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { List_MouseDown(sender, e); }
		private void AllUserMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { List_MouseDown(sender, e); }
		private void AllServRun_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { List_MouseDown(sender, e); }
		private void AllServMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { List_MouseDown(sender, e); }
		private void CurrentUserRun_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { List_MouseDown(sender, e); }
		private void CurrentUserMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { List_MouseDown(sender, e); }
		private void AllStartUpLinks_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { List_MouseDown(sender, e); }
		private void AllStartUpMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { List_MouseDown(sender, e); }
		private void StartUpLinks_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { List_MouseDown(sender, e); }
		private void StartUpMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { List_MouseDown(sender, e); }

		// Enter shows the same details as a double-click
		private void AllUserRun_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter) AllUserRun_DoubleClick(sender, e);
		}
		private void AllServRun_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter) AllServRun_DoubleClick(sender, e);
		}
		private void CurrentUserRun_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter) CurrentUserRun_DoubleClick(sender, e);
		}
		private void AllStartUpLinks_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter) AllStartUpLinks_DoubleClick(sender, e);
		}
		private void StartUpLinks_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter) StartUpLinks_DoubleClick(sender, e);
		}

		/// <summary>
		/// The registry key behind a "to run" list, or null for the two start-up folder lists.
		/// </summary>
		private RegistryKey ListKey(ListBox List)
		{
			if (List == AllUserRun) return Registry.LocalMachine.CreateSubKey(RUN_KEY);
			if (List == AllServRun) return Registry.LocalMachine.CreateSubKey(RUN_SERV_KEY);
			if (List == CurrentUserRun) return Registry.CurrentUser.CreateSubKey(RUN_KEY);
			return null;
		}

		/// <summary>
		/// "LINK" for the two start-up folder lists, "REG" for the registry lists; CPHolder.Tag
		/// holds the kind of what was copied.
		/// </summary>
		private string ListKind(ListBox List)
		{
			return ((List == AllStartUpLinks) || (List == StartUpLinks)) ? "LINK" : "REG";
		}

		private string ListFolder(ListBox List)
		{
			return (List == AllStartUpLinks) ? AllStart : Start;
		}

		private void CP_Popup_Popup(object sender, System.EventArgs e)
		{
			ListBox List = (ListBox)CP_Popup.SourceControl;
			Copy.Enabled = (List.SelectedIndex != -1);
			Paste.Enabled = (CPHolder.Items.Count > 0) && ((string)CPHolder.Tag == ListKind(List));
		}

		/// <summary>
		/// Fills the buffer with "name||what it runs" for each selected entry: a registry value's
		/// data, or a link file's full path.
		/// </summary>
		private void Copy_Click(object sender, System.EventArgs e)
		{
			ListBox List = (ListBox)CP_Popup.SourceControl;
			RegistryKey rKey = ListKey(List);
			CPHolder.Items.Clear();
			CPHolder.Tag = ListKind(List);
			foreach (object Item in List.SelectedItems)
			{
				string Name = Item.ToString();
				string Data = (rKey == null) ? ListFolder(List) + "\\" + Name : (string)rKey.GetValue(Name, "");
				CPHolder.Items.Add(Name + "||" + Data);
			}
			if (rKey != null)
			{
				rKey.Close();
			}
		}

		/// <summary>
		/// Adds the buffered entries to the list the menu opened on: registry entries under their
		/// own names, links copied into its folder.
		/// </summary>
		private void Paste_Click(object sender, System.EventArgs e)
		{
			ListBox List = (ListBox)CP_Popup.SourceControl;
			RegistryKey rKey = ListKey(List);
			foreach (object Item in CPHolder.Items)
			{
				string Entry = Item.ToString();
				string Name = Entry.Substring(0, Entry.IndexOf("||"));
				string Data = Entry.Substring(Name.Length + 2);
				string Dest = ListFolder(List) + "\\" + Name;
				if (rKey != null)
				{
					rKey.SetValue(Name, Data);
				}
				else if (Data != Dest)
				{
					File.Copy(Data, Dest, true);
				}
			}
			if (rKey != null)
			{
				rKey.Close();
			}
			ResetBtn_Click(this, System.EventArgs.Empty);
		}
	}
}

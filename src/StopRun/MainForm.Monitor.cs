/*
 * Compares the registry and Start-folder startup entries against a saved mirror and asks the user
 * about differences. On each tick, CheckTimer_Tick works through the Run, RunServices and
 * Start-folder locations, the RunOnce and RunOnceEx keys when ROMon is checked, and the Winlogon
 * Shell, UIHost and Userinit values when NT2KXP is set. Each is compared with a copy under the
 * current user's Software\Miretro\StopRun(.NET) key, and every answer from Slide decides whether
 * the live side or the mirror wins. WriteToReg records an accepted shortcut in that mirror.
 * TempBox and Transfer serve as scratch name lists, and InProc keeps passes from overlapping.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using vbAccelerator.Components.Shell;

namespace StopRun
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Copies the settings of one Start-folder shortcut into a mirror subkey named after the
		/// link file, so a later tick can match it by file name. "ALL" selects the AllLinks mirror
		/// and the AllStart folder; any other UserType, including "CURRENT", selects UserLinks and
		/// Start. It returns true whenever it does not throw, so callers can ignore the result.
		/// </summary>
		private bool WriteToReg(string LinkName, string UserType) 
		{
			string RegKey ="";
			string LinkPath ="";
			if (UserType == "ALL") 
			{
				RegKey = @"Software\Miretro\StopRun(.NET)\AllLinks\"+LinkName;
				LinkPath = AllStart;
			} 
			else 
			{
				RegKey = @"Software\Miretro\StopRun(.NET)\UserLinks\"+LinkName; 
				LinkPath = Start;
			}
		
			// The mirror always lives under HKEY_CURRENT_USER, even for All Users links, and
			// CreateSubKey opens the subkey or creates it if it is missing.
			RegistryKey BaseKey = Registry.CurrentUser;
			RegistryKey OutKey = BaseKey.CreateSubKey(RegKey);
			ShellLink Link = new ShellLink();
			// The link is read from the folder chosen above joined to the bare file name, so
			// LinkName must be just the file name, such as "App.lnk", not a full path.
			Link.Open(LinkPath + "\\" +LinkName);
			OutKey.SetValue("Args",Link.Arguments.ToString());
			OutKey.SetValue("Desc",Link.Description.ToString());
			OutKey.SetValue("HotKey",(int)Link.HotKey);
			OutKey.SetValue("Target",Link.Target);
			OutKey.SetValue("Icon",Link.IconPath.ToString());
			OutKey.SetValue("IconIndex",Link.IconIndex);
			OutKey.SetValue("Path",Link.ShortCutFile.ToString());
			// ShowState is written as a fixed 1 rather than read from the link.
			OutKey.SetValue("ShowState",1);
			OutKey.SetValue("Working",Link.WorkingDirectory.ToString());
			OutKey.Close();
			return true;
		}

		/// <summary>
		/// One monitoring pass, run in a fixed order: machine Run, machine RunOnce and RunOnceEx,
		/// machine RunServices, user Run, user RunOnce and RunOnceEx, the All Users and current
		/// user Start folders, then the machine and user Winlogon values. Every mismatch stops the
		/// pass for a Slide prompt before the next entry is checked.
		/// </summary>
		private void CheckTimer_Tick(object sender, System.EventArgs e)
		{
			// A tick that arrives while a pass is still in progress does nothing, so one pass can
			// never start inside another while a prompt is waiting.
			if (!InProc)
			{
				// The icon animation timer follows the Animate check box at the start of each
				// pass.
				IconTimer.Enabled = Animate.Checked;
				InProc = true;
		
				RegistryKey MachineKey = Registry.LocalMachine;
				RegistryKey UserKey = Registry.CurrentUser;
				// Sorting is switched off for the pass and switched back on in finally, so while a
				// pass runs the lists hold names in the order the registry or file system returns
				// them.
				Transfer.Sorted = false;
				TempBox.Sorted = false;				
				try 
				{
					// All Users Run
					TempBox.Items.Clear();
					Transfer.Items.Clear();
					// The mirror for each list is a separate subkey under the current user's
					// StopRun(.NET) key. It holds one value per live entry, with the same name and
					// the same data.
					RegistryKey RunKeyMirror = UserKey.CreateSubKey(@"Software\Miretro\StopRun(.NET)\HKLMRun");
					// CreateSubKey opens the live machine key for writing. Without write access to
					// HKEY_LOCAL_MACHINE it throws, and the pass goes straight to finally.
					RegistryKey RunKeyLive = MachineKey.CreateSubKey(RUN_KEY);
					// First direction: names in the mirror but not in the live key. For example,
					// if the mirror has A and B and the live key has B and C, only A is asked
					// about here.
					TempBox.Items.AddRange(RunKeyMirror.GetValueNames());
					for (int a = 0; a < TempBox.Items.Count ; a++ ) 
					{
						string TempString = TempBox.Items[a].ToString();
						// GetValue returns the default "NOT_FOUND" when the name is absent, and
						// the cast to string lets == compare the text itself. A value whose data
						// is that exact text also counts as absent.
						if ((string) RunKeyLive.GetValue(TempString,"NOT_FOUND") == "NOT_FOUND") 
						{
							// Check stays disabled while each prompt is open and is enabled again
							// once it is answered.
							Check.Enabled = false;
							string AskUser = TempString+" has been deleted from the All Users Run List.\n\nDo you want to Restore it?";
							DialogResult MirrorMsgRes = Slide(AskUser);
							if (MirrorMsgRes == DialogResult.Yes) 
							{
								// Yes puts the saved data back into the live key. No drops the
								// entry from the mirror, so the deletion is accepted and is not
								// raised again.
								RunKeyLive.SetValue(TempString,RunKeyMirror.GetValue(TempString));
							} 
							else 
							{
								RunKeyMirror.DeleteValue(TempString);
							}
							Check.Enabled = true;
						}
					}
					// The live names are read only after the first loop, so a restored entry is
					// included here and, having equal data, passes with no prompt. Continuing the
					// example, the live list is now A, B and C, and only C is new.
					Transfer.Items.AddRange(RunKeyLive.GetValueNames());

					for (int a = 0; a < Transfer.Items.Count ; a++ ) 
					{
						string TempVString = Transfer.Items[a].ToString();
						// This captures the live data once. The mirror is compared against it as a
						// string, so both sides must hold string data.
						string TempDString = (string) RunKeyLive.GetValue(TempVString);
						if ((string) RunKeyMirror.GetValue(TempVString,"NOT_FOUND") == "NOT_FOUND") 
						{
							Check.Enabled = false;
							string AskUser = "Do you want to add "+TempVString+" to the All Users Run List?";
							DialogResult MirrorMsgRes = Slide(AskUser);
							if (MirrorMsgRes == DialogResult.Yes) 
							{
								// Yes accepts the new entry by copying it into the mirror. No
								// removes it from the live key.
								RunKeyMirror.SetValue(TempVString,RunKeyLive.GetValue(TempVString));
							} 
							else 
							{
								RunKeyLive.DeleteValue(TempVString);
							}
							Check.Enabled = true;
						} 
						else 
						{
							// Both sides have the name but the strings differ, for example a path
							// that was changed in place. Yes updates the mirror to the new data,
							// and No writes the saved data back over the live value.
							if ((string) RunKeyMirror.GetValue(TempVString) != TempDString) 
							{
								Check.Enabled = false;
								string PromptText = " All Users Run Value for "+TempVString+" has Changed.\n\nWill you allow it.";
								DialogResult DataDReslt = Slide(PromptText);
								if (DataDReslt == DialogResult.Yes) 
								{
									RunKeyMirror.SetValue(TempVString,RunKeyLive.GetValue(TempVString));
								} 
								else 
								{
									RunKeyLive.SetValue(TempVString,RunKeyMirror.GetValue(TempVString));
								}
								Check.Enabled = true;
							}
						}
					}
					// Both keys are closed before the variables are reused for the next list, so
					// no handle is left open between sections.
					RunKeyLive.Close();
					RunKeyMirror.Close();

					// All Users Run Once
					if (ROMon.Checked) 
					{
						// This block runs only while ROMon is checked. It applies the same two-way
						// value comparison to RunOnce, then compares RunOnceEx by subkey name.
						TempBox.Items.Clear();
						Transfer.Items.Clear();
						RunKeyMirror = UserKey.CreateSubKey(@"Software\Miretro\StopRun(.NET)\HKLMRunOnce");
						RunKeyLive = MachineKey.CreateSubKey(RUN_ONCE_KEY);
						TempBox.Items.AddRange(RunKeyMirror.GetValueNames());
						for (int a = 0; a < TempBox.Items.Count ; a++ ) 
						{
							string TempString = TempBox.Items[a].ToString();
							if ((string) RunKeyLive.GetValue(TempString,"NOT_FOUND") == "NOT_FOUND") 
							{
								Check.Enabled = false;
								string AskUser = TempString+" has been deleted from the Run Once List.\n\nDo you want to Restore it?";
								DialogResult MirrorMsgRes = Slide(AskUser);
								if (MirrorMsgRes == DialogResult.Yes) 
								{
									RunKeyLive.SetValue(TempString,RunKeyMirror.GetValue(TempString));
								} 
								else 
								{
									RunKeyMirror.DeleteValue(TempString);
								}
								Check.Enabled = true;
							}
						}
						Transfer.Items.AddRange(RunKeyLive.GetValueNames());

						for (int a = 0; a < Transfer.Items.Count ; a++ ) 
						{
							string TempVString = Transfer.Items[a].ToString();
							string TempDString = (string) RunKeyLive.GetValue(TempVString);
							if ((string) RunKeyMirror.GetValue(TempVString,"NOT_FOUND") == "NOT_FOUND") 
							{
								Check.Enabled = false;
								string AskUser = "Do you want to add "+TempVString+" to the Run Once List?";
								DialogResult MirrorMsgRes = Slide(AskUser);
								if (MirrorMsgRes == DialogResult.Yes) 
								{
									RunKeyMirror.SetValue(TempVString,RunKeyLive.GetValue(TempVString));
								} 
								else 
								{
									RunKeyLive.DeleteValue(TempVString);
								}
								Check.Enabled = true;
							} 
							else 
							{
								if ((string) RunKeyMirror.GetValue(TempVString) != TempDString) 
								{
									Check.Enabled = false;
									string PromptText = "Run Once Value for "+TempVString+" has Changed.\n\nWill you allow it.";
									DialogResult DataDReslt = Slide(PromptText);
									if (DataDReslt == DialogResult.Yes) 
									{
										RunKeyMirror.SetValue(TempVString,RunKeyLive.GetValue(TempVString));
									} 
									else 
									{
										RunKeyLive.SetValue(TempVString,RunKeyMirror.GetValue(TempVString));
									}
									Check.Enabled = true;
								}
							}
						}
						RunKeyLive.Close();
						RunKeyMirror.Close();

						TempBox.Items.Clear();
						Transfer.Items.Clear();
						// The RunOnceEx mirror stores one subkey per live subkey, plus copies of
						// the parent's Title and Flags values.
						RunKeyMirror = UserKey.CreateSubKey(@"Software\Miretro\StopRun(.NET)\HKLMRunOnceEx");
						RunKeyLive = MachineKey.CreateSubKey(RUN_ONCEEX_KEY);
						// For RunOnceEx the comparison uses subkey names, not value names. A
						// subkey may hold a "Cmd" value, and "Title" and "Flags" sit on the parent
						// key.
						TempBox.Items.AddRange(RunKeyMirror.GetSubKeyNames());
						Transfer.Items.AddRange(RunKeyLive.GetSubKeyNames());

						// Mirror subkeys missing from the live key are found by searching the
						// Transfer list rather than the registry. The search is an exact string
						// match, so names that differ only in letter case do not match.
						for (int a = 0; a < TempBox.Items.Count; a++) 
						{
							string TempString = TempBox.Items[a].ToString();
							if (Transfer.Items.IndexOf(TempString) == -1) 
							{
								Check.Enabled = false;
								string AskUser = TempString+" has been deleted from the Run Once Exclusive List.\n\nDo you want to Restore it?";
								DialogResult MirrorMsgRes = Slide(AskUser);
								if (MirrorMsgRes == DialogResult.Yes) 
								{
									// Restoring copies the parent "Title" and "Flags" and the
									// subkey's "Cmd", where the mirror has them.
									if (RunKeyMirror.GetValue("Title") != null) {RunKeyLive.SetValue("Title",(string)RunKeyMirror.GetValue("Title"));}
									// Flags is passed on as the object that was read, so it keeps
									// its registry type. Title and Cmd are cast to string and
									// written as strings.
									if (RunKeyMirror.GetValue("Flags") != null) {RunKeyLive.SetValue("Flags",RunKeyMirror.GetValue("Flags"));}
									// Both subkeys are created if missing, so a restore always
									// recreates the live subkey, even when the mirror holds no Cmd
									// for it.
									RegistryKey SubKeyMirror = UserKey.CreateSubKey(@"Software\Miretro\StopRun(.NET)\HKLMRunOnceEx\"+TempString);
									RegistryKey SubKeyLive = MachineKey.CreateSubKey(RUN_ONCEEX_KEY+"\\"+TempString);
									if (SubKeyMirror.GetValue("Cmd") != null) {SubKeyLive.SetValue("Cmd",(string)SubKeyMirror.GetValue("Cmd"));}
									SubKeyMirror.Close();
									SubKeyLive.Close();
								} else 
								{
									// Declining removes the mirror subkey and also the parent's
									// Flags and Title. The false argument means a missing value is
									// not an error, but these shared values are removed even when
									// other subkeys remain.
									RunKeyMirror.DeleteSubKey(TempString);
									RunKeyMirror.DeleteValue("Flags", false);
									RunKeyMirror.DeleteValue("Title", false);
								}
								Check.Enabled = true;
							}
						}
						// Both lists are rebuilt from the registry so that the second loop sees
						// the subkeys restored or removed by the first.
						Transfer.Items.Clear();
						TempBox.Items.Clear();
						Transfer.Items.AddRange(RunKeyLive.GetSubKeyNames());
						TempBox.Items.AddRange(RunKeyMirror.GetSubKeyNames());
						
						for (int a = 0; a < Transfer.Items.Count; a++) 
						{
							string TempVString = Transfer.Items[a].ToString();
							if (TempBox.Items.IndexOf(TempVString) == -1) 
							{
								Check.Enabled = false;
								string AskUser = "Do you want to add "+TempVString+" to the Run Once Exclusive List?";
								DialogResult MirrorMsgRes = Slide(AskUser);
								if (MirrorMsgRes == DialogResult.Yes) 
								{
									// Accepting the addition records "Title", "Flags" and the
									// subkey's "Cmd", where the live key has them, in the mirror.
									if (RunKeyLive.GetValue("Title") != null) {RunKeyMirror.SetValue("Title",(string)RunKeyLive.GetValue("Title"));}
									if (RunKeyLive.GetValue("Flags") != null) {RunKeyMirror.SetValue("Flags",RunKeyLive.GetValue("Flags"));}
									RegistryKey SubKeyMirror = UserKey.CreateSubKey(@"Software\Miretro\StopRun(.NET)\HKLMRunOnceEx\"+TempVString);
									RegistryKey SubKeyLive = MachineKey.CreateSubKey(RUN_ONCEEX_KEY+"\\"+TempVString);
									if (SubKeyLive.GetValue("Cmd") != null) {SubKeyMirror.SetValue("Cmd",(string)SubKeyLive.GetValue("Cmd"));}
									SubKeyLive.Close();
									SubKeyMirror.Close();
								}
								else 
								{
									// Declining an addition deletes the live subkey and the live
									// parent's Flags and Title. Again the values may already be
									// absent.
									RunKeyLive.DeleteSubKey(TempVString);
									RunKeyLive.DeleteValue("Flags", false);
									RunKeyLive.DeleteValue("Title", false);
								}
								Check.Enabled = true;
							}
						}
						RunKeyLive.Close();
						RunKeyMirror.Close();
					}

					// All Users Run Services
					TempBox.Items.Clear();
					Transfer.Items.Clear();
					// RunServices is checked only under HKEY_LOCAL_MACHINE, with the same
					// value-by-value comparison as Run.
					RunKeyMirror = UserKey.CreateSubKey(@"Software\Miretro\StopRun(.NET)\HKLMRunServices");
					RunKeyLive = MachineKey.CreateSubKey(RUN_SERV_KEY);
					TempBox.Items.AddRange(RunKeyMirror.GetValueNames());
					for (int a = 0; a < TempBox.Items.Count ; a++ ) 
					{
						string TempString = TempBox.Items[a].ToString();
						if ((string) RunKeyLive.GetValue(TempString,"NOT_FOUND") == "NOT_FOUND") 
						{
							Check.Enabled = false;
							string AskUser = TempString+" has been deleted from the All Services List.\n\nDo you want to Restore it?";
							DialogResult MirrorMsgRes = Slide(AskUser);
							if (MirrorMsgRes == DialogResult.Yes)
							{
								RunKeyLive.SetValue(TempString,RunKeyMirror.GetValue(TempString));
							} 
							else 
							{
								RunKeyMirror.DeleteValue(TempString);
							}
							Check.Enabled = true;
						}
					}
					// The live names are again read after the restore loop, so restored values are
					// compared and found equal.
					Transfer.Items.AddRange(RunKeyLive.GetValueNames());
		
					for (int a = 0; a < Transfer.Items.Count ; a++ ) 
					{
						string TempVString = Transfer.Items[a].ToString();
						string TempDString = (string) RunKeyLive.GetValue(TempVString);
						if ((string) RunKeyMirror.GetValue(TempVString,"NOT_FOUND") == "NOT_FOUND") 
						{
							Check.Enabled = false;
							string AskUser = "Do you want to add "+TempVString+" to be added to the All Services List?";
							DialogResult MirrorMsgRes = Slide(AskUser);
							if (MirrorMsgRes == DialogResult.Yes)
							{
								RunKeyMirror.SetValue(TempVString,RunKeyLive.GetValue(TempVString));
							} 
							else 
							{
								RunKeyLive.DeleteValue(TempVString);
							}
							Check.Enabled = true;
						} 
						else 
						{
							if ((string) RunKeyMirror.GetValue(TempVString) != TempDString) 
							{
								Check.Enabled = false;
								string PromptText = "All Services Value for "+TempVString+" has Changed.\n\nWill you allow it.";
								DialogResult DataDReslt = Slide(PromptText);
								if (DataDReslt == DialogResult.Yes) 
								{
									RunKeyMirror.SetValue(TempVString,RunKeyLive.GetValue(TempVString));
								} 
								else 
								{
									RunKeyLive.SetValue(TempVString,RunKeyMirror.GetValue(TempVString));
								}
								Check.Enabled = true;
							}
						}
					}
					RunKeyLive.Close();
					RunKeyMirror.Close();
		
					// Current User Run
					TempBox.Items.Clear();
					Transfer.Items.Clear();
					// The current user Run key uses the same RUN_KEY path as the machine section
					// but under HKEY_CURRENT_USER, with a mirror of its own.
					RunKeyMirror = UserKey.CreateSubKey(@"Software\Miretro\StopRun(.NET)\HKCURun");
					RunKeyLive = UserKey.CreateSubKey(RUN_KEY);
					TempBox.Items.AddRange(RunKeyMirror.GetValueNames());
					for (int a = 0; a < TempBox.Items.Count ; a++ )
					{
						string TempString = TempBox.Items[a].ToString();
						if ((string) RunKeyLive.GetValue(TempString,"NOT_FOUND") == "NOT_FOUND") 
						{
							Check.Enabled = false;
							string AskUser = TempString+" has been deleted from the Current User Run List.\n\nDo you want to Restore it?";
							DialogResult MirrorMsgRes = Slide(AskUser);
							if (MirrorMsgRes == DialogResult.Yes) 
							{
								RunKeyLive.SetValue(TempString,RunKeyMirror.GetValue(TempString));
							} 
							else 
							{
								RunKeyMirror.DeleteValue(TempString);
							}
							Check.Enabled = true;
						}
					}
					Transfer.Items.AddRange(RunKeyLive.GetValueNames());

					for (int a = 0; a < Transfer.Items.Count ; a++ ) 
					{
						string TempVString = Transfer.Items[a].ToString();
						string TempDString = (string) RunKeyLive.GetValue(TempVString);
						if ((string) RunKeyMirror.GetValue(TempVString,"NOT_FOUND") == "NOT_FOUND") 
						{
							Check.Enabled = false;
							string AskUser = "Do you want to add "+TempVString+" to the Current User Run List?";
							DialogResult MirrorMsgRes = Slide(AskUser);
							if (MirrorMsgRes == DialogResult.Yes) 
							{
								RunKeyMirror.SetValue(TempVString,RunKeyLive.GetValue(TempVString));
							} 
							else 
							{
								RunKeyLive.DeleteValue(TempVString);
							}
							Check.Enabled = true;
						} 
						else 
						{
							if ((string) RunKeyMirror.GetValue(TempVString) != TempDString) 
							{
								Check.Enabled = false;
								string PromptText = "Current User Run Value for "+TempVString+" has Changed.\n\nWill you allow it.";
								DialogResult DataDReslt = Slide(PromptText);
								if (DataDReslt == DialogResult.Yes) 
								{
									RunKeyMirror.SetValue(TempVString,RunKeyLive.GetValue(TempVString));
								} 
								else 
								{
									RunKeyLive.SetValue(TempVString,RunKeyMirror.GetValue(TempVString));
								}
								Check.Enabled = true;
							}
						}
					}
					RunKeyLive.Close();
					RunKeyMirror.Close();

					// Current User Run Once
					if (ROMon.Checked) 
					{
						// User RunOnce and RunOnceEx also depend on ROMon. They work like the
						// machine versions, with every live key under HKEY_CURRENT_USER.
						TempBox.Items.Clear();
						Transfer.Items.Clear();
						RunKeyMirror = UserKey.CreateSubKey(@"Software\Miretro\StopRun(.NET)\HKCURunOnce");
						RunKeyLive = UserKey.CreateSubKey(RUN_ONCE_KEY);
						TempBox.Items.AddRange(RunKeyMirror.GetValueNames());
						for (int a = 0; a < TempBox.Items.Count ; a++ ) 
						{
							string TempString = TempBox.Items[a].ToString();
							if ((string) RunKeyLive.GetValue(TempString,"NOT_FOUND") == "NOT_FOUND") 
							{
								Check.Enabled = false;
								string AskUser = TempString+" has been deleted from the User Run Once List.\n\nDo you want to Restore it?";
								DialogResult MirrorMsgRes = Slide(AskUser);
								if (MirrorMsgRes == DialogResult.Yes) 
								{
									RunKeyLive.SetValue(TempString,RunKeyMirror.GetValue(TempString));
								} 
								else 
								{
									RunKeyMirror.DeleteValue(TempString);
								}
								Check.Enabled = true;
							}
						}
						Transfer.Items.AddRange(RunKeyLive.GetValueNames());

						for (int a = 0; a < Transfer.Items.Count ; a++ ) 
						{
							string TempVString = Transfer.Items[a].ToString();
							string TempDString = (string) RunKeyLive.GetValue(TempVString);
							if ((string) RunKeyMirror.GetValue(TempVString,"NOT_FOUND") == "NOT_FOUND") 
							{
								Check.Enabled = false;
								string AskUser = "Do you want to add "+TempVString+" to the User Run Once List?";
								DialogResult MirrorMsgRes = Slide(AskUser);
								if (MirrorMsgRes == DialogResult.Yes) 
								{
									RunKeyMirror.SetValue(TempVString,RunKeyLive.GetValue(TempVString));
								}
								else 
								{
									RunKeyLive.DeleteValue(TempVString);
								}
								Check.Enabled = true;
							} else 
							{
								if ((string) RunKeyMirror.GetValue(TempVString) != TempDString) 
								{
									Check.Enabled = false;
									string PromptText = "User Run Once Value for "+TempVString+" has Changed.\n\nWill you allow it.";
									DialogResult DataDReslt = Slide(PromptText);
									if (DataDReslt == DialogResult.Yes) 
									{
										RunKeyMirror.SetValue(TempVString,RunKeyLive.GetValue(TempVString));
									} 
									else 
									{
										RunKeyLive.SetValue(TempVString,RunKeyMirror.GetValue(TempVString));
									}
									Check.Enabled = true;
								}
							}
						}
						RunKeyLive.Close();
						RunKeyMirror.Close();

						TempBox.Items.Clear();
						Transfer.Items.Clear();
						RunKeyMirror = UserKey.CreateSubKey(@"Software\Miretro\StopRun(.NET)\HKCURunOnceEx");
						RunKeyLive = UserKey.CreateSubKey(RUN_ONCEEX_KEY);
						// Here both name lists are filled before either loop, and they are rebuilt
						// after the first loop, as in the machine RunOnceEx section.
						TempBox.Items.AddRange(RunKeyMirror.GetSubKeyNames());
						Transfer.Items.AddRange(RunKeyLive.GetSubKeyNames());

						for (int a = 0; a < TempBox.Items.Count; a++) 
						{
							string TempString = TempBox.Items[a].ToString();
							if (Transfer.Items.IndexOf(TempString) == -1) 
							{
								Check.Enabled = false;
								string AskUser = TempString+" has been deleted from the Run Once Exclusive List.\n\nDo you want to Restore it?";
								DialogResult MirrorMsgRes = Slide(AskUser);
								if (MirrorMsgRes == DialogResult.Yes) 
								{
									if (RunKeyMirror.GetValue("Title") != null) {RunKeyLive.SetValue("Title",(string)RunKeyMirror.GetValue("Title"));}
									if (RunKeyMirror.GetValue("Flags") != null) {RunKeyLive.SetValue("Flags",RunKeyMirror.GetValue("Flags"));}
									RegistryKey SubKeyMirror = UserKey.CreateSubKey(@"Software\Miretro\StopRun(.NET)\HKCURunOnceEx\"+TempString);
									RegistryKey SubKeyLive = UserKey.CreateSubKey(RUN_ONCEEX_KEY+"\\"+TempString);
									if (SubKeyMirror.GetValue("Cmd") != null) {SubKeyLive.SetValue("Cmd",(string)SubKeyMirror.GetValue("Cmd"));}
									SubKeyMirror.Close();
									SubKeyLive.Close();
								} 
								else 
								{
									RunKeyMirror.DeleteSubKey(TempString);
									RunKeyMirror.DeleteValue("Flags", false);
									RunKeyMirror.DeleteValue("Title", false);
								}
								Check.Enabled = true;
							}
						}
						Transfer.Items.Clear();
						TempBox.Items.Clear();
						Transfer.Items.AddRange(RunKeyLive.GetSubKeyNames());
						TempBox.Items.AddRange(RunKeyMirror.GetSubKeyNames());
					
						for (int a = 0; a < Transfer.Items.Count; a++) 
						{
							string TempVString = Transfer.Items[a].ToString();
							if (TempBox.Items.IndexOf(TempVString) == -1) 
							{
								Check.Enabled = false;
								string AskUser = "Do you want to add "+TempVString+" to the Run Once Exclusive List?";
								DialogResult MirrorMsgRes = Slide(AskUser);
								if (MirrorMsgRes == DialogResult.Yes) 
								{
									if (RunKeyLive.GetValue("Title") != null) {RunKeyMirror.SetValue("Title",(string)RunKeyLive.GetValue("Title"));}
									if (RunKeyLive.GetValue("Flags") != null) {RunKeyMirror.SetValue("Flags",RunKeyLive.GetValue("Flags"));}
									RegistryKey SubKeyMirror = UserKey.CreateSubKey(@"Software\Miretro\StopRun(.NET)\HKCURunOnceEx\"+TempVString);
									RegistryKey SubKeyLive = UserKey.CreateSubKey(RUN_ONCEEX_KEY+"\\"+TempVString);
									if (SubKeyLive.GetValue("Cmd") != null) {SubKeyMirror.SetValue("Cmd",(string)SubKeyLive.GetValue("Cmd"));}
									SubKeyLive.Close();
									SubKeyMirror.Close();
								}
								else 
								{
									RunKeyLive.DeleteSubKey(TempVString);
									RunKeyLive.DeleteValue("Flags", false);
									RunKeyLive.DeleteValue("Title", false);
								}
								Check.Enabled = true;
							}
						}
						RunKeyLive.Close();
						RunKeyMirror.Close();
					}
					
					// All Users Start Folder Links
					TempBox.Items.Clear();
					Transfer.Items.Clear();
					// Start-folder mirrors use one subkey per .lnk file, named with the bare file
					// name. WriteToReg creates these subkeys.
					RunKeyMirror = UserKey.CreateSubKey(@"Software\Miretro\StopRun(.NET)\AllLinks");
					TempBox.Items.AddRange(RunKeyMirror.GetSubKeyNames());
					// Directory.GetFiles returns full paths, so the two loops match in different
					// ways: the first turns mirror names into paths, and the second turns paths
					// into file names.
					Transfer.Items.AddRange(Directory.GetFiles(AllStart,"*.lnk"));
		
					for (int a = 0; a < TempBox.Items.Count; a++) 
					{
						// With AllStart = C:\S and a mirror name App.lnk, this yields
						// C:\S\App.lnk, which must equal a path that GetFiles returned exactly as
						// a string. Otherwise the link counts as deleted.
						string CheckDel = Path.Combine(AllStart, TempBox.Items[a].ToString());
						if (Transfer.Items.IndexOf(CheckDel) == -1) 
						{
							Check.Enabled = false;
							string AskUser = Path.GetFileName(CheckDel)+" has been deleted from the All User Start Folder.\n\nDo you want to Restore it?";
							DialogResult MirrorMsgRes = Slide(AskUser);
							if (MirrorMsgRes == DialogResult.Yes) 
							{
								// Yes hands the rebuild to RestoreToDisk with the "ALL" scope and
								// the bare file name. No deletes the mirror subkey, so the removal
								// sticks.
								RestoreToDisk("ALL",Path.GetFileName(CheckDel));
							} 
							else 
							{
								RunKeyMirror.DeleteSubKey(Path.GetFileName(CheckDel));
							}
							Check.Enabled = true;
						}
					}

					// Transfer is not reloaded after the restore loop. Links restored there
					// already have mirror subkeys, and declined ones had no file, so neither
					// changes this loop.
					for (int a = 0; a < Transfer.Items.Count; a++) 
					{
						string TempString = Path.GetFileName(Transfer.Items[a].ToString());
						if (TempBox.Items.IndexOf(TempString) == -1) 
						{
							Check.Enabled = false;
							string AskUser = "Do you want to add "+TempString+" to the All User Start Folder?";
							DialogResult MirrorMsgRes = Slide(AskUser);
							if (MirrorMsgRes == DialogResult.Yes) 
							{
								// Accepting a new link stores its settings in AllLinks. Declining
								// deletes the .lnk file from disk at once.
								WriteToReg(TempString,"ALL");
							} 
							else 
							{
								File.Delete(AllStart+"\\"+TempString);
							}
							Check.Enabled = true;
						}
					}
					RunKeyMirror.Close();

					// Current User Start Folder Links
					TempBox.Items.Clear();
					Transfer.Items.Clear();
					// The current user Start folder repeats the All Users logic with the UserLinks
					// mirror, the Start path and the "CURRENT" scope.
					RunKeyMirror = UserKey.CreateSubKey(@"Software\Miretro\StopRun(.NET)\UserLinks");
					TempBox.Items.AddRange(RunKeyMirror.GetSubKeyNames());
					Transfer.Items.AddRange(Directory.GetFiles(Start,"*.lnk"));

					for (int a = 0; a < TempBox.Items.Count; a++) 
					{
						string CheckDel = Path.Combine(Start, TempBox.Items[a].ToString());
						if (Transfer.Items.IndexOf(CheckDel) == -1) 
						{
							Check.Enabled = false;
							string AskUser = Path.GetFileName(CheckDel)+" has been deleted from the Current User Start Folder.\n\nDo you want to Restore it?";
							DialogResult MirrorMsgRes = Slide(AskUser);
							if (MirrorMsgRes == DialogResult.Yes) 
							{
								RestoreToDisk("CURRENT",Path.GetFileName(CheckDel));
							} 
							else 
							{
								RunKeyMirror.DeleteSubKey(Path.GetFileName(CheckDel));
							}
							Check.Enabled = true;
						}
					}

					for (int a = 0; a < Transfer.Items.Count; a++) 
					{
						string TempString = Path.GetFileName(Transfer.Items[a].ToString());
						if (TempBox.Items.IndexOf(TempString) == -1) 
						{
							Check.Enabled = false;
							string AskUser = "Do you want to add "+TempString+" to the Current User Start Folder?";
							DialogResult MirrorMsgRes = Slide(AskUser);
							if (MirrorMsgRes == DialogResult.Yes) 
							{
								WriteToReg(TempString,"CURRENT");
							} 
							else 
							{
								File.Delete(Start+"\\"+TempString);
							}
							Check.Enabled = true;
						}
					}
					RunKeyMirror.Close();
					UserKey.Close();

					// Winlogon Values
					if (NT2KXP) 
					{
						// The Winlogon section runs only when NT2KXP is set. It compares single
						// named values instead of whole lists and keeps the saved copies as HKLM-
						// or HKCU-prefixed values in one STOPRUN_KEY mirror.
						RunKeyLive = MachineKey.CreateSubKey(WINLOGON_PATH);
						RunKeyMirror = UserKey.CreateSubKey(STOPRUN_KEY);

						// If a saved copy exists, any difference is raised. Yes updates the saved
						// copy, and No writes it back over the live value.
						if ((string) RunKeyMirror.GetValue("HKLMShell","NOT_FOUND") != "NOT_FOUND") 
						{
							if ((string) RunKeyLive.GetValue("Shell") != (string) RunKeyMirror.GetValue("HKLMShell")) 
							{
								DialogResult MirrorMsgRes = Slide("All User \"Shell\" value has changed. Will you allow it ?");
								if (MirrorMsgRes == DialogResult.Yes) 
								{
									RunKeyMirror.SetValue("HKLMShell",RunKeyLive.GetValue("Shell"));
								} 
								else 
								{
									RunKeyLive.SetValue("Shell",RunKeyMirror.GetValue("HKLMShell"));
								}
							}
						} 
						else 
						{
							// When nothing is saved yet, the user is asked only whether to save
							// the current value. A No leaves the live value alone, and the same
							// question comes back on the next pass.
							DialogResult MirrorMsgRes = Slide("All User \"Shell\" Value of ["+(string) RunKeyLive.GetValue("Shell")+"] is not saved. Do you wish to save it?");
							if (MirrorMsgRes == DialogResult.Yes) 
							{
								RunKeyMirror.SetValue("HKLMShell",RunKeyLive.GetValue("Shell"));
							}
						}

						// UIHost and Userinit follow the same pattern as Shell, each with its own
						// saved name.
						if ((string) RunKeyMirror.GetValue("HKLMUIHost","NOT_FOUND") != "NOT_FOUND") 
						{
							if ((string) RunKeyLive.GetValue("UIHost") != (string) RunKeyMirror.GetValue("HKLMUIHost")) 
							{
								DialogResult MirrorMsgRes = Slide("All User \"UIHost\" value has changed. Will you allow it ?");
								if (MirrorMsgRes == DialogResult.Yes) 
								{
									RunKeyMirror.SetValue("HKLMUIHost",RunKeyLive.GetValue("UIHost"));
								} 
								else 
								{
									RunKeyLive.SetValue("UIHost",RunKeyMirror.GetValue("HKLMUIHost"));
								}
							}
						} 
						else 
						{
							DialogResult MirrorMsgRes = Slide("All User \"UIHost\" Value of ["+(string) RunKeyLive.GetValue("UIHost")+"] is not saved. Do you wish to save it?");
							if (MirrorMsgRes == DialogResult.Yes) 
							{
								RunKeyMirror.SetValue("HKLMUIHost",RunKeyLive.GetValue("UIHost"));
							}
						}

						if ((string) RunKeyMirror.GetValue("HKLMUserinit","NOT_FOUND") != "NOT_FOUND") 
						{
							if ((string) RunKeyLive.GetValue("Userinit") != (string) RunKeyMirror.GetValue("HKLMUserinit")) 
							{
								DialogResult MirrorMsgRes = Slide("All User \"Userinit\" value has changed. Will you allow it ?");
								if (MirrorMsgRes == DialogResult.Yes) 
								{
									RunKeyMirror.SetValue("HKLMUserinit",RunKeyLive.GetValue("Userinit"));
								} 
								else 
								{
									RunKeyLive.SetValue("Userinit",RunKeyMirror.GetValue("HKLMUserinit"));
								}
							}
						} 
						else 
						{
							DialogResult MirrorMsgRes = Slide("All User \"Userinit\" Value of ["+(string) RunKeyLive.GetValue("Userinit")+"] is not saved. Do you wish to save it?");
							if (MirrorMsgRes == DialogResult.Yes) 
							{
								RunKeyMirror.SetValue("HKLMUserinit",RunKeyLive.GetValue("Userinit"));
							}
						}
						RunKeyMirror.Close();
						RunKeyLive.Close();

						// For the current user Winlogon key, only values that already have a saved
						// copy are compared. Unlike the machine side, there is no offer to save an
						// unsaved value.
						RunKeyLive = UserKey.CreateSubKey(WINLOGON_PATH);
						RunKeyMirror = UserKey.CreateSubKey(STOPRUN_KEY);

						// The prompts in the Winlogon checks do not disable Check, unlike the list
						// sections above.
						if ((string) RunKeyMirror.GetValue("HKCUShell","NOT_FOUND") != "NOT_FOUND") 
						{
							if ((string) RunKeyLive.GetValue("Shell") != (string) RunKeyMirror.GetValue("HKCUShell")) 
							{
								DialogResult MirrorMsgRes = Slide("Current User \"Shell\" value has changed. Will you allow it ?");
								if (MirrorMsgRes == DialogResult.Yes) 
								{
									RunKeyMirror.SetValue("HKCUShell",RunKeyLive.GetValue("Shell"));
								} 
								else 
								{
									RunKeyLive.SetValue("Shell",RunKeyMirror.GetValue("HKCUShell"));
								}
							}
						}

						if ((string) RunKeyMirror.GetValue("HKCUUIHost","NOT_FOUND") != "NOT_FOUND") 
						{
							if ((string) RunKeyLive.GetValue("UIHost") != (string) RunKeyMirror.GetValue("HKCUUIHost")) 
							{
								DialogResult MirrorMsgRes = Slide("Current User \"UIHost\" value has changed. Will you allow it ?");
								if (MirrorMsgRes == DialogResult.Yes) 
								{
									RunKeyMirror.SetValue("HKCUUIHost",RunKeyLive.GetValue("UIHost"));
								} 
								else 
								{
									RunKeyLive.SetValue("UIHost",RunKeyMirror.GetValue("HKCUUIHost"));
								}
							}
						}

						if ((string) RunKeyMirror.GetValue("HKCUUserinit","NOT_FOUND") != "NOT_FOUND") 
						{
							if ((string) RunKeyLive.GetValue("Userinit") != (string) RunKeyMirror.GetValue("HKCUUserinit")) 
							{
								DialogResult MirrorMsgRes = Slide("Current User \"Userinit\" value has changed. Will you allow it ?");
								if (MirrorMsgRes == DialogResult.Yes) 
								{
									RunKeyMirror.SetValue("HKCUUserinit",RunKeyLive.GetValue("Userinit"));
								} 
								else 
								{
									RunKeyLive.SetValue("Userinit",RunKeyMirror.GetValue("HKCUUserinit"));
								}
							}
						}
						RunKeyMirror.Close();
						RunKeyLive.Close();
					}
				}
				finally
				{
					// This runs whether the pass finishes or throws.
					ResetBtn_Click(this, System.EventArgs.Empty);
					// Sorting again reorders whatever names the lists still hold from the last
					// section.
					Transfer.Sorted = true;
					TempBox.Sorted = true;
					// Clearing InProc lets the next tick run a new pass, even after one that threw.
					InProc = false;
				}
			}
		}

		/// <summary>
		/// Shows the About form modally. ShowDialog returns only after that form is closed, and its
		/// result is not used.
		/// </summary>
		private void MainPopUpAbout_Click(object sender, System.EventArgs e)
		{
			AboutForm AboutBox = new AboutForm();
			AboutBox.ShowDialog();
		}
	}
}

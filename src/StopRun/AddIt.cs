/*
 * Dialog that gathers a shortcut's target, description, arguments, working folder, icon and window
 * state, then writes it as a .lnk file. The caller fills in the form through the properties, sets
 * MainForm.LinkType and calls ShowDialog. Clicking OK runs btnOK_Click, which hands the fields to
 * LinkCreate. LinkCreate records them in the registry through LinkWriteReg and saves the shortcut
 * into MainForm.AllStart or MainForm.Start. It then reuses the same ShellLink object for the
 * optional desktop and Quick Launch copies. MainForm.LinkType is shared state that this dialog
 * both reads and changes.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using vbAccelerator.Components.Shell;
using System.Drawing.Imaging;
using System.Collections;
using System.IO;

namespace StopRun
{
	public class AddIt : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label ArgsLabel;
		private System.Windows.Forms.Label DescPromptLabel;
		private System.Windows.Forms.Label TargetLabel;
		private System.Windows.Forms.Label WorkingLabel;
		private System.Windows.Forms.Label IconLabel;
		private System.Windows.Forms.Label ShowLabel;
		private System.Windows.Forms.Label IconIndexLabel;

		private System.Windows.Forms.TextBox txtTarget;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.TextBox txtArgs;
		private System.Windows.Forms.TextBox txtWorking;
		private System.Windows.Forms.TextBox txtIconPath;
		private System.Windows.Forms.TextBox txtIconIndex;
		private System.Windows.Forms.TextBox txtIconId;

		private System.Windows.Forms.Button btnTarget;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnWorking;
		private System.Windows.Forms.Button btnIconPath;

		/// <summary>
		/// Row positions serve as window-mode codes passed to LinkCreate and stored as ShowState: 1
		/// Normal, 2 Maximized, 3 Minimized. Reordering or inserting rows changes the saved values
		/// that RestoreToDisk later reads.
		/// </summary>
		private System.Windows.Forms.ListBox ShowState;

		private System.Windows.Forms.CheckBox chDesktop;
		private System.Windows.Forms.CheckBox chQuickLaunch;
		private System.Windows.Forms.CheckBox chAllUserStartUp;
		private System.Windows.Forms.CheckBox chUserStartUp;
		
		private System.Windows.Forms.OpenFileDialog OpenDialog;

		/// <summary>
		/// Each property reads or writes its control directly, so values set before ShowDialog fill
		/// in the form and values read afterwards reflect the user's edits.
		/// </summary>
		public string Target
		{
			set{txtTarget.Text = value;}
			get{return txtTarget.Text;}
		}
		public string Description
		{
			set{txtDesc.Text = value;}
			get{return txtDesc.Text;}
		}
		public string Arguments
		{
			set{txtArgs.Text = value;}
			get{return txtArgs.Text;}
		}
		public bool DesktopShortcut
		{
			set{chDesktop.Checked = value;}
			get{return chDesktop.Checked;}
		}
		public string WorkingDir
		{
			set{txtWorking.Text = value;}
			get{return txtWorking.Text;}
		}
		public bool QuickLaunchShortcut
		{
			set{chQuickLaunch.Checked = value;}
			get{return chQuickLaunch.Checked;}
		}
		/// <summary>
		/// Both StartUp check boxes are hidden and are set only through these properties. Only the
		/// all-user box chooses the folder and the registry branch in LinkCreate; the current-user
		/// box only adds a line to the OK message.
		/// </summary>
		public bool AllUserStartMenuShortcut
		{
			set{chAllUserStartUp.Checked = value;}
			get{return chAllUserStartUp.Checked;}
		}
		public bool UserStartMenuShortcut
		{
			set{chUserStartUp.Checked = value;}
			get{return chUserStartUp.Checked;}
		}
		public Keys HotKey
		{
			set{}
			get{return Keys.None;}
		}


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AddIt()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ArgsLabel = new System.Windows.Forms.Label();
			this.DescPromptLabel = new System.Windows.Forms.Label();
			this.TargetLabel = new System.Windows.Forms.Label();
			this.WorkingLabel = new System.Windows.Forms.Label();
			this.IconLabel = new System.Windows.Forms.Label();
			this.ShowLabel = new System.Windows.Forms.Label();
			this.IconIndexLabel = new System.Windows.Forms.Label();
			this.txtTarget = new System.Windows.Forms.TextBox();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.txtArgs = new System.Windows.Forms.TextBox();
			this.txtWorking = new System.Windows.Forms.TextBox();
			this.txtIconPath = new System.Windows.Forms.TextBox();
			this.txtIconIndex = new System.Windows.Forms.TextBox();
			this.txtIconId = new System.Windows.Forms.TextBox();
			this.btnTarget = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnWorking = new System.Windows.Forms.Button();
			this.btnIconPath = new System.Windows.Forms.Button();
			this.ShowState = new System.Windows.Forms.ListBox();
			this.chDesktop = new System.Windows.Forms.CheckBox();
			this.chQuickLaunch = new System.Windows.Forms.CheckBox();
			this.chAllUserStartUp = new System.Windows.Forms.CheckBox();
			this.chUserStartUp = new System.Windows.Forms.CheckBox();
			this.OpenDialog = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// ArgsLabel
			// 
			this.ArgsLabel.Location = new System.Drawing.Point(8, 139);
			this.ArgsLabel.Name = "ArgsLabel";
			this.ArgsLabel.Size = new System.Drawing.Size(64, 16);
			this.ArgsLabel.TabIndex = 18;
			this.ArgsLabel.Text = "Arguments";
			this.ArgsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DescPromptLabel
			// 
			this.DescPromptLabel.Location = new System.Drawing.Point(8, 37);
			this.DescPromptLabel.Name = "DescPromptLabel";
			this.DescPromptLabel.Size = new System.Drawing.Size(64, 16);
			this.DescPromptLabel.TabIndex = 16;
			this.DescPromptLabel.Text = "Description";
			this.DescPromptLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TargetLabel
			// 
			this.TargetLabel.Location = new System.Drawing.Point(8, 81);
			this.TargetLabel.Name = "TargetLabel";
			this.TargetLabel.Size = new System.Drawing.Size(64, 16);
			this.TargetLabel.TabIndex = 17;
			this.TargetLabel.Text = "Target";
			this.TargetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// WorkingLabel
			// 
			this.WorkingLabel.Location = new System.Drawing.Point(8, 109);
			this.WorkingLabel.Name = "WorkingLabel";
			this.WorkingLabel.Size = new System.Drawing.Size(64, 16);
			this.WorkingLabel.TabIndex = 18;
			this.WorkingLabel.Text = "Working";
			this.WorkingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// IconLabel
			// 
			this.IconLabel.Location = new System.Drawing.Point(8, 212);
			this.IconLabel.Name = "IconLabel";
			this.IconLabel.Size = new System.Drawing.Size(64, 16);
			this.IconLabel.TabIndex = 23;
			this.IconLabel.Text = "Icon";
			this.IconLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ShowLabel
			// 
			this.ShowLabel.Location = new System.Drawing.Point(8, 167);
			this.ShowLabel.Name = "ShowLabel";
			this.ShowLabel.Size = new System.Drawing.Size(64, 16);
			this.ShowLabel.TabIndex = 20;
			this.ShowLabel.Text = "Run";
			this.ShowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// IconIndexLabel
			// 
			this.IconIndexLabel.Location = new System.Drawing.Point(8, 241);
			this.IconIndexLabel.Name = "IconIndexLabel";
			this.IconIndexLabel.Size = new System.Drawing.Size(64, 16);
			this.IconIndexLabel.TabIndex = 23;
			this.IconIndexLabel.Text = "Icon Index";
			this.IconIndexLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtTarget
			// 
			this.txtTarget.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.txtTarget.Location = new System.Drawing.Point(80, 76);
			this.txtTarget.MaxLength = 512;
			this.txtTarget.Name = "txtTarget";
			this.txtTarget.Size = new System.Drawing.Size(288, 20);
			this.txtTarget.TabIndex = 7;
			this.txtTarget.Text = "";
			// 
			// txtDesc
			// 
			this.txtDesc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.txtDesc.Location = new System.Drawing.Point(80, 32);
			this.txtDesc.MaxLength = 512;
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(288, 20);
			this.txtDesc.TabIndex = 6;
			this.txtDesc.Text = "";
			// 
			// txtArgs
			// 
			this.txtArgs.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.txtArgs.Location = new System.Drawing.Point(80, 132);
			this.txtArgs.MaxLength = 512;
			this.txtArgs.Name = "txtArgs";
			this.txtArgs.Size = new System.Drawing.Size(306, 20);
			this.txtArgs.TabIndex = 9;
			this.txtArgs.Text = "";
			// 
			// txtWorking
			// 
			this.txtWorking.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.txtWorking.Location = new System.Drawing.Point(80, 104);
			this.txtWorking.MaxLength = 512;
			this.txtWorking.Name = "txtWorking";
			this.txtWorking.Size = new System.Drawing.Size(202, 20);
			this.txtWorking.TabIndex = 7;
			this.txtWorking.Text = "";
			// 
			// txtIconPath
			// 
			this.txtIconPath.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.txtIconPath.Location = new System.Drawing.Point(80, 208);
			this.txtIconPath.MaxLength = 512;
			this.txtIconPath.Name = "txtIconPath";
			this.txtIconPath.Size = new System.Drawing.Size(306, 20);
			this.txtIconPath.TabIndex = 9;
			this.txtIconPath.Text = "";
			// 
			// txtIconIndex
			// 
			this.txtIconIndex.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.txtIconIndex.Location = new System.Drawing.Point(80, 236);
			this.txtIconIndex.MaxLength = 512;
			this.txtIconIndex.Name = "txtIconIndex";
			this.txtIconIndex.Size = new System.Drawing.Size(306, 20);
			this.txtIconIndex.TabIndex = 9;
			this.txtIconIndex.Text = "";
			// 
			// txtIconId
			// 
			this.txtIconId.Location = new System.Drawing.Point(195, 8);
			this.txtIconId.Name = "txtIconId";
			this.txtIconId.Size = new System.Drawing.Size(130, 20);
			this.txtIconId.TabIndex = 10;
			this.txtIconId.Text = "";
			this.txtIconId.Visible = false;
			// 
			// btnTarget
			// 
			this.btnTarget.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnTarget.Location = new System.Drawing.Point(376, 76);
			this.btnTarget.Name = "btnTarget";
			this.btnTarget.Size = new System.Drawing.Size(56, 20);
			this.btnTarget.TabIndex = 13;
			this.btnTarget.Text = "Browse";
			this.btnTarget.Click += new System.EventHandler(this.btnTarget_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(86, 273);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 24;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(149, 273);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 25;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnWorking
			// 
			this.btnWorking.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnWorking.Location = new System.Drawing.Point(291, 104);
			this.btnWorking.Name = "btnWorking";
			this.btnWorking.Size = new System.Drawing.Size(67, 20);
			this.btnWorking.TabIndex = 25;
			this.btnWorking.Text = "Browse";
			this.btnWorking.Click += new System.EventHandler(this.btnWorking_Click);
			// 
			// btnIconPath
			// 
			this.btnIconPath.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnIconPath.Location = new System.Drawing.Point(376, 208);
			this.btnIconPath.Name = "btnIconPath";
			this.btnIconPath.Size = new System.Drawing.Size(67, 20);
			this.btnIconPath.TabIndex = 25;
			this.btnIconPath.Text = "Browse";
			this.btnIconPath.Click += new System.EventHandler(this.btnIconPath_Click);
			// 
			// ShowState
			// 
			this.ShowState.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.ShowState.Items.AddRange(new object[] {
				"--- None Selected ---",
				"Normal",
				"Maximized",
				"Minimized"});
			this.ShowState.Location = new System.Drawing.Point(80, 156);
			this.ShowState.Name = "ShowState";
			this.ShowState.Size = new System.Drawing.Size(120, 43);
			this.ShowState.TabIndex = 29;
			// 
			// chDesktop
			// 
			this.chDesktop.Location = new System.Drawing.Point(248, 168);
			this.chDesktop.Name = "chDesktop";
			this.chDesktop.Size = new System.Drawing.Size(136, 16);
			this.chDesktop.TabIndex = 30;
			this.chDesktop.Text = "Create Desktop Shortcut";
			// 
			// chQuickLaunch
			// 
			this.chQuickLaunch.Location = new System.Drawing.Point(248, 187);
			this.chQuickLaunch.Name = "chQuickLaunch";
			this.chQuickLaunch.Size = new System.Drawing.Size(136, 16);
			this.chQuickLaunch.TabIndex = 30;
			this.chQuickLaunch.Text = "Create Quick Launch Icon";
			// 
			// chAllUserStartUp
			// 
			this.chAllUserStartUp.Location = new System.Drawing.Point(69, 187);
			this.chAllUserStartUp.Name = "chAllUserStartUp";
			this.chAllUserStartUp.Size = new System.Drawing.Size(168, 16);
			this.chAllUserStartUp.TabIndex = 31;
			this.chAllUserStartUp.Text = "Create All User StartUp Shortcut";
			this.chAllUserStartUp.Visible = false;
			// 
			// chUserStartUp
			// 
			this.chUserStartUp.Location = new System.Drawing.Point(69, 187);
			this.chUserStartUp.Name = "chUserStartUp";
			this.chUserStartUp.Size = new System.Drawing.Size(168, 16);
			this.chUserStartUp.TabIndex = 31;
			this.chUserStartUp.Text = "Create Current User StartUp Shortcut";
			this.chUserStartUp.Visible = false;
			// 
			// OpenDialog
			// 
			this.OpenDialog.Filter = "Windows Files (*.exe)|*.exe";
			// 
			// AddIt
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(432, 310);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.chUserStartUp,
				this.chAllUserStartUp,
				this.chQuickLaunch,
				this.chDesktop,
				this.ShowState,
				this.btnIconPath,
				this.btnWorking,
				this.btnCancel,
				this.btnOK,
				this.txtIconId,
				this.btnTarget,
				this.txtWorking,
				this.txtTarget,
				this.ShowLabel,
				this.WorkingLabel,
				this.TargetLabel,
				this.DescPromptLabel,
				this.ArgsLabel,
				this.txtDesc,
				this.txtArgs,
				this.IconIndexLabel,
				this.txtIconIndex,
				this.IconLabel,
				this.txtIconPath});
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddIt";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create a New Link";
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Requires a non-empty target. Without one it cancels the dialog and sets
		/// MainForm.LinkType to "AUTO-CANCEL"; with one it calls LinkCreate. One message is shown
		/// in every case before the form closes.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string ScreenMessage = "Shortcut Created:\n";

			if (txtTarget.Text != "")
			{
				// The first argument is never "SYMLINK" here, so the target-reconstruction branch
				// in LinkCreate is not taken from this button. An empty or non-numeric icon index
				// is passed as 0.
				int IconIndex;
				int.TryParse(txtIconIndex.Text, out IconIndex);
				// LinkCreate replaces the three placement flags passed here with the check boxes'
				// own state.
				if (LinkCreate("ALLUSERLINKS", txtTarget.Text, txtDesc.Text, txtArgs.Text,
					chDesktop.Checked, chQuickLaunch.Checked, "","", chAllUserStartUp.Checked,
					txtIconPath.Text, IconIndex, txtWorking.Text,
					ShowState.SelectedIndex, 0))
				{
					if (chQuickLaunch.Checked) {ScreenMessage = ScreenMessage + "\nQuick Launch";}
					if (chUserStartUp.Checked) {ScreenMessage = ScreenMessage + "\nUser StartUp";}
					if (chAllUserStartUp.Checked) {ScreenMessage = ScreenMessage + "\nAll User StartUp";}
					if (chDesktop.Checked) {ScreenMessage = ScreenMessage + "\nUser Desktop";}
					// If no placement box is checked, the message is replaced, but the result
					// stays OK because LinkCreate has already saved the StartUp-folder link.
					if (!(chQuickLaunch.Checked||chUserStartUp.Checked||chAllUserStartUp.Checked||chDesktop.Checked))
					{
						ScreenMessage = "No Shortcut Created";
					}
					// Set before Close so that ShowDialog returns OK and the caller runs its Reset
					// handler.
					this.DialogResult = DialogResult.OK;
				}
				else
				{
					ScreenMessage = "No Shortcut Created";
				}
			}
			else
			{
				ScreenMessage = "Target is a Required Entry\nRequesting Abort";
				this.DialogResult = DialogResult.Cancel;
				// Overwrites the LinkType value the caller set before opening the dialog.
				MainForm.LinkType = "AUTO-CANCEL";
			}
			MessageBox.Show(ScreenMessage);
			this.Close();
		}
		/// <summary>
		/// Builds one ShellLink and saves it up to three times: into the StartUp folder picked by
		/// the all-user box, then optionally to the desktop and Quick Launch. Returns true only if
		/// the StartUp-folder file exists afterwards; the copies do not affect the result. The
		/// registry record is written before any file is saved.
		/// </summary>
		private bool LinkCreate(string ConnType, string TargetPath, string desc, string args,
			bool MakeDesktopLink, bool MakeQuickLaunchLink, string ShadowDir, string Source,
			bool MakeAllStartUpLink, string IconPath, int IconIndex, string WorkingDir,
			long ShowState, long HotKey)
		{
			ShellLink MyLink = new ShellLink();
			string SourceLocal = "";
			if (txtTarget.Text != "")
			{
				MakeAllStartUpLink = chAllUserStartUp.Checked;
				MakeQuickLaunchLink = chQuickLaunch.Checked;
				MakeDesktopLink = chDesktop.Checked;
				MyLink.Target = TargetPath;
				if (desc != "")
				{
					MyLink.Description = desc;
				}
				if (args != "")
				{
					MyLink.Arguments = args;
				}
				// An empty working folder defaults to the target's folder; for example,
				// "C:\Apps\tool.exe" gives "C:\Apps". That value is also the one written to the
				// registry.
				if (WorkingDir == "")
				{
					WorkingDir = Path.GetDirectoryName(txtTarget.Text);
				}
				// A rebuilt path shorter than 6 characters aborts; an empty rebuild yields just
				// "*", which has length 1. The rebuilt text replaces txtTarget, so the link name
				// and registry key below are taken from it.
				if (ConnType == "SYMLINK")
				{
					txtTarget.Text = ReConstructTarget(ShadowDir, txtTarget.Text);
					if ((txtTarget.Text.Length)<6)
					{
						MessageBox.Show("Error Not a Key Tag Link","StopRun",MessageBoxButtons.OK,MessageBoxIcon.Hand);
						return false;
					}
					TargetPath = txtTarget.Text;
					MyLink.Target = TargetPath;
				}
				// The same flag picks both the folder and the registry branch (AllLinks or
				// UserLinks), matching how RestoreToDisk later looks them up.
				if (MakeAllStartUpLink)
				{
					SourceLocal = MainForm.AllStart;
					// The registry copy is keyed by the link's name, made from the target's file
					// name, so two targets with the same name in different folders share one key,
					// and the later one overwrites it.
					LinkWriteReg("AllLinks", System.IO.Path.GetFullPath(txtTarget.Text), desc, args, TargetPath, HotKey,
						IconPath, IconIndex, WorkingDir, ShowState, "");
				}
				else
				{
					SourceLocal = MainForm.Start;
					LinkWriteReg("UserLinks", System.IO.Path.GetFullPath(txtTarget.Text), desc, args, TargetPath, HotKey,
						IconPath, IconIndex, WorkingDir, ShowState, "");
				}
				
				if (WorkingDir != "")
				{
					MyLink.WorkingDirectory = WorkingDir;
				}
				if (IconPath != "")
				{
					MyLink.IconPath = IconPath;
					if (IconIndex>0)
					{
						MyLink.IconIndex = IconIndex;
					}
				}

				// The shortcut is named as Windows names a new one: the target's file name with
				// ".lnk" in place of its extension, e.g. "editor.exe" gives "editor.lnk".
				string LinkName = System.IO.Path.GetFileNameWithoutExtension(txtTarget.Text) + ".lnk";
				MyLink.ShortCutFile = SourceLocal + "\\" + LinkName;

				// The list box index becomes the display mode directly; "None Selected" (index 0)
				// or no selection (-1) gives a normal window.
				ShellLink.LinkDisplayMode DisplayMode = (ShowState >= 1 && ShowState <= 3) ? (ShellLink.LinkDisplayMode)ShowState : ShellLink.LinkDisplayMode.edmNormal;
				MyLink.DisplayMode = DisplayMode;
				
				MyLink.Save();

				string linkDescription;
				string linkFile;
				string linkDirectory;

				
				// Runs for all-user links and for the current-user flow (LinkType "CURRENT"). It
				// reapplies every field, clears blank ones to "", and adds the hot key and display
				// mode before the copies below are saved from this object.
				if ((MakeAllStartUpLink)||(MainForm.LinkType == "CURRENT"))
				{
					if (MakeAllStartUpLink)
					{
						MainForm.LinkType = "ALL";
					}

					MyLink.Target = TargetPath;
					if (desc != "")
					{
						MyLink.Description = desc;
					}
					else
					{
						MyLink.Description = "";
					}
					if (args != "")
					{
						MyLink.Arguments = args;
					}
					else
					{
						MyLink.Arguments = "";
					}
					if (WorkingDir != "")
					{
						MyLink.WorkingDirectory = WorkingDir;
					}
					else
					{
						MyLink.WorkingDirectory = "";
					}
					if (IconPath != "")
					{
						MyLink.IconPath = IconPath;
						if (IconIndex>0)
						{
							MyLink.IconIndex = IconIndex;
						}
					}
					MyLink.HotKey = (Keys)HotKey;
					MyLink.DisplayMode = DisplayMode;
				}
				
				// Each copy reuses the object with only its path and description changed. Any
				// existing file with the same name is deleted first.
				if (MakeDesktopLink)
				{
					linkDescription = "Right Click for More Options - Double Click To Launch";
					linkFile = LinkName;
					linkDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
					if (System.IO.File.Exists(linkDirectory + "\\" + linkFile))
					{
						System.IO.File.Delete(linkDirectory + "\\" + linkFile);
					}
					MyLink.ShortCutFile = linkDirectory + "\\" + linkFile;
					MyLink.Description = linkDescription;
					MyLink.Save();
					
				}
				if (MakeQuickLaunchLink)
				{
					linkDescription = "Right Click for More Options - Double Click To Launch";
					linkFile = LinkName;
					linkDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + 
					                                        @"\Microsoft\Internet Explorer\Quick Launch";
					if (System.IO.File.Exists(linkDirectory + "\\" + linkFile))
					{
						System.IO.File.Delete(linkDirectory + "\\" + linkFile);
					}
					MyLink.ShortCutFile = linkDirectory + "\\" + linkFile;
					MyLink.Description = linkDescription;
					MyLink.Save();
					
				}
				return (System.IO.File.Exists(SourceLocal + "\\" + LinkName));
			}
			else
			{
				MessageBox.Show("Target is a Required Field!");
				return false;
			}
		}
		/// <summary>
		/// Stores one shortcut's fields under HKCU in a subkey named by the link's file name;
		/// RestoreToDisk reads the same value names, so both sides must be renamed together.
		/// </summary>
		private void LinkWriteReg(string KeyValue, string FileName, string Desc, string Args, string Target,
			long HotKey, string IconPath, int IconIndex, string Working, long ShowState, string ShadowDir)
		{
			// For example, KeyValue "UserLinks" and FileName "C:\Apps\tool.exe" give the subkey
			// "...\UserLinks\tool.lnk" under HKCU. CreateSubKey also opens an existing key, so
			// every value in it is overwritten.
			string CKey = "Software\\Miretro\\StopRun(.NET)\\" + KeyValue + "\\" +  Path.GetFileNameWithoutExtension(FileName) + ".lnk";
			RegistryKey sKey = Registry.CurrentUser;
			RegistryKey rKey = sKey.CreateSubKey(CKey);
			rKey.SetValue("Args", Args);
			rKey.SetValue("Desc", Desc);
			rKey.SetValue("Target", Target);
			// HotKey and ShowState are stored as ints (DWORD), which RestoreToDisk reads back.
			rKey.SetValue("HotKey", (int)HotKey);
			rKey.SetValue("Icon", IconPath);
			rKey.SetValue("IconIndex", IconIndex);
			rKey.SetValue("Working", Working);
			rKey.SetValue("ShowState", (int)ShowState);
			// Holds the full path of the target, not the path of the .lnk file.
			rKey.SetValue("FileLocation", Path.GetFullPath(FileName));
			rKey.SetValue("ShadowDir", ShadowDir);
			rKey.Close();
			sKey.Close();
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void btnTarget_Click(object sender, System.EventArgs e)
		{
			OpenDialog.InitialDirectory = MainForm.ProgDir;
			if (OpenDialog.ShowDialog() == DialogResult.OK)
			{
				txtTarget.Text = OpenDialog.FileName;
			}
		}

		private void btnWorking_Click(object sender, System.EventArgs e)
		{
			OpenDialog.InitialDirectory = MainForm.ProgDir;
			// This filter stays on the shared dialog, so a later target Browse also lists all
			// files instead of only *.exe.
			OpenDialog.Filter = "Shortcuts (*.*)|*.*";
			if (OpenDialog.ShowDialog() == DialogResult.OK)
			{
				txtWorking.Text = Path.GetDirectoryName(OpenDialog.FileName);
			}
		}

		private void btnIconPath_Click(object sender, System.EventArgs e)
		{
			OpenDialog.InitialDirectory = MainForm.ProgDir;
			OpenDialog.Filter = "Icons (*.*)|*.*";
			if (OpenDialog.ShowDialog() == DialogResult.OK)
			{
				txtIconPath.Text = OpenDialog.FileName;
			}
		}
		/// <summary>
		/// Pushes the segments of ShadowDir, and of the part of Target past ShadowDir's leftover
		/// prefix, onto one stack, then pops them to build a path. A "." segment is skipped, ".."
		/// removes the last added segment (ignored while the result is empty), and other segments
		/// are appended. The result is prefixed with "*"; any exception returns "**ERR**".
		/// </summary>
		private string ReConstructTarget(string ShadowDir, string Target)
		{
			string Retrace = "";
			try
			{
				Stack BackTrack = new Stack();
				string CutOff = "";
				// Stops once no backslash remains past index 0. For example, "C:\S\D" pushes "D",
				// then "S", and leaves "C:".
				while (ShadowDir.LastIndexOf(@"\")>0)
				{
					CutOff = ShadowDir.Substring(ShadowDir.LastIndexOf(@"\")+1);
					BackTrack.Push(CutOff);
					ShadowDir = ShadowDir.Substring(0,ShadowDir.LastIndexOf(@"\"));
				}

				// Example: with ShadowDir "C:\S" and Target "C:\a\b.exe", tTarget is "\a\b.exe".
				// It pushes "b.exe" and stops at "\a". Popping gives "b.exe" then "S", so the
				// result is "*\b.exe\S".
				string tTarget = Target.Substring(ShadowDir.Length);
				while (tTarget.LastIndexOf(@"\")>0)
				{
					CutOff = tTarget.Substring(tTarget.LastIndexOf(@"\")+1);
					BackTrack.Push(CutOff);
					tTarget = tTarget.Substring(0,tTarget.LastIndexOf(@"\"));
				}

				string Bt = "";
				while (BackTrack.Count > 0)
				{
					Bt = (string)BackTrack.Pop();
					if (Bt != ".")
					{
						if ((Bt == "..")&&(Retrace != ""))
						{
							Retrace = Retrace.Substring(0,(Retrace.LastIndexOf(@"\")));
						}
						else
						{
							if (Bt != "..")
							{
								Retrace = Retrace + @"\" + Bt;
							}
						}
					}
				}
				Retrace = "*" + Retrace;
			}
			catch(System.Exception)
			{
				return "**ERR**";
			}
			return Retrace;
		}
	}
}

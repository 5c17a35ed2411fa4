using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;

namespace StopRun {
	public partial class MainForm : System.Windows.Forms.Form {

		/// <summary>
		/// Builds all tabs, menus and timers; layout is suspended until every control is added.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.SysTray = new System.Windows.Forms.NotifyIcon(this.components);
			this.STPopUp = new System.Windows.Forms.ContextMenu();
			this.STPopUpMonReg = new System.Windows.Forms.MenuItem();
			this.Animate = new System.Windows.Forms.MenuItem();
			this.PUMIMenu = new System.Windows.Forms.MenuItem();
			this.PUMI1Sec = new System.Windows.Forms.MenuItem();
			this.PUMI10Sec = new System.Windows.Forms.MenuItem();
			this.PUMI30Sec = new System.Windows.Forms.MenuItem();
			this.PUMI60Sec = new System.Windows.Forms.MenuItem();
			this.PUMI300Sec = new System.Windows.Forms.MenuItem();
			this.PUMI600Sec = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.STPopUpRestore = new System.Windows.Forms.MenuItem();
			this.STPopUpHelp = new System.Windows.Forms.MenuItem();
			this.STPopUpAbout = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.STPopUpExit = new System.Windows.Forms.MenuItem();
			this.TabSheet = new System.Windows.Forms.TabControl();
			this.AllUserTab = new System.Windows.Forms.TabPage();
			this.CPHolder = new System.Windows.Forms.ListBox();
			this.Transfer = new System.Windows.Forms.ListBox();
			this.TempBox = new System.Windows.Forms.ListBox();
			this.AllUserMinusLabel = new System.Windows.Forms.Label();
			this.AllUserRunLabel = new System.Windows.Forms.Label();
			this.AllUserDeleteBtn = new System.Windows.Forms.Button();
			this.AllUserAddBtn = new System.Windows.Forms.Button();
			this.AllUserToRunBtn = new System.Windows.Forms.Button();
			this.AllUserToMinusBtn = new System.Windows.Forms.Button();
			this.AllUserMinus = new System.Windows.Forms.ListBox();
			this.AllUserRun = new System.Windows.Forms.ListBox();
			this.CP_Popup = new System.Windows.Forms.ContextMenu();
			this.Copy = new System.Windows.Forms.MenuItem();
			this.sep = new System.Windows.Forms.MenuItem();
			this.Paste = new System.Windows.Forms.MenuItem();
			this.AllServTab = new System.Windows.Forms.TabPage();
			this.AllServMinusLabel = new System.Windows.Forms.Label();
			this.AllServRunLabel = new System.Windows.Forms.Label();
			this.AllServDeleteBtn = new System.Windows.Forms.Button();
			this.AllServAddBtn = new System.Windows.Forms.Button();
			this.AllServToRunBtn = new System.Windows.Forms.Button();
			this.AllServToMinusBtn = new System.Windows.Forms.Button();
			this.AllServMinus = new System.Windows.Forms.ListBox();
			this.AllServRun = new System.Windows.Forms.ListBox();
			this.CurrentUserTab = new System.Windows.Forms.TabPage();
			this.CurrentUserMinusLabel = new System.Windows.Forms.Label();
			this.CurrentUserRunLabel = new System.Windows.Forms.Label();
			this.CurrentUserDeleteBtn = new System.Windows.Forms.Button();
			this.CurrentUserAddBtn = new System.Windows.Forms.Button();
			this.CurrentUserToRunBtn = new System.Windows.Forms.Button();
			this.CurrentUserToMinusBtn = new System.Windows.Forms.Button();
			this.CurrentUserMinus = new System.Windows.Forms.ListBox();
			this.CurrentUserRun = new System.Windows.Forms.ListBox();
			this.AllStartUpTab = new System.Windows.Forms.TabPage();
			this.AllStartUpMinusLabel = new System.Windows.Forms.Label();
			this.AllStartUpLinksLabel = new System.Windows.Forms.Label();
			this.AllStartUpDeleteBtn = new System.Windows.Forms.Button();
			this.AllStartUpAddBtn = new System.Windows.Forms.Button();
			this.AllStartUpToRunBtn = new System.Windows.Forms.Button();
			this.AllStartUpToMinusBtn = new System.Windows.Forms.Button();
			this.AllStartUpMinus = new System.Windows.Forms.ListBox();
			this.AllStartUpLinks = new System.Windows.Forms.ListBox();
			this.StartUpTab = new System.Windows.Forms.TabPage();
			this.StartUpMinusLabel = new System.Windows.Forms.Label();
			this.StartUpLinksLabel = new System.Windows.Forms.Label();
			this.StartUpDeleteBtn = new System.Windows.Forms.Button();
			this.StartUpAddBtn = new System.Windows.Forms.Button();
			this.StartUpToRunBtn = new System.Windows.Forms.Button();
			this.StartUpToMinusBtn = new System.Windows.Forms.Button();
			this.StartUpMinus = new System.Windows.Forms.ListBox();
			this.StartUpLinks = new System.Windows.Forms.ListBox();
			this.WinLogonTab = new System.Windows.Forms.TabPage();
			this.panel3 = new System.Windows.Forms.Panel();
			this.Warn2 = new System.Windows.Forms.Label();
			this.Warn1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.Def3 = new System.Windows.Forms.Label();
			this.Def2 = new System.Windows.Forms.Label();
			this.Def1 = new System.Windows.Forms.Label();
			this.CUInitLbl = new System.Windows.Forms.Label();
			this.CULogonLbl = new System.Windows.Forms.Label();
			this.CUShellLbl = new System.Windows.Forms.Label();
			this.CUInitRstBtn = new System.Windows.Forms.Button();
			this.CULogonRstBtn = new System.Windows.Forms.Button();
			this.CUShellRstBtn = new System.Windows.Forms.Button();
			this.CUInitBox = new System.Windows.Forms.TextBox();
			this.CULogonBox = new System.Windows.Forms.TextBox();
			this.CUShellBox = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.LMInitLbl = new System.Windows.Forms.Label();
			this.LMLogonLbl = new System.Windows.Forms.Label();
			this.LMShellLbl = new System.Windows.Forms.Label();
			this.AUInitRstBtn = new System.Windows.Forms.Button();
			this.AULogonRstBtn = new System.Windows.Forms.Button();
			this.AUShellRstBtn = new System.Windows.Forms.Button();
			this.AUInitBox = new System.Windows.Forms.TextBox();
			this.AULogonBox = new System.Windows.Forms.TextBox();
			this.AUShellBox = new System.Windows.Forms.TextBox();
			this.BottomPanel = new System.Windows.Forms.Panel();
			this.RegBtn = new System.Windows.Forms.Button();
			this.AboutBtn = new System.Windows.Forms.Button();
			this.InstructLabel = new System.Windows.Forms.Label();
			this.MonIntGroup = new System.Windows.Forms.GroupBox();
			this.Sec600Btn = new System.Windows.Forms.Button();
			this.Sec300Btn = new System.Windows.Forms.Button();
			this.Sec60Btn = new System.Windows.Forms.Button();
			this.Sec30Btn = new System.Windows.Forms.Button();
			this.Sec10Btn = new System.Windows.Forms.Button();
			this.Sec1Btn = new System.Windows.Forms.Button();
			this.SysTrayBox = new System.Windows.Forms.CheckBox();
			this.MonBox = new System.Windows.Forms.CheckBox();
			this.ApplyBtn = new System.Windows.Forms.Button();
			this.ResetBtn = new System.Windows.Forms.Button();
			this.HelpBtn = new System.Windows.Forms.Button();
			this.CloseBtn = new System.Windows.Forms.Button();
			this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.MainPopUp = new System.Windows.Forms.ContextMenu();
			this.MainPopUpHelp = new System.Windows.Forms.MenuItem();
			this.MainPopUpAbout = new System.Windows.Forms.MenuItem();
			this.Check = new System.Windows.Forms.Timer(this.components);
			this.IconTimer = new System.Windows.Forms.Timer(this.components);
			this.OpenDialog = new System.Windows.Forms.OpenFileDialog();
			this.MainMenu = new System.Windows.Forms.MainMenu();
			this.MMSettings = new System.Windows.Forms.MenuItem();
			this.MMReset = new System.Windows.Forms.MenuItem();
			this.MMApply = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.MMExit = new System.Windows.Forms.MenuItem();
			this.MMStartup = new System.Windows.Forms.MenuItem();
			this.MMMonReg = new System.Windows.Forms.MenuItem();
			this.MMMonInt = new System.Windows.Forms.MenuItem();
			this.MMSec1 = new System.Windows.Forms.MenuItem();
			this.MMSec10 = new System.Windows.Forms.MenuItem();
			this.MMSec30 = new System.Windows.Forms.MenuItem();
			this.MMSec60 = new System.Windows.Forms.MenuItem();
			this.MMSec300 = new System.Windows.Forms.MenuItem();
			this.MMSec600 = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.MMStartasIcon = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.ROMon = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.ClearRO = new System.Windows.Forms.MenuItem();
			this.ClearROE = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.ClearCRO = new System.Windows.Forms.MenuItem();
			this.ClearCROE = new System.Windows.Forms.MenuItem();
			this.MMHelp = new System.Windows.Forms.MenuItem();
			this.MMQHelp = new System.Windows.Forms.MenuItem();
			this.MMWeb = new System.Windows.Forms.MenuItem();
			this.Sep2 = new System.Windows.Forms.MenuItem();
			this.MMAbout = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.TabSheet.SuspendLayout();
			this.AllUserTab.SuspendLayout();
			this.AllServTab.SuspendLayout();
			this.CurrentUserTab.SuspendLayout();
			this.AllStartUpTab.SuspendLayout();
			this.StartUpTab.SuspendLayout();
			this.WinLogonTab.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.BottomPanel.SuspendLayout();
			this.MonIntGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// SysTray
			// 
			this.SysTray.ContextMenu = this.STPopUp;
			this.SysTray.Icon = ((System.Drawing.Icon)(resources.GetObject("SysTray.Icon")));
			this.SysTray.Text = "StopRun - Right Mouse Button for Menu";
			this.SysTray.DoubleClick += new System.EventHandler(this.STPopUpRestore_Click);
			// 
			// STPopUp
			// 
			this.STPopUp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.STPopUpMonReg,
																					this.Animate,
																					this.PUMIMenu,
																					this.menuItem3,
																					this.STPopUpRestore,
																					this.STPopUpHelp,
																					this.STPopUpAbout,
																					this.menuItem1,
																					this.STPopUpExit});
			// 
			// STPopUpMonReg
			// 
			this.STPopUpMonReg.Checked = true;
			this.STPopUpMonReg.Index = 0;
			this.STPopUpMonReg.Text = "Monitor Startup";
			this.STPopUpMonReg.Click += new System.EventHandler(this.STPopUpMonReg_Click);
			// 
			// Animate
			// 
			this.Animate.Index = 1;
			this.Animate.Text = "Animate";
			this.Animate.Click += new System.EventHandler(this.Animate_Click);
			// 
			// PUMIMenu
			// 
			this.PUMIMenu.Index = 2;
			this.PUMIMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.PUMI1Sec,
																					 this.PUMI10Sec,
																					 this.PUMI30Sec,
																					 this.PUMI60Sec,
																					 this.PUMI300Sec,
																					 this.PUMI600Sec});
			this.PUMIMenu.Text = "Monitor &Interval";
			// 
			// PUMI1Sec
			// 
			this.PUMI1Sec.Index = 0;
			this.PUMI1Sec.Text = "1 Second";
			this.PUMI1Sec.Click += new System.EventHandler(this.PUMISec_Click);
			// 
			// PUMI10Sec
			// 
			this.PUMI10Sec.Index = 1;
			this.PUMI10Sec.Text = "10 Seconds";
			this.PUMI10Sec.Click += new System.EventHandler(this.PUMISec_Click);
			// 
			// PUMI30Sec
			// 
			this.PUMI30Sec.Index = 2;
			this.PUMI30Sec.Text = "30 Seconds";
			this.PUMI30Sec.Click += new System.EventHandler(this.PUMISec_Click);
			// 
			// PUMI60Sec
			// 
			this.PUMI60Sec.Index = 3;
			this.PUMI60Sec.Text = "60 Seconds";
			this.PUMI60Sec.Click += new System.EventHandler(this.PUMISec_Click);
			// 
			// PUMI300Sec
			// 
			this.PUMI300Sec.Index = 4;
			this.PUMI300Sec.Text = "300 Seconds";
			this.PUMI300Sec.Click += new System.EventHandler(this.PUMISec_Click);
			// 
			// PUMI600Sec
			// 
			this.PUMI600Sec.Index = 5;
			this.PUMI600Sec.Text = "600 Seconds";
			this.PUMI600Sec.Click += new System.EventHandler(this.PUMISec_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 3;
			this.menuItem3.Text = "-";
			// 
			// STPopUpRestore
			// 
			this.STPopUpRestore.DefaultItem = true;
			this.STPopUpRestore.Index = 4;
			this.STPopUpRestore.Text = "Restore";
			this.STPopUpRestore.Click += new System.EventHandler(this.STPopUpRestore_Click);
			// 
			// STPopUpHelp
			// 
			this.STPopUpHelp.Index = 5;
			this.STPopUpHelp.Text = "Quick Help";
			this.STPopUpHelp.Click += new System.EventHandler(this.HelpBtn_Click);
			// 
			// STPopUpAbout
			// 
			this.STPopUpAbout.Index = 6;
			this.STPopUpAbout.Text = "About";
			this.STPopUpAbout.Click += new System.EventHandler(this.MainPopUpAbout_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 7;
			this.menuItem1.Text = "-";
			// 
			// STPopUpExit
			// 
			this.STPopUpExit.Index = 8;
			this.STPopUpExit.Text = "Exit";
			this.STPopUpExit.Click += new System.EventHandler(this.CloseBtn_Click);
			// 
			// TabSheet
			// 
			this.TabSheet.Controls.Add(this.AllUserTab);
			this.TabSheet.Controls.Add(this.StartUpTab);
			this.TabSheet.Controls.Add(this.AllServTab);
			this.TabSheet.Controls.Add(this.CurrentUserTab);
			this.TabSheet.Controls.Add(this.AllStartUpTab);
			this.TabSheet.Controls.Add(this.WinLogonTab);
			this.TabSheet.Dock = System.Windows.Forms.DockStyle.Top;
			this.TabSheet.HotTrack = true;
			this.TabSheet.Location = new System.Drawing.Point(0, 0);
			this.TabSheet.Name = "TabSheet";
			this.TabSheet.SelectedIndex = 0;
			this.TabSheet.Size = new System.Drawing.Size(530, 280);
			this.TabSheet.TabIndex = 0;
			// 
			// AllUserTab
			// 
			this.AllUserTab.BackColor = System.Drawing.SystemColors.ControlLight;
			this.AllUserTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.AllUserTab.Controls.Add(this.CPHolder);
			this.AllUserTab.Controls.Add(this.Transfer);
			this.AllUserTab.Controls.Add(this.TempBox);
			this.AllUserTab.Controls.Add(this.AllUserMinusLabel);
			this.AllUserTab.Controls.Add(this.AllUserRunLabel);
			this.AllUserTab.Controls.Add(this.AllUserDeleteBtn);
			this.AllUserTab.Controls.Add(this.AllUserAddBtn);
			this.AllUserTab.Controls.Add(this.AllUserToRunBtn);
			this.AllUserTab.Controls.Add(this.AllUserToMinusBtn);
			this.AllUserTab.Controls.Add(this.AllUserMinus);
			this.AllUserTab.Controls.Add(this.AllUserRun);
			this.AllUserTab.Location = new System.Drawing.Point(4, 22);
			this.AllUserTab.Name = "AllUserTab";
			this.AllUserTab.Size = new System.Drawing.Size(522, 254);
			this.AllUserTab.TabIndex = 0;
			this.AllUserTab.Text = "All Users";
			this.AllUserTab.Leave += new System.EventHandler(this.AllUserTab_Leave);
			// 
			// CPHolder
			// 
			this.CPHolder.Location = new System.Drawing.Point(20, 170);
			this.CPHolder.Name = "CPHolder";
			this.CPHolder.Size = new System.Drawing.Size(480, 43);
			this.CPHolder.TabIndex = 16;
			this.CPHolder.Visible = false;
			// 
			// Transfer
			// 
			this.Transfer.Location = new System.Drawing.Point(0, 210);
			this.Transfer.Name = "Transfer";
			this.Transfer.Size = new System.Drawing.Size(520, 69);
			this.Transfer.TabIndex = 15;
			this.Transfer.Visible = false;
			// 
			// TempBox
			// 
			this.TempBox.Location = new System.Drawing.Point(0, 170);
			this.TempBox.Name = "TempBox";
			this.TempBox.Size = new System.Drawing.Size(520, 43);
			this.TempBox.TabIndex = 14;
			this.TempBox.Visible = false;
			// 
			// AllUserMinusLabel
			// 
			this.AllUserMinusLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllUserMinusLabel.Location = new System.Drawing.Point(300, 0);
			this.AllUserMinusLabel.Name = "AllUserMinusLabel";
			this.AllUserMinusLabel.Size = new System.Drawing.Size(200, 14);
			this.AllUserMinusLabel.TabIndex = 13;
			this.AllUserMinusLabel.Text = "Items Not To Run for All Users";
			// 
			// AllUserRunLabel
			// 
			this.AllUserRunLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllUserRunLabel.Location = new System.Drawing.Point(10, 0);
			this.AllUserRunLabel.Name = "AllUserRunLabel";
			this.AllUserRunLabel.Size = new System.Drawing.Size(200, 14);
			this.AllUserRunLabel.TabIndex = 12;
			this.AllUserRunLabel.Text = "Items To Run for All Users";
			this.AllUserRunLabel.Visible = true;
			// 
			// AllUserDeleteBtn
			// 
			this.AllUserDeleteBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllUserDeleteBtn.Location = new System.Drawing.Point(220, 150);
			this.AllUserDeleteBtn.Name = "AllUserDeleteBtn";
			this.AllUserDeleteBtn.Size = new System.Drawing.Size(70, 30);
			this.AllUserDeleteBtn.TabIndex = 5;
			this.AllUserDeleteBtn.Text = "Delete";
			this.ToolTip.SetToolTip(this.AllUserDeleteBtn, "Remove Marked Entries (This is Permanent Once [Apply] is Pressed)");
			this.AllUserDeleteBtn.Click += new System.EventHandler(this.AllUserDeleteBtn_Click);
			// 
			// AllUserAddBtn
			// 
			this.AllUserAddBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllUserAddBtn.Location = new System.Drawing.Point(220, 110);
			this.AllUserAddBtn.Name = "AllUserAddBtn";
			this.AllUserAddBtn.Size = new System.Drawing.Size(70, 30);
			this.AllUserAddBtn.TabIndex = 4;
			this.AllUserAddBtn.Text = "Add";
			this.ToolTip.SetToolTip(this.AllUserAddBtn, "Add A New Entry");
			this.AllUserAddBtn.Click += new System.EventHandler(this.AllUserAddBtn_Click);
			// 
			// AllUserToRunBtn
			// 
			this.AllUserToRunBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllUserToRunBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AllUserToRunBtn.Location = new System.Drawing.Point(220, 70);
			this.AllUserToRunBtn.Name = "AllUserToRunBtn";
			this.AllUserToRunBtn.Size = new System.Drawing.Size(70, 30);
			this.AllUserToRunBtn.TabIndex = 3;
			this.AllUserToRunBtn.Text = "<-- Move";
			this.ToolTip.SetToolTip(this.AllUserToRunBtn, "Move to RUN List");
			this.AllUserToRunBtn.Click += new System.EventHandler(this.AllUserToRunBtn_Click);
			// 
			// AllUserToMinusBtn
			// 
			this.AllUserToMinusBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllUserToMinusBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AllUserToMinusBtn.Location = new System.Drawing.Point(220, 30);
			this.AllUserToMinusBtn.Name = "AllUserToMinusBtn";
			this.AllUserToMinusBtn.Size = new System.Drawing.Size(70, 30);
			this.AllUserToMinusBtn.TabIndex = 2;
			this.AllUserToMinusBtn.Text = "Move -->";
			this.ToolTip.SetToolTip(this.AllUserToMinusBtn, "Move to NOT RUN List");
			this.AllUserToMinusBtn.Click += new System.EventHandler(this.AllUserToMinusBtn_Click);
			// 
			// AllUserMinus
			// 
			this.AllUserMinus.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.AllUserMinus.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.AllUserMinus.Location = new System.Drawing.Point(300, 20);
			this.AllUserMinus.Name = "AllUserMinus";
			this.AllUserMinus.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.AllUserMinus.Size = new System.Drawing.Size(210, 225);
			this.AllUserMinus.Sorted = true;
			this.AllUserMinus.TabIndex = 1;
			this.AllUserMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AllUserMinus_MouseDown);
			// 
			// AllUserRun
			// 
			this.AllUserRun.ContextMenu = this.CP_Popup;
			this.AllUserRun.Location = new System.Drawing.Point(10, 20);
			this.AllUserRun.Name = "AllUserRun";
			this.AllUserRun.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.AllUserRun.Size = new System.Drawing.Size(200, 225);
			this.AllUserRun.Sorted = true;
			this.AllUserRun.TabIndex = 0;
			this.AllUserRun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AllUserRun_MouseDown);
			this.AllUserRun.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllUserRun_KeyPress);
			this.AllUserRun.DoubleClick += new System.EventHandler(this.AllUserRun_DoubleClick);
			// 
			// CP_Popup
			// 
			this.CP_Popup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.Copy,
																					 this.sep,
																					 this.Paste});
			this.CP_Popup.Popup += new System.EventHandler(this.CP_Popup_Popup);
			// 
			// Copy
			// 
			this.Copy.Enabled = false;
			this.Copy.Index = 0;
			this.Copy.Text = "&Copy to Buffer";
			this.Copy.Click += new System.EventHandler(this.Copy_Click);
			// 
			// sep
			// 
			this.sep.Index = 1;
			this.sep.Text = "-";
			// 
			// Paste
			// 
			this.Paste.Enabled = false;
			this.Paste.Index = 2;
			this.Paste.Text = "&Paste from Buffer";
			this.Paste.Click += new System.EventHandler(this.Paste_Click);
			// 
			// AllServTab
			// 
			this.AllServTab.BackColor = System.Drawing.SystemColors.ControlLight;
			this.AllServTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.AllServTab.Controls.Add(this.AllServMinusLabel);
			this.AllServTab.Controls.Add(this.AllServRunLabel);
			this.AllServTab.Controls.Add(this.AllServDeleteBtn);
			this.AllServTab.Controls.Add(this.AllServAddBtn);
			this.AllServTab.Controls.Add(this.AllServToRunBtn);
			this.AllServTab.Controls.Add(this.AllServToMinusBtn);
			this.AllServTab.Controls.Add(this.AllServMinus);
			this.AllServTab.Controls.Add(this.AllServRun);
			this.AllServTab.Location = new System.Drawing.Point(4, 22);
			this.AllServTab.Name = "AllServTab";
			this.AllServTab.Size = new System.Drawing.Size(522, 254);
			this.AllServTab.TabIndex = 1;
			this.AllServTab.Text = "All Services";
			this.AllServTab.Leave += new System.EventHandler(this.AllServTab_Leave);
			// 
			// AllServMinusLabel
			// 
			this.AllServMinusLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllServMinusLabel.Location = new System.Drawing.Point(300, 0);
			this.AllServMinusLabel.Name = "AllServMinusLabel";
			this.AllServMinusLabel.Size = new System.Drawing.Size(200, 14);
			this.AllServMinusLabel.TabIndex = 13;
			this.AllServMinusLabel.Text = "Services Not to Run for All Users";
			// 
			// AllServRunLabel
			// 
			this.AllServRunLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllServRunLabel.Location = new System.Drawing.Point(10, 0);
			this.AllServRunLabel.Name = "AllServRunLabel";
			this.AllServRunLabel.Size = new System.Drawing.Size(200, 14);
			this.AllServRunLabel.TabIndex = 12;
			this.AllServRunLabel.Text = "Services To Run for All Users";
			// 
			// AllServDeleteBtn
			// 
			this.AllServDeleteBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllServDeleteBtn.Location = new System.Drawing.Point(220, 150);
			this.AllServDeleteBtn.Name = "AllServDeleteBtn";
			this.AllServDeleteBtn.Size = new System.Drawing.Size(70, 30);
			this.AllServDeleteBtn.TabIndex = 9;
			this.AllServDeleteBtn.Text = "Delete";
			this.ToolTip.SetToolTip(this.AllServDeleteBtn, "Remove Marked Entries (This is Permanent Once [Apply] is Pressed)");
			this.AllServDeleteBtn.Click += new System.EventHandler(this.AllServDeleteBtn_Click);
			// 
			// AllServAddBtn
			// 
			this.AllServAddBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllServAddBtn.Location = new System.Drawing.Point(220, 110);
			this.AllServAddBtn.Name = "AllServAddBtn";
			this.AllServAddBtn.Size = new System.Drawing.Size(70, 30);
			this.AllServAddBtn.TabIndex = 8;
			this.AllServAddBtn.Text = "Add";
			this.ToolTip.SetToolTip(this.AllServAddBtn, "Add A New Entry");
			this.AllServAddBtn.Click += new System.EventHandler(this.AllServAddBtn_Click);
			// 
			// AllServToRunBtn
			// 
			this.AllServToRunBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllServToRunBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AllServToRunBtn.Location = new System.Drawing.Point(220, 70);
			this.AllServToRunBtn.Name = "AllServToRunBtn";
			this.AllServToRunBtn.Size = new System.Drawing.Size(70, 30);
			this.AllServToRunBtn.TabIndex = 7;
			this.AllServToRunBtn.Text = "<-- Move";
			this.ToolTip.SetToolTip(this.AllServToRunBtn, "Move to RUN List");
			this.AllServToRunBtn.Click += new System.EventHandler(this.AllServToRunBtn_Click);
			// 
			// AllServToMinusBtn
			// 
			this.AllServToMinusBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllServToMinusBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AllServToMinusBtn.Location = new System.Drawing.Point(220, 30);
			this.AllServToMinusBtn.Name = "AllServToMinusBtn";
			this.AllServToMinusBtn.Size = new System.Drawing.Size(70, 30);
			this.AllServToMinusBtn.TabIndex = 6;
			this.AllServToMinusBtn.Text = "Move -->";
			this.ToolTip.SetToolTip(this.AllServToMinusBtn, "Move to NOT RUN List");
			this.AllServToMinusBtn.Click += new System.EventHandler(this.AllServToMinusBtn_Click);
			// 
			// AllServMinus
			// 
			this.AllServMinus.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.AllServMinus.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.AllServMinus.Location = new System.Drawing.Point(300, 20);
			this.AllServMinus.Name = "AllServMinus";
			this.AllServMinus.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.AllServMinus.Size = new System.Drawing.Size(210, 225);
			this.AllServMinus.Sorted = true;
			this.AllServMinus.TabIndex = 3;
			this.AllServMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AllServMinus_MouseDown);
			// 
			// AllServRun
			// 
			this.AllServRun.ContextMenu = this.CP_Popup;
			this.AllServRun.Location = new System.Drawing.Point(10, 20);
			this.AllServRun.Name = "AllServRun";
			this.AllServRun.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.AllServRun.Size = new System.Drawing.Size(200, 225);
			this.AllServRun.Sorted = true;
			this.AllServRun.TabIndex = 2;
			this.AllServRun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AllServRun_MouseDown);
			this.AllServRun.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllServRun_KeyPress);
			this.AllServRun.DoubleClick += new System.EventHandler(this.AllServRun_DoubleClick);
			// 
			// CurrentUserTab
			// 
			this.CurrentUserTab.BackColor = System.Drawing.SystemColors.ControlLight;
			this.CurrentUserTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.CurrentUserTab.Controls.Add(this.CurrentUserMinusLabel);
			this.CurrentUserTab.Controls.Add(this.CurrentUserRunLabel);
			this.CurrentUserTab.Controls.Add(this.CurrentUserDeleteBtn);
			this.CurrentUserTab.Controls.Add(this.CurrentUserAddBtn);
			this.CurrentUserTab.Controls.Add(this.CurrentUserToRunBtn);
			this.CurrentUserTab.Controls.Add(this.CurrentUserToMinusBtn);
			this.CurrentUserTab.Controls.Add(this.CurrentUserMinus);
			this.CurrentUserTab.Controls.Add(this.CurrentUserRun);
			this.CurrentUserTab.Location = new System.Drawing.Point(4, 22);
			this.CurrentUserTab.Name = "CurrentUserTab";
			this.CurrentUserTab.Size = new System.Drawing.Size(522, 254);
			this.CurrentUserTab.TabIndex = 2;
			this.CurrentUserTab.Text = "Current User";
			this.CurrentUserTab.Leave += new System.EventHandler(this.CurrentUserTab_Leave);
			// 
			// CurrentUserMinusLabel
			// 
			this.CurrentUserMinusLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CurrentUserMinusLabel.Location = new System.Drawing.Point(300, 0);
			this.CurrentUserMinusLabel.Name = "CurrentUserMinusLabel";
			this.CurrentUserMinusLabel.Size = new System.Drawing.Size(200, 14);
			this.CurrentUserMinusLabel.TabIndex = 13;
			this.CurrentUserMinusLabel.Text = "Items Not To Run for Current User";
			// 
			// CurrentUserRunLabel
			// 
			this.CurrentUserRunLabel.BackColor = System.Drawing.SystemColors.ControlLight;
			this.CurrentUserRunLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CurrentUserRunLabel.Location = new System.Drawing.Point(10, 0);
			this.CurrentUserRunLabel.Name = "CurrentUserRunLabel";
			this.CurrentUserRunLabel.Size = new System.Drawing.Size(200, 14);
			this.CurrentUserRunLabel.TabIndex = 12;
			this.CurrentUserRunLabel.Text = "Items To Run for Current User";
			// 
			// CurrentUserDeleteBtn
			// 
			this.CurrentUserDeleteBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CurrentUserDeleteBtn.Location = new System.Drawing.Point(220, 150);
			this.CurrentUserDeleteBtn.Name = "CurrentUserDeleteBtn";
			this.CurrentUserDeleteBtn.Size = new System.Drawing.Size(70, 30);
			this.CurrentUserDeleteBtn.TabIndex = 9;
			this.CurrentUserDeleteBtn.Text = "Delete";
			this.ToolTip.SetToolTip(this.CurrentUserDeleteBtn, "Remove Marked Entries (This is Permanent Once [Apply] is Pressed)");
			this.CurrentUserDeleteBtn.Click += new System.EventHandler(this.CurrentUserDeleteBtn_Click);
			// 
			// CurrentUserAddBtn
			// 
			this.CurrentUserAddBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CurrentUserAddBtn.Location = new System.Drawing.Point(220, 110);
			this.CurrentUserAddBtn.Name = "CurrentUserAddBtn";
			this.CurrentUserAddBtn.Size = new System.Drawing.Size(70, 30);
			this.CurrentUserAddBtn.TabIndex = 8;
			this.CurrentUserAddBtn.Text = "Add";
			this.ToolTip.SetToolTip(this.CurrentUserAddBtn, "Add A New Entry");
			this.CurrentUserAddBtn.Click += new System.EventHandler(this.CurrentUserAddBtn_Click);
			// 
			// CurrentUserToRunBtn
			// 
			this.CurrentUserToRunBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CurrentUserToRunBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CurrentUserToRunBtn.Location = new System.Drawing.Point(220, 70);
			this.CurrentUserToRunBtn.Name = "CurrentUserToRunBtn";
			this.CurrentUserToRunBtn.Size = new System.Drawing.Size(70, 30);
			this.CurrentUserToRunBtn.TabIndex = 7;
			this.CurrentUserToRunBtn.Text = "<-- Move";
			this.ToolTip.SetToolTip(this.CurrentUserToRunBtn, "Move to RUN List");
			this.CurrentUserToRunBtn.Click += new System.EventHandler(this.CurrentUserToRunBtn_Click);
			// 
			// CurrentUserToMinusBtn
			// 
			this.CurrentUserToMinusBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CurrentUserToMinusBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CurrentUserToMinusBtn.Location = new System.Drawing.Point(220, 30);
			this.CurrentUserToMinusBtn.Name = "CurrentUserToMinusBtn";
			this.CurrentUserToMinusBtn.Size = new System.Drawing.Size(70, 30);
			this.CurrentUserToMinusBtn.TabIndex = 6;
			this.CurrentUserToMinusBtn.Text = "Move -->";
			this.ToolTip.SetToolTip(this.CurrentUserToMinusBtn, "Move to NOT RUN List");
			this.CurrentUserToMinusBtn.Click += new System.EventHandler(this.CurrentUserToMinusBtn_Click);
			// 
			// CurrentUserMinus
			// 
			this.CurrentUserMinus.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.CurrentUserMinus.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.CurrentUserMinus.Location = new System.Drawing.Point(300, 20);
			this.CurrentUserMinus.Name = "CurrentUserMinus";
			this.CurrentUserMinus.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.CurrentUserMinus.Size = new System.Drawing.Size(210, 225);
			this.CurrentUserMinus.Sorted = true;
			this.CurrentUserMinus.TabIndex = 3;
			this.CurrentUserMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CurrentUserMinus_MouseDown);
			// 
			// CurrentUserRun
			// 
			this.CurrentUserRun.ContextMenu = this.CP_Popup;
			this.CurrentUserRun.Location = new System.Drawing.Point(10, 20);
			this.CurrentUserRun.Name = "CurrentUserRun";
			this.CurrentUserRun.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.CurrentUserRun.Size = new System.Drawing.Size(200, 225);
			this.CurrentUserRun.Sorted = true;
			this.CurrentUserRun.TabIndex = 2;
			this.CurrentUserRun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CurrentUserRun_MouseDown);
			this.CurrentUserRun.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CurrentUserRun_KeyPress);
			this.CurrentUserRun.DoubleClick += new System.EventHandler(this.CurrentUserRun_DoubleClick);
			// 
			// AllStartUpTab
			// 
			this.AllStartUpTab.BackColor = System.Drawing.SystemColors.ControlLight;
			this.AllStartUpTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.AllStartUpTab.Controls.Add(this.AllStartUpMinusLabel);
			this.AllStartUpTab.Controls.Add(this.AllStartUpLinksLabel);
			this.AllStartUpTab.Controls.Add(this.AllStartUpDeleteBtn);
			this.AllStartUpTab.Controls.Add(this.AllStartUpAddBtn);
			this.AllStartUpTab.Controls.Add(this.AllStartUpToRunBtn);
			this.AllStartUpTab.Controls.Add(this.AllStartUpToMinusBtn);
			this.AllStartUpTab.Controls.Add(this.AllStartUpMinus);
			this.AllStartUpTab.Controls.Add(this.AllStartUpLinks);
			this.AllStartUpTab.Location = new System.Drawing.Point(4, 22);
			this.AllStartUpTab.Name = "AllStartUpTab";
			this.AllStartUpTab.Size = new System.Drawing.Size(522, 254);
			this.AllStartUpTab.TabIndex = 3;
			this.AllStartUpTab.Text = "All Users Startup Folder";
			this.AllStartUpTab.Leave += new System.EventHandler(this.AllStartUpTab_Leave);
			// 
			// AllStartUpMinusLabel
			// 
			this.AllStartUpMinusLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllStartUpMinusLabel.Location = new System.Drawing.Point(300, 0);
			this.AllStartUpMinusLabel.Name = "AllStartUpMinusLabel";
			this.AllStartUpMinusLabel.Size = new System.Drawing.Size(220, 14);
			this.AllStartUpMinusLabel.TabIndex = 13;
			this.AllStartUpMinusLabel.Text = "Inactive Links in All Users Startup Folder";
			// 
			// AllStartUpLinksLabel
			// 
			this.AllStartUpLinksLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllStartUpLinksLabel.Location = new System.Drawing.Point(10, 0);
			this.AllStartUpLinksLabel.Name = "AllStartUpLinksLabel";
			this.AllStartUpLinksLabel.Size = new System.Drawing.Size(200, 14);
			this.AllStartUpLinksLabel.TabIndex = 12;
			this.AllStartUpLinksLabel.Text = "Active Links in All Users Startup Folder";
			// 
			// AllStartUpDeleteBtn
			// 
			this.AllStartUpDeleteBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllStartUpDeleteBtn.Location = new System.Drawing.Point(220, 150);
			this.AllStartUpDeleteBtn.Name = "AllStartUpDeleteBtn";
			this.AllStartUpDeleteBtn.Size = new System.Drawing.Size(70, 30);
			this.AllStartUpDeleteBtn.TabIndex = 9;
			this.AllStartUpDeleteBtn.Text = "Delete";
			this.ToolTip.SetToolTip(this.AllStartUpDeleteBtn, "Remove Marked Entries (This is Permanent Once [Apply] is Pressed)");
			this.AllStartUpDeleteBtn.Click += new System.EventHandler(this.AllStartUpDeleteBtn_Click);
			// 
			// AllStartUpAddBtn
			// 
			this.AllStartUpAddBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllStartUpAddBtn.Location = new System.Drawing.Point(220, 110);
			this.AllStartUpAddBtn.Name = "AllStartUpAddBtn";
			this.AllStartUpAddBtn.Size = new System.Drawing.Size(70, 30);
			this.AllStartUpAddBtn.TabIndex = 8;
			this.AllStartUpAddBtn.Text = "Add";
			this.ToolTip.SetToolTip(this.AllStartUpAddBtn, "Add A New Entry");
			this.AllStartUpAddBtn.Click += new System.EventHandler(this.AllStartUpAddBtn_Click);
			// 
			// AllStartUpToRunBtn
			// 
			this.AllStartUpToRunBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllStartUpToRunBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AllStartUpToRunBtn.Location = new System.Drawing.Point(220, 70);
			this.AllStartUpToRunBtn.Name = "AllStartUpToRunBtn";
			this.AllStartUpToRunBtn.Size = new System.Drawing.Size(70, 30);
			this.AllStartUpToRunBtn.TabIndex = 7;
			this.AllStartUpToRunBtn.Text = "<-- Move";
			this.ToolTip.SetToolTip(this.AllStartUpToRunBtn, "Move to RUN List");
			this.AllStartUpToRunBtn.Click += new System.EventHandler(this.AllStartUpToRunBtn_Click);
			// 
			// AllStartUpToMinusBtn
			// 
			this.AllStartUpToMinusBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AllStartUpToMinusBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AllStartUpToMinusBtn.Location = new System.Drawing.Point(220, 30);
			this.AllStartUpToMinusBtn.Name = "AllStartUpToMinusBtn";
			this.AllStartUpToMinusBtn.Size = new System.Drawing.Size(70, 30);
			this.AllStartUpToMinusBtn.TabIndex = 6;
			this.AllStartUpToMinusBtn.Text = "Move -->";
			this.ToolTip.SetToolTip(this.AllStartUpToMinusBtn, "Move to NOT RUN List");
			this.AllStartUpToMinusBtn.Click += new System.EventHandler(this.AllStartUpToMinusBtn_Click);
			// 
			// AllStartUpMinus
			// 
			this.AllStartUpMinus.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.AllStartUpMinus.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.AllStartUpMinus.Location = new System.Drawing.Point(300, 20);
			this.AllStartUpMinus.Name = "AllStartUpMinus";
			this.AllStartUpMinus.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.AllStartUpMinus.Size = new System.Drawing.Size(210, 225);
			this.AllStartUpMinus.Sorted = true;
			this.AllStartUpMinus.TabIndex = 3;
			this.AllStartUpMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AllStartUpMinus_MouseDown);
			// 
			// AllStartUpLinks
			// 
			this.AllStartUpLinks.ContextMenu = this.CP_Popup;
			this.AllStartUpLinks.Location = new System.Drawing.Point(10, 20);
			this.AllStartUpLinks.Name = "AllStartUpLinks";
			this.AllStartUpLinks.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.AllStartUpLinks.Size = new System.Drawing.Size(200, 225);
			this.AllStartUpLinks.Sorted = true;
			this.AllStartUpLinks.TabIndex = 2;
			this.AllStartUpLinks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AllStartUpLinks_MouseDown);
			this.AllStartUpLinks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllStartUpLinks_KeyPress);
			this.AllStartUpLinks.DoubleClick += new System.EventHandler(this.AllStartUpLinks_DoubleClick);
			// 
			// StartUpTab
			// 
			this.StartUpTab.BackColor = System.Drawing.SystemColors.ControlLight;
			this.StartUpTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.StartUpTab.Controls.Add(this.StartUpMinusLabel);
			this.StartUpTab.Controls.Add(this.StartUpLinksLabel);
			this.StartUpTab.Controls.Add(this.StartUpDeleteBtn);
			this.StartUpTab.Controls.Add(this.StartUpAddBtn);
			this.StartUpTab.Controls.Add(this.StartUpToRunBtn);
			this.StartUpTab.Controls.Add(this.StartUpToMinusBtn);
			this.StartUpTab.Controls.Add(this.StartUpMinus);
			this.StartUpTab.Controls.Add(this.StartUpLinks);
			this.StartUpTab.Location = new System.Drawing.Point(4, 22);
			this.StartUpTab.Name = "StartUpTab";
			this.StartUpTab.Size = new System.Drawing.Size(522, 254);
			this.StartUpTab.TabIndex = 4;
			this.StartUpTab.Text = "Current User Startup Folder";
			this.StartUpTab.Leave += new System.EventHandler(this.StartTab_Leave);
			// 
			// StartUpMinusLabel
			// 
			this.StartUpMinusLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.StartUpMinusLabel.Location = new System.Drawing.Point(300, 0);
			this.StartUpMinusLabel.Name = "StartUpMinusLabel";
			this.StartUpMinusLabel.Size = new System.Drawing.Size(220, 14);
			this.StartUpMinusLabel.TabIndex = 11;
			this.StartUpMinusLabel.Text = "Inactive Links in Current User Startup Folder";
			// 
			// StartUpLinksLabel
			// 
			this.StartUpLinksLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.StartUpLinksLabel.Location = new System.Drawing.Point(10, 0);
			this.StartUpLinksLabel.Name = "StartUpLinksLabel";
			this.StartUpLinksLabel.Size = new System.Drawing.Size(210, 14);
			this.StartUpLinksLabel.TabIndex = 10;
			this.StartUpLinksLabel.Text = "Active Links in Current User Startup Folder";
			// 
			// StartUpDeleteBtn
			// 
			this.StartUpDeleteBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.StartUpDeleteBtn.Location = new System.Drawing.Point(220, 150);
			this.StartUpDeleteBtn.Name = "StartUpDeleteBtn";
			this.StartUpDeleteBtn.Size = new System.Drawing.Size(70, 30);
			this.StartUpDeleteBtn.TabIndex = 9;
			this.StartUpDeleteBtn.Text = "Delete";
			this.ToolTip.SetToolTip(this.StartUpDeleteBtn, "Remove Marked Entries (This is Permanent Once [Apply] is Pressed)");
			this.StartUpDeleteBtn.Click += new System.EventHandler(this.StartUpDeleteBtn_Click);
			// 
			// StartUpAddBtn
			// 
			this.StartUpAddBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.StartUpAddBtn.Location = new System.Drawing.Point(220, 110);
			this.StartUpAddBtn.Name = "StartUpAddBtn";
			this.StartUpAddBtn.Size = new System.Drawing.Size(70, 30);
			this.StartUpAddBtn.TabIndex = 8;
			this.StartUpAddBtn.Text = "Add";
			this.ToolTip.SetToolTip(this.StartUpAddBtn, "Add A New Entry");
			this.StartUpAddBtn.Click += new System.EventHandler(this.StartUpAddBtn_Click);
			// 
			// StartUpToRunBtn
			// 
			this.StartUpToRunBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.StartUpToRunBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.StartUpToRunBtn.Location = new System.Drawing.Point(220, 70);
			this.StartUpToRunBtn.Name = "StartUpToRunBtn";
			this.StartUpToRunBtn.Size = new System.Drawing.Size(70, 30);
			this.StartUpToRunBtn.TabIndex = 7;
			this.StartUpToRunBtn.Text = "<-- Move";
			this.ToolTip.SetToolTip(this.StartUpToRunBtn, "Move to RUN List");
			this.StartUpToRunBtn.Click += new System.EventHandler(this.StartUpToRunBtn_Click);
			// 
			// StartUpToMinusBtn
			// 
			this.StartUpToMinusBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.StartUpToMinusBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.StartUpToMinusBtn.Location = new System.Drawing.Point(220, 30);
			this.StartUpToMinusBtn.Name = "StartUpToMinusBtn";
			this.StartUpToMinusBtn.Size = new System.Drawing.Size(70, 30);
			this.StartUpToMinusBtn.TabIndex = 6;
			this.StartUpToMinusBtn.Text = "Move -->";
			this.ToolTip.SetToolTip(this.StartUpToMinusBtn, "Move to NOT RUN List");
			this.StartUpToMinusBtn.Click += new System.EventHandler(this.StartUpToMinusBtn_Click);
			// 
			// StartUpMinus
			// 
			this.StartUpMinus.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.StartUpMinus.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.StartUpMinus.Location = new System.Drawing.Point(300, 20);
			this.StartUpMinus.Name = "StartUpMinus";
			this.StartUpMinus.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.StartUpMinus.Size = new System.Drawing.Size(210, 225);
			this.StartUpMinus.Sorted = true;
			this.StartUpMinus.TabIndex = 3;
			this.StartUpMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StartUpMinus_MouseDown);
			// 
			// StartUpLinks
			// 
			this.StartUpLinks.ContextMenu = this.CP_Popup;
			this.StartUpLinks.Location = new System.Drawing.Point(10, 20);
			this.StartUpLinks.Name = "StartUpLinks";
			this.StartUpLinks.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.StartUpLinks.Size = new System.Drawing.Size(200, 225);
			this.StartUpLinks.Sorted = true;
			this.StartUpLinks.TabIndex = 2;
			this.StartUpLinks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StartUpLinks_MouseDown);
			this.StartUpLinks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.StartUpLinks_KeyPress);
			this.StartUpLinks.DoubleClick += new System.EventHandler(this.StartUpLinks_DoubleClick);
			// 
			// WinLogonTab
			// 
			this.WinLogonTab.BackColor = System.Drawing.SystemColors.ControlLight;
			this.WinLogonTab.Controls.Add(this.panel3);
			this.WinLogonTab.Controls.Add(this.panel2);
			this.WinLogonTab.Controls.Add(this.panel1);
			this.WinLogonTab.Location = new System.Drawing.Point(4, 22);
			this.WinLogonTab.Name = "WinLogonTab";
			this.WinLogonTab.Size = new System.Drawing.Size(522, 254);
			this.WinLogonTab.TabIndex = 5;
			this.WinLogonTab.Text = "WinLogon";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Controls.Add(this.Warn2);
			this.panel3.Controls.Add(this.Warn1);
			this.panel3.Location = new System.Drawing.Point(10, 200);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(500, 50);
			this.panel3.TabIndex = 2;
			// 
			// Warn2
			// 
			this.Warn2.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.Warn2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Warn2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Warn2.Location = new System.Drawing.Point(2, 30);
			this.Warn2.Name = "Warn2";
			this.Warn2.Size = new System.Drawing.Size(500, 10);
			this.Warn2.TabIndex = 1;
			this.Warn2.Text = "* If in doubt press ALL the [Default] Buttons to reset Windows original setting" +
				"s. *";
			this.Warn2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Warn1
			// 
			this.Warn1.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.Warn1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Warn1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Warn1.Location = new System.Drawing.Point(2, 2);
			this.Warn1.Name = "Warn1";
			this.Warn1.Size = new System.Drawing.Size(500, 18);
			this.Warn1.TabIndex = 0;
			this.Warn1.Text = "** WARNING Get any of these wrong and you WILL NOT be able to LOGON again. **";
			this.Warn1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.Window;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.Def3);
			this.panel2.Controls.Add(this.Def2);
			this.panel2.Controls.Add(this.Def1);
			this.panel2.Controls.Add(this.CUInitLbl);
			this.panel2.Controls.Add(this.CULogonLbl);
			this.panel2.Controls.Add(this.CUShellLbl);
			this.panel2.Controls.Add(this.CUInitRstBtn);
			this.panel2.Controls.Add(this.CULogonRstBtn);
			this.panel2.Controls.Add(this.CUShellRstBtn);
			this.panel2.Controls.Add(this.CUInitBox);
			this.panel2.Controls.Add(this.CULogonBox);
			this.panel2.Controls.Add(this.CUShellBox);
			this.panel2.Location = new System.Drawing.Point(280, 20);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(230, 170);
			this.panel2.TabIndex = 1;
			// 
			// Def3
			// 
			this.Def3.AutoSize = true;
			this.Def3.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Def3.Location = new System.Drawing.Point(130, 114);
			this.Def3.Name = "Def3";
			this.Def3.Size = new System.Drawing.Size(74, 14);
			this.Def3.TabIndex = 11;
			this.Def3.Text = "(Default is Blank)";
			// 
			// Def2
			// 
			this.Def2.AutoSize = true;
			this.Def2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Def2.Location = new System.Drawing.Point(130, 64);
			this.Def2.Name = "Def2";
			this.Def2.Size = new System.Drawing.Size(74, 14);
			this.Def2.TabIndex = 10;
			this.Def2.Text = "(Default is Blank)";
			// 
			// Def1
			// 
			this.Def1.AutoSize = true;
			this.Def1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Def1.Location = new System.Drawing.Point(50, 14);
			this.Def1.Name = "Def1";
			this.Def1.Size = new System.Drawing.Size(74, 14);
			this.Def1.TabIndex = 9;
			this.Def1.Text = "(Default is Blank)";
			// 
			// CUInitLbl
			// 
			this.CUInitLbl.AutoSize = true;
			this.CUInitLbl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CUInitLbl.Location = new System.Drawing.Point(10, 110);
			this.CUInitLbl.Name = "CUInitLbl";
			this.CUInitLbl.Size = new System.Drawing.Size(126, 19);
			this.CUInitLbl.TabIndex = 8;
			this.CUInitLbl.Text = "User Initialization";
			// 
			// CULogonLbl
			// 
			this.CULogonLbl.AutoSize = true;
			this.CULogonLbl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CULogonLbl.Location = new System.Drawing.Point(10, 60);
			this.CULogonLbl.Name = "CULogonLbl";
			this.CULogonLbl.Size = new System.Drawing.Size(124, 19);
			this.CULogonLbl.TabIndex = 7;
			this.CULogonLbl.Text = "Logon Executable";
			// 
			// CUShellLbl
			// 
			this.CUShellLbl.AutoSize = true;
			this.CUShellLbl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CUShellLbl.Location = new System.Drawing.Point(10, 10);
			this.CUShellLbl.Name = "CUShellLbl";
			this.CUShellLbl.Size = new System.Drawing.Size(38, 19);
			this.CUShellLbl.TabIndex = 6;
			this.CUShellLbl.Text = "Shell";
			// 
			// CUInitRstBtn
			// 
			this.CUInitRstBtn.BackColor = System.Drawing.SystemColors.Control;
			this.CUInitRstBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CUInitRstBtn.Location = new System.Drawing.Point(174, 128);
			this.CUInitRstBtn.Name = "CUInitRstBtn";
			this.CUInitRstBtn.Size = new System.Drawing.Size(51, 25);
			this.CUInitRstBtn.TabIndex = 5;
			this.CUInitRstBtn.Text = "Default";
			this.CUInitRstBtn.Click += new System.EventHandler(this.CUInitRstBtn_Click);
			// 
			// CULogonRstBtn
			// 
			this.CULogonRstBtn.BackColor = System.Drawing.SystemColors.Control;
			this.CULogonRstBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CULogonRstBtn.Location = new System.Drawing.Point(174, 78);
			this.CULogonRstBtn.Name = "CULogonRstBtn";
			this.CULogonRstBtn.Size = new System.Drawing.Size(51, 25);
			this.CULogonRstBtn.TabIndex = 4;
			this.CULogonRstBtn.Text = "Default";
			this.CULogonRstBtn.Click += new System.EventHandler(this.CULogonRstBtn_Click);
			// 
			// CUShellRstBtn
			// 
			this.CUShellRstBtn.BackColor = System.Drawing.SystemColors.Control;
			this.CUShellRstBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CUShellRstBtn.Location = new System.Drawing.Point(174, 28);
			this.CUShellRstBtn.Name = "CUShellRstBtn";
			this.CUShellRstBtn.Size = new System.Drawing.Size(51, 25);
			this.CUShellRstBtn.TabIndex = 3;
			this.CUShellRstBtn.Text = "Default";
			this.CUShellRstBtn.Click += new System.EventHandler(this.CUShellRstBtn_Click);
			// 
			// CUInitBox
			// 
			this.CUInitBox.BackColor = System.Drawing.SystemColors.Window;
			this.CUInitBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CUInitBox.Location = new System.Drawing.Point(2, 130);
			this.CUInitBox.Name = "CUInitBox";
			this.CUInitBox.Size = new System.Drawing.Size(168, 21);
			this.CUInitBox.TabIndex = 2;
			this.CUInitBox.Text = "";
			// 
			// CULogonBox
			// 
			this.CULogonBox.BackColor = System.Drawing.SystemColors.Window;
			this.CULogonBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CULogonBox.Location = new System.Drawing.Point(2, 80);
			this.CULogonBox.Name = "CULogonBox";
			this.CULogonBox.Size = new System.Drawing.Size(168, 21);
			this.CULogonBox.TabIndex = 1;
			this.CULogonBox.Text = "";
			// 
			// CUShellBox
			// 
			this.CUShellBox.BackColor = System.Drawing.SystemColors.Window;
			this.CUShellBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CUShellBox.Location = new System.Drawing.Point(2, 30);
			this.CUShellBox.Name = "CUShellBox";
			this.CUShellBox.Size = new System.Drawing.Size(168, 21);
			this.CUShellBox.TabIndex = 0;
			this.CUShellBox.Text = "";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Window;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.LMInitLbl);
			this.panel1.Controls.Add(this.LMLogonLbl);
			this.panel1.Controls.Add(this.LMShellLbl);
			this.panel1.Controls.Add(this.AUInitRstBtn);
			this.panel1.Controls.Add(this.AULogonRstBtn);
			this.panel1.Controls.Add(this.AUShellRstBtn);
			this.panel1.Controls.Add(this.AUInitBox);
			this.panel1.Controls.Add(this.AULogonBox);
			this.panel1.Controls.Add(this.AUShellBox);
			this.panel1.Location = new System.Drawing.Point(10, 20);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(230, 170);
			this.panel1.TabIndex = 0;
			// 
			// LMInitLbl
			// 
			this.LMInitLbl.AutoSize = true;
			this.LMInitLbl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LMInitLbl.Location = new System.Drawing.Point(10, 110);
			this.LMInitLbl.Name = "LMInitLbl";
			this.LMInitLbl.Size = new System.Drawing.Size(126, 19);
			this.LMInitLbl.TabIndex = 8;
			this.LMInitLbl.Text = "User Initialization";
			// 
			// LMLogonLbl
			// 
			this.LMLogonLbl.AutoSize = true;
			this.LMLogonLbl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LMLogonLbl.Location = new System.Drawing.Point(10, 60);
			this.LMLogonLbl.Name = "LMLogonLbl";
			this.LMLogonLbl.Size = new System.Drawing.Size(124, 19);
			this.LMLogonLbl.TabIndex = 7;
			this.LMLogonLbl.Text = "Logon Executable";
			// 
			// LMShellLbl
			// 
			this.LMShellLbl.AutoSize = true;
			this.LMShellLbl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LMShellLbl.Location = new System.Drawing.Point(10, 10);
			this.LMShellLbl.Name = "LMShellLbl";
			this.LMShellLbl.Size = new System.Drawing.Size(38, 19);
			this.LMShellLbl.TabIndex = 6;
			this.LMShellLbl.Text = "Shell";
			// 
			// AUInitRstBtn
			// 
			this.AUInitRstBtn.BackColor = System.Drawing.SystemColors.Control;
			this.AUInitRstBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AUInitRstBtn.Location = new System.Drawing.Point(174, 128);
			this.AUInitRstBtn.Name = "AUInitRstBtn";
			this.AUInitRstBtn.Size = new System.Drawing.Size(51, 25);
			this.AUInitRstBtn.TabIndex = 5;
			this.AUInitRstBtn.Text = "Default";
			this.AUInitRstBtn.Click += new System.EventHandler(this.AUInitRstBtn_Click);
			// 
			// AULogonRstBtn
			// 
			this.AULogonRstBtn.BackColor = System.Drawing.SystemColors.Control;
			this.AULogonRstBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AULogonRstBtn.Location = new System.Drawing.Point(174, 78);
			this.AULogonRstBtn.Name = "AULogonRstBtn";
			this.AULogonRstBtn.Size = new System.Drawing.Size(51, 25);
			this.AULogonRstBtn.TabIndex = 4;
			this.AULogonRstBtn.Text = "Default";
			this.AULogonRstBtn.Click += new System.EventHandler(this.AULogonRstBtn_Click);
			// 
			// AUShellRstBtn
			// 
			this.AUShellRstBtn.BackColor = System.Drawing.SystemColors.Control;
			this.AUShellRstBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AUShellRstBtn.Location = new System.Drawing.Point(174, 28);
			this.AUShellRstBtn.Name = "AUShellRstBtn";
			this.AUShellRstBtn.Size = new System.Drawing.Size(51, 25);
			this.AUShellRstBtn.TabIndex = 3;
			this.AUShellRstBtn.Text = "Default";
			this.AUShellRstBtn.Click += new System.EventHandler(this.AUShellRstBtn_Click);
			// 
			// AUInitBox
			// 
			this.AUInitBox.BackColor = System.Drawing.SystemColors.Window;
			this.AUInitBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AUInitBox.Location = new System.Drawing.Point(2, 130);
			this.AUInitBox.Name = "AUInitBox";
			this.AUInitBox.Size = new System.Drawing.Size(168, 21);
			this.AUInitBox.TabIndex = 2;
			this.AUInitBox.Text = "";
			// 
			// AULogonBox
			// 
			this.AULogonBox.BackColor = System.Drawing.SystemColors.Window;
			this.AULogonBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AULogonBox.Location = new System.Drawing.Point(2, 80);
			this.AULogonBox.Name = "AULogonBox";
			this.AULogonBox.Size = new System.Drawing.Size(168, 21);
			this.AULogonBox.TabIndex = 1;
			this.AULogonBox.Text = "";
			// 
			// AUShellBox
			// 
			this.AUShellBox.BackColor = System.Drawing.SystemColors.Window;
			this.AUShellBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AUShellBox.Location = new System.Drawing.Point(2, 30);
			this.AUShellBox.Name = "AUShellBox";
			this.AUShellBox.Size = new System.Drawing.Size(168, 21);
			this.AUShellBox.TabIndex = 0;
			this.AUShellBox.Text = "";
			// 
			// BottomPanel
			// 
			this.BottomPanel.BackColor = System.Drawing.SystemColors.ControlLight;
			this.BottomPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.BottomPanel.Controls.Add(this.RegBtn);
			this.BottomPanel.Controls.Add(this.AboutBtn);
			this.BottomPanel.Controls.Add(this.InstructLabel);
			this.BottomPanel.Controls.Add(this.MonIntGroup);
			this.BottomPanel.Controls.Add(this.SysTrayBox);
			this.BottomPanel.Controls.Add(this.MonBox);
			this.BottomPanel.Controls.Add(this.ApplyBtn);
			this.BottomPanel.Controls.Add(this.ResetBtn);
			this.BottomPanel.Controls.Add(this.HelpBtn);
			this.BottomPanel.Controls.Add(this.CloseBtn);
			this.BottomPanel.Location = new System.Drawing.Point(0, 280);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.Size = new System.Drawing.Size(530, 120);
			this.BottomPanel.TabIndex = 1;
			// 
			// RegBtn
			// 
			this.RegBtn.BackColor = System.Drawing.SystemColors.Control;
			this.RegBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RegBtn.Location = new System.Drawing.Point(448, 60);
			this.RegBtn.Name = "RegBtn";
			this.RegBtn.Size = new System.Drawing.Size(70, 25);
			this.RegBtn.TabIndex = 11;
			this.RegBtn.Text = "Register";
			this.RegBtn.Visible = false;
			this.RegBtn.Click += new System.EventHandler(this.RegBtn_Click);
			// 
			// AboutBtn
			// 
			this.AboutBtn.BackColor = System.Drawing.SystemColors.Control;
			this.AboutBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AboutBtn.Location = new System.Drawing.Point(10, 10);
			this.AboutBtn.Name = "AboutBtn";
			this.AboutBtn.Size = new System.Drawing.Size(70, 25);
			this.AboutBtn.TabIndex = 10;
			this.AboutBtn.Text = "About";
			this.ToolTip.SetToolTip(this.AboutBtn, "Version Information About This Program");
			this.AboutBtn.Click += new System.EventHandler(this.MainPopUpAbout_Click);
			// 
			// InstructLabel
			// 
			this.InstructLabel.Location = new System.Drawing.Point(15, 45);
			this.InstructLabel.Name = "InstructLabel";
			this.InstructLabel.Size = new System.Drawing.Size(500, 14);
			this.InstructLabel.TabIndex = 9;
			this.InstructLabel.Text = "Double Click a Value for Details / Right Mouse Click for Menu";
			this.InstructLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// MonIntGroup
			// 
			this.MonIntGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.MonIntGroup.Controls.Add(this.Sec600Btn);
			this.MonIntGroup.Controls.Add(this.Sec300Btn);
			this.MonIntGroup.Controls.Add(this.Sec60Btn);
			this.MonIntGroup.Controls.Add(this.Sec30Btn);
			this.MonIntGroup.Controls.Add(this.Sec10Btn);
			this.MonIntGroup.Controls.Add(this.Sec1Btn);
			this.MonIntGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.MonIntGroup.Location = new System.Drawing.Point(155, 65);
			this.MonIntGroup.Name = "MonIntGroup";
			this.MonIntGroup.Size = new System.Drawing.Size(205, 50);
			this.MonIntGroup.TabIndex = 8;
			this.MonIntGroup.TabStop = false;
			this.MonIntGroup.Text = "Monitor Interval (in Seconds)";
			this.ToolTip.SetToolTip(this.MonIntGroup, "Select Time Between Monitoring Checks");
			// 
			// Sec600Btn
			// 
			this.Sec600Btn.BackColor = System.Drawing.SystemColors.Control;
			this.Sec600Btn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Sec600Btn.ForeColor = System.Drawing.Color.Maroon;
			this.Sec600Btn.Location = new System.Drawing.Point(160, 20);
			this.Sec600Btn.Name = "Sec600Btn";
			this.Sec600Btn.Size = new System.Drawing.Size(40, 20);
			this.Sec600Btn.TabIndex = 5;
			this.Sec600Btn.Tag = "600";
			this.Sec600Btn.Text = "600";
			this.ToolTip.SetToolTip(this.Sec600Btn, "10 Minutes");
			this.Sec600Btn.Click += new System.EventHandler(this.SecBtn_Click);
			// 
			// Sec300Btn
			// 
			this.Sec300Btn.BackColor = System.Drawing.SystemColors.Control;
			this.Sec300Btn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Sec300Btn.ForeColor = System.Drawing.Color.Maroon;
			this.Sec300Btn.Location = new System.Drawing.Point(120, 20);
			this.Sec300Btn.Name = "Sec300Btn";
			this.Sec300Btn.Size = new System.Drawing.Size(40, 20);
			this.Sec300Btn.TabIndex = 4;
			this.Sec300Btn.Tag = "300";
			this.Sec300Btn.Text = "300";
			this.ToolTip.SetToolTip(this.Sec300Btn, "5 Minutes");
			this.Sec300Btn.Click += new System.EventHandler(this.SecBtn_Click);
			// 
			// Sec60Btn
			// 
			this.Sec60Btn.BackColor = System.Drawing.SystemColors.Control;
			this.Sec60Btn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Sec60Btn.ForeColor = System.Drawing.Color.Maroon;
			this.Sec60Btn.Location = new System.Drawing.Point(90, 20);
			this.Sec60Btn.Name = "Sec60Btn";
			this.Sec60Btn.Size = new System.Drawing.Size(30, 20);
			this.Sec60Btn.TabIndex = 3;
			this.Sec60Btn.Tag = "60";
			this.Sec60Btn.Text = "60";
			this.ToolTip.SetToolTip(this.Sec60Btn, "1 Minute");
			this.Sec60Btn.Click += new System.EventHandler(this.SecBtn_Click);
			// 
			// Sec30Btn
			// 
			this.Sec30Btn.BackColor = System.Drawing.SystemColors.Control;
			this.Sec30Btn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Sec30Btn.ForeColor = System.Drawing.Color.Maroon;
			this.Sec30Btn.Location = new System.Drawing.Point(60, 20);
			this.Sec30Btn.Name = "Sec30Btn";
			this.Sec30Btn.Size = new System.Drawing.Size(30, 20);
			this.Sec30Btn.TabIndex = 2;
			this.Sec30Btn.Tag = "30";
			this.Sec30Btn.Text = "30";
			this.ToolTip.SetToolTip(this.Sec30Btn, "30 Seconds");
			this.Sec30Btn.Click += new System.EventHandler(this.SecBtn_Click);
			// 
			// Sec10Btn
			// 
			this.Sec10Btn.BackColor = System.Drawing.SystemColors.Control;
			this.Sec10Btn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Sec10Btn.ForeColor = System.Drawing.Color.Maroon;
			this.Sec10Btn.Location = new System.Drawing.Point(30, 20);
			this.Sec10Btn.Name = "Sec10Btn";
			this.Sec10Btn.Size = new System.Drawing.Size(30, 20);
			this.Sec10Btn.TabIndex = 1;
			this.Sec10Btn.Tag = "10";
			this.Sec10Btn.Text = "10";
			this.ToolTip.SetToolTip(this.Sec10Btn, "10 Seconds");
			this.Sec10Btn.Click += new System.EventHandler(this.SecBtn_Click);
			// 
			// Sec1Btn
			// 
			this.Sec1Btn.BackColor = System.Drawing.SystemColors.Control;
			this.Sec1Btn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Sec1Btn.ForeColor = System.Drawing.Color.Maroon;
			this.Sec1Btn.Location = new System.Drawing.Point(5, 20);
			this.Sec1Btn.Name = "Sec1Btn";
			this.Sec1Btn.Size = new System.Drawing.Size(25, 20);
			this.Sec1Btn.TabIndex = 0;
			this.Sec1Btn.Tag = "1";
			this.Sec1Btn.Text = "1";
			this.ToolTip.SetToolTip(this.Sec1Btn, "1 Second");
			this.Sec1Btn.Click += new System.EventHandler(this.SecBtn_Click);
			// 
			// SysTrayBox
			// 
			this.SysTrayBox.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.SysTrayBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.SysTrayBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.SysTrayBox.Location = new System.Drawing.Point(430, 90);
			this.SysTrayBox.Name = "SysTrayBox";
			this.SysTrayBox.Size = new System.Drawing.Size(90, 20);
			this.SysTrayBox.TabIndex = 6;
			this.SysTrayBox.Text = "Start as Icon";
			this.SysTrayBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip.SetToolTip(this.SysTrayBox, "Start in System Tray");
			this.SysTrayBox.Click += new System.EventHandler(this.SysTrayBox_Click);
			// 
			// MonBox
			// 
			this.MonBox.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.MonBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.MonBox.Location = new System.Drawing.Point(10, 90);
			this.MonBox.Name = "MonBox";
			this.MonBox.Size = new System.Drawing.Size(104, 20);
			this.MonBox.TabIndex = 5;
			this.MonBox.Text = "Monitor Startup";
			this.ToolTip.SetToolTip(this.MonBox, "Monitor Registry and Startup Folders");
			this.MonBox.Click += new System.EventHandler(this.MonBox_Click);
			// 
			// ApplyBtn
			// 
			this.ApplyBtn.Enabled = false;
			this.ApplyBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ApplyBtn.Location = new System.Drawing.Point(225, 10);
			this.ApplyBtn.Name = "ApplyBtn";
			this.ApplyBtn.Size = new System.Drawing.Size(70, 25);
			this.ApplyBtn.TabIndex = 4;
			this.ApplyBtn.Text = "Apply";
			this.ToolTip.SetToolTip(this.ApplyBtn, "Apply These Settings");
			this.ApplyBtn.Click += new System.EventHandler(this.ApplyBtn_Click);
			// 
			// ResetBtn
			// 
			this.ResetBtn.Enabled = false;
			this.ResetBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ResetBtn.Location = new System.Drawing.Point(140, 10);
			this.ResetBtn.Name = "ResetBtn";
			this.ResetBtn.Size = new System.Drawing.Size(70, 25);
			this.ResetBtn.TabIndex = 3;
			this.ResetBtn.Text = "Reset";
			this.ToolTip.SetToolTip(this.ResetBtn, "Reset to Last Applied Settings");
			this.ResetBtn.Click += new System.EventHandler(this.ResetBtn_Click);
			// 
			// HelpBtn
			// 
			this.HelpBtn.BackColor = System.Drawing.SystemColors.Control;
			this.HelpBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.HelpBtn.Location = new System.Drawing.Point(448, 10);
			this.HelpBtn.Name = "HelpBtn";
			this.HelpBtn.Size = new System.Drawing.Size(70, 25);
			this.HelpBtn.TabIndex = 2;
			this.HelpBtn.Text = "Quick Help";
			this.ToolTip.SetToolTip(this.HelpBtn, "Help and Instructions");
			this.HelpBtn.Click += new System.EventHandler(this.HelpBtn_Click);
			// 
			// CloseBtn
			// 
			this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CloseBtn.Location = new System.Drawing.Point(310, 10);
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.Size = new System.Drawing.Size(70, 25);
			this.CloseBtn.TabIndex = 0;
			this.CloseBtn.Text = "Exit";
			this.ToolTip.SetToolTip(this.CloseBtn, "Exit StopRun");
			this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
			// 
			// ToolTip
			// 
			this.ToolTip.ShowAlways = true;
			// 
			// MainPopUp
			// 
			this.MainPopUp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.MainPopUpHelp,
																					  this.MainPopUpAbout});
			// 
			// MainPopUpHelp
			// 
			this.MainPopUpHelp.Index = 0;
			this.MainPopUpHelp.Text = "Quick &Help";
			this.MainPopUpHelp.Click += new System.EventHandler(this.HelpBtn_Click);
			// 
			// MainPopUpAbout
			// 
			this.MainPopUpAbout.DefaultItem = true;
			this.MainPopUpAbout.Index = 1;
			this.MainPopUpAbout.Text = "&About";
			this.MainPopUpAbout.Click += new System.EventHandler(this.MainPopUpAbout_Click);
			// 
			// Check
			// 
			this.Check.Interval = 1000;
			this.Check.Tick += new System.EventHandler(this.CheckTimer_Tick);
			// 
			// IconTimer
			// 
			this.IconTimer.Interval = 1000;
			this.IconTimer.Tick += new System.EventHandler(this.IconTimer_Tick);
			// 
			// MainMenu
			// 
			this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.MMSettings,
																					 this.MMStartup,
																					 this.menuItem2,
																					 this.MMHelp});
			// 
			// MMSettings
			// 
			this.MMSettings.Index = 0;
			this.MMSettings.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.MMReset,
																					   this.MMApply,
																					   this.menuItem5,
																					   this.MMExit});
			this.MMSettings.Text = "&Settings";
			// 
			// MMReset
			// 
			this.MMReset.Enabled = false;
			this.MMReset.Index = 0;
			this.MMReset.Text = "&Reset";
			this.MMReset.Click += new System.EventHandler(this.ResetBtn_Click);
			// 
			// MMApply
			// 
			this.MMApply.Enabled = false;
			this.MMApply.Index = 1;
			this.MMApply.Text = "&Apply";
			this.MMApply.Click += new System.EventHandler(this.ApplyBtn_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 2;
			this.menuItem5.Text = "-";
			// 
			// MMExit
			// 
			this.MMExit.Index = 3;
			this.MMExit.Text = "E&xit";
			this.MMExit.Click += new System.EventHandler(this.CloseBtn_Click);
			// 
			// MMStartup
			// 
			this.MMStartup.Index = 1;
			this.MMStartup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.MMMonReg,
																					  this.MMMonInt,
																					  this.menuItem20,
																					  this.MMStartasIcon});
			this.MMStartup.Text = "&Monitoring";
			// 
			// MMMonReg
			// 
			this.MMMonReg.Index = 0;
			this.MMMonReg.Text = "&Monitor Startup";
			this.MMMonReg.Click += new System.EventHandler(this.MMMonReg_Click);
			// 
			// MMMonInt
			// 
			this.MMMonInt.Index = 1;
			this.MMMonInt.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.MMSec1,
																					 this.MMSec10,
																					 this.MMSec30,
																					 this.MMSec60,
																					 this.MMSec300,
																					 this.MMSec600});
			this.MMMonInt.Text = "Monitor &Interval";
			// 
			// MMSec1
			// 
			this.MMSec1.Index = 0;
			this.MMSec1.Text = "1 Second";
			this.MMSec1.Click += new System.EventHandler(this.MMSec_Click);
			// 
			// MMSec10
			// 
			this.MMSec10.Index = 1;
			this.MMSec10.Text = "10 Seconds";
			this.MMSec10.Click += new System.EventHandler(this.MMSec_Click);
			// 
			// MMSec30
			// 
			this.MMSec30.Index = 2;
			this.MMSec30.Text = "30 Seconds";
			this.MMSec30.Click += new System.EventHandler(this.MMSec_Click);
			// 
			// MMSec60
			// 
			this.MMSec60.Index = 3;
			this.MMSec60.Text = "60 Seconds";
			this.MMSec60.Click += new System.EventHandler(this.MMSec_Click);
			// 
			// MMSec300
			// 
			this.MMSec300.Index = 4;
			this.MMSec300.Text = "300 Seconds";
			this.MMSec300.Click += new System.EventHandler(this.MMSec_Click);
			// 
			// MMSec600
			// 
			this.MMSec600.Index = 5;
			this.MMSec600.Text = "600 Seconds";
			this.MMSec600.Click += new System.EventHandler(this.MMSec_Click);
			// 
			// menuItem20
			// 
			this.menuItem20.Index = 2;
			this.menuItem20.Text = "-";
			// 
			// MMStartasIcon
			// 
			this.MMStartasIcon.Index = 3;
			this.MMStartasIcon.Text = "&Start as Icon";
			this.MMStartasIcon.Click += new System.EventHandler(this.MMStartasIcon_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 2;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.ROMon,
																					  this.menuItem4,
																					  this.menuItem6,
																					  this.menuItem7});
			this.menuItem2.Text = "RunOnce(Ex)";
			// 
			// ROMon
			// 
			this.ROMon.Checked = true;
			this.ROMon.Index = 0;
			this.ROMon.Text = "Include RunOnce(Ex) Monitoring";
			this.ROMon.Click += new System.EventHandler(this.ROMon_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "-";
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 2;
			this.menuItem6.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.ClearRO,
																					  this.ClearROE});
			this.menuItem6.Text = "All User";
			// 
			// ClearRO
			// 
			this.ClearRO.Index = 0;
			this.ClearRO.Text = "Clear HKLM RunOnce";
			this.ClearRO.Click += new System.EventHandler(this.ClearRO_Click);
			// 
			// ClearROE
			// 
			this.ClearROE.Index = 1;
			this.ClearROE.Text = "Clear HKLM RunOnceExclusive";
			this.ClearROE.Click += new System.EventHandler(this.ClearROE_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 3;
			this.menuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.ClearCRO,
																					  this.ClearCROE});
			this.menuItem7.Text = "Current User";
			// 
			// ClearCRO
			// 
			this.ClearCRO.Index = 0;
			this.ClearCRO.Text = "Clear HKCU RunOnce";
			this.ClearCRO.Click += new System.EventHandler(this.ClearCRO_Click);
			// 
			// ClearCROE
			// 
			this.ClearCROE.Index = 1;
			this.ClearCROE.Text = "Clear HKCU RunOnceExclusive";
			this.ClearCROE.Click += new System.EventHandler(this.ClearCROE_Click);
			// 
			// MMHelp
			// 
			this.MMHelp.Index = 3;
			this.MMHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.MMQHelp,
																				   this.MMWeb,
																				   this.Sep2,
																				   this.MMAbout});
			this.MMHelp.Text = "&Help";
			// 
			// MMQHelp
			// 
			this.MMQHelp.Index = 0;
			this.MMQHelp.Text = "Quick &Help";
			this.MMQHelp.Click += new System.EventHandler(this.HelpBtn_Click);
			// 
			// MMWeb
			// 
			this.MMWeb.Index = 1;
			this.MMWeb.Text = "StopRun &Website";
			this.MMWeb.Click += new System.EventHandler(this.MMWeb_Click);
			// 
			// Sep2
			// 
			this.Sep2.Index = 2;
			this.Sep2.Text = "-";
			// 
			// MMAbout
			// 
			this.MMAbout.Index = 3;
			this.MMAbout.Text = "&About StopRun";
			this.MMAbout.Click += new System.EventHandler(this.MainPopUpAbout_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = -1;
			this.menuItem8.Text = "Monitor &Interval";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(530, 398);
			this.ContextMenu = this.MainPopUp;
			this.Controls.Add(this.BottomPanel);
			this.Controls.Add(this.TabSheet);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.MainMenu;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "StopRun .NET";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Closed += new System.EventHandler(this.MainForm_Closed);
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.TabSheet.ResumeLayout(false);
			this.AllUserTab.ResumeLayout(false);
			this.AllServTab.ResumeLayout(false);
			this.CurrentUserTab.ResumeLayout(false);
			this.AllStartUpTab.ResumeLayout(false);
			this.StartUpTab.ResumeLayout(false);
			this.WinLogonTab.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.BottomPanel.ResumeLayout(false);
			this.MonIntGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}

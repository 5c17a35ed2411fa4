/*
 * Holds the main window's state: registry subkey paths for the Windows Run, RunServices, RunOnce,
 * RunOnceEx, Shell Folders and Winlogon locations, and the tab pages, paired list boxes, buttons,
 * menus and timers that display and edit them. The constructor builds the designer controls first,
 * then attaches a title-bar tray button and routes its click to TrayBtn_clicked. Dispose releases
 * the designer container and then hands off to the base Form.
 */
using Microsoft.Win32;
using System.Windows.Forms;
using System.Threading;

namespace StopRun
{
    public partial class MainForm : Form
    {
        #region Local variable definitions
        //Main//Instance Definitions
        // Using Microsoft Windows registry keys
        private TitleButton.MinTrayBtn mybutton;

        /// <summary>
        /// Every path here is relative and names no hive, so the same string can be opened under
        /// either the machine-wide or the per-user root. Each escaped pair "\\" yields one
        /// backslash, exactly like the verbatim form on the Winlogon line.
        /// </summary>
        private string RUN_KEY         = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
        /// <summary>
        /// The same key name with a trailing "-" forms a sibling of Run. It matches the Run/Minus
        /// list box pairs declared below.
        /// </summary>
        private string MINUS_KEY       = "Software\\Microsoft\\Windows\\CurrentVersion\\Run-";
        private string RUN_SERV_KEY    = "Software\\Microsoft\\Windows\\CurrentVersion\\RunServices";
        /// <summary>
        /// The minus-suffixed sibling of RunServices, following the same naming pattern as the Run
        /// pair above.
        /// </summary>
        private string MINUS_SERV_KEY  = "Software\\Microsoft\\Windows\\CurrentVersion\\RunServices-";
        private string RUN_ONCE_KEY    = "Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce";
        private string RUN_ONCEEX_KEY  = "Software\\Microsoft\\Windows\\CurrentVersion\\RunOnceEx";
        /// <summary>
        /// Shell Folders sits under Explorer rather than directly under CurrentVersion, unlike the
        /// Run keys.
        /// </summary>
        private string FOLDER_PATH     = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders";
        /// <summary>
        /// Written as a verbatim string, so single backslashes give the same separators as the
        /// escaped literals around it.
        /// </summary>
        private string WINLOGON_PATH   = @"Software\Microsoft\Windows NT\CurrentVersion\Winlogon";
        /// <summary>
        /// The parent of the Winlogon key above, since the Winlogon path is this path plus
        /// "\Winlogon".
        /// </summary>
        private string NT_PATH         = "Software\\Microsoft\\Windows NT\\CurrentVersion";
		/// <summary>
		/// The program's own settings key, kept apart from the Windows keys it lists.
		/// </summary>
		private string STOPRUN_KEY     = "Software\\Miretro\\StopRun(.NET)";

		//registry for Stoprun 2k/XP permission question
		private bool NT2KXP            = false;

		// Start-up folders, Program Files and the Add scope, read by AddIt as MainForm.X
		public static string Start, AllStart, ProgDir, LinkType;
		// Pending changes, committed state, a monitor pass under way, started in the tray
		private bool lChanged, Commited, InProc, StartedInTray;

        /// <summary>
        /// Designer-owned container for components. It stays null when the designer adds nothing to
        /// it, which is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        //required variable for visual studio's designer

        //Main//Form Definitions
        private System.Windows.Forms.NotifyIcon SysTray;
        /// <summary>
        /// Five tab pages, each pairing a run-style list with a minus list. AllServTab and
        /// CurrentUserTab follow the same layout as AllUserTab.
        /// </summary>
        private TabPage AllUserTab;
        private TabControl TabSheet;
        private TabPage AllServTab;
        private TabPage CurrentUserTab;
        private TabPage AllStartUpTab;
        private TabPage StartUpTab;
        /// <summary>
        /// The list boxes come in pairs, one Run/Links box and one Minus box per tab. Each pair has
        /// matching labels and a group of Delete, Add, ToRun and ToMinus buttons.
        /// </summary>
        private ListBox AllUserRun;
        private ListBox AllUserMinus;
        private Panel BottomPanel;
        private ListBox AllServMinus;
        private ListBox AllServRun;
        private ListBox CurrentUserMinus;
        private ListBox CurrentUserRun;
        private ListBox AllStartUpMinus;
        private ListBox AllStartUpLinks;
        private ListBox StartUpMinus;
        private ListBox StartUpLinks;
        private Button CloseBtn;
        private ToolTip ToolTip;
        private Button HelpBtn;
        private Button AllUserToMinusBtn;
        private Button AllUserToRunBtn;
        private Button AllUserAddBtn;
        private Button AllUserDeleteBtn;
        private Button AllServDeleteBtn;
        private Button AllServAddBtn;
        private Button AllServToRunBtn;
        private Button AllServToMinusBtn;
        private Button CurrentUserDeleteBtn;
        private Button CurrentUserAddBtn;
        private Button CurrentUserToRunBtn;
        private Button CurrentUserToMinusBtn;
        private Button AllStartUpDeleteBtn;
        private Button AllStartUpAddBtn;
        private Button AllStartUpToRunBtn;
        private Button AllStartUpToMinusBtn;
        private Button StartUpDeleteBtn;
        private Button StartUpAddBtn;
        private Button StartUpToRunBtn;
        private Button StartUpToMinusBtn;
        private Label StartUpLinksLabel;
        private Label StartUpMinusLabel;
        private Label AllServMinusLabel;
        private Label AllServRunLabel;
        private Label CurrentUserMinusLabel;
        private Label CurrentUserRunLabel;
        private Label AllStartUpMinusLabel;
        private Label AllStartUpLinksLabel;
        private Label AllUserMinusLabel;
        private Label AllUserRunLabel;
        private Button ResetBtn;
        private Button ApplyBtn;
        //Main//popups
        private ContextMenu MainPopUp;
        private ContextMenu STPopUp;
        //popups//standalone popup
        private MenuItem MainPopUpHelp;
        private MenuItem MainPopUpAbout;
        //popups//systray popup
        private MenuItem STPopUpMonReg;
        private MenuItem STPopUpRestore;
        private MenuItem STPopUpHelp;
        private MenuItem STPopUpAbout;
        private MenuItem menuItem1;
        private MenuItem STPopUpExit;

        private CheckBox MonBox;
        private CheckBox SysTrayBox;
        private ListBox TempBox;
        private ListBox Transfer;
        private System.Windows.Forms.Timer Check;
        private System.Windows.Forms.Timer IconTimer;
		/// <summary>
		/// Public, unlike the other controls, so code outside the form can reach it through a form
		/// instance.
		/// </summary>
		public OpenFileDialog OpenDialog;
		private GroupBox MonIntGroup;
		private Button Sec1Btn;
		private Button Sec10Btn;
		private Button Sec30Btn;
		private Button Sec300Btn;
		private Button Sec60Btn;
		private Button Sec600Btn;
		private ListBox CPHolder;
		private ContextMenu CP_Popup;
		private MenuItem Copy;
		private MenuItem Paste;
		private MenuItem sep;
		private Label InstructLabel;
		private MenuItem Animate;
		private Button AboutBtn;
		private MainMenu MainMenu;
		private MenuItem MMSettings;
		private MenuItem MMReset;
		private MenuItem MMApply;
		private MenuItem menuItem5;
		private MenuItem MMExit;
		private MenuItem MMHelp;
		private MenuItem MMQHelp;
		private MenuItem MMAbout;
		private MenuItem MMMonInt;
		private MenuItem MMSec1;
		private MenuItem MMSec10;
		private MenuItem MMSec30;
		private MenuItem MMSec60;
		private MenuItem MMSec300;
		private MenuItem MMSec600;
		private MenuItem MMStartup;
		private MenuItem MMMonReg;
		private MenuItem MMStartasIcon;
		private MenuItem menuItem20;
		private MenuItem MMWeb;
		private MenuItem Sep2;
		private Button RegBtn;
		private MenuItem menuItem2;
		private MenuItem ROMon;
		private MenuItem menuItem4;
		private MenuItem menuItem6;
		private MenuItem menuItem7;
		private MenuItem ClearRO;
		private MenuItem ClearROE;
		private MenuItem ClearCRO;
		private MenuItem ClearCROE;
		private TabPage WinLogonTab;
		private Panel panel1;
		private Panel panel2;
		private Panel panel3;
		/// <summary>
		/// Six text boxes, three for each scope (Shell, Logon and Init). Each box matches one reset
		/// button and one label of the same prefix on WinLogonTab.
		/// </summary>
		private TextBox AUShellBox;
		private TextBox AULogonBox;
		private TextBox AUInitBox;
		private TextBox CUShellBox;
		private TextBox CULogonBox;
		private TextBox CUInitBox;
		private Button AUShellRstBtn;
		private Button AULogonRstBtn;
		private Button AUInitRstBtn;
		private Button CUShellRstBtn;
		private Button CULogonRstBtn;
		private Button CUInitRstBtn;
		private Label LMShellLbl;
		private Label LMLogonLbl;
		private Label LMInitLbl;
		private Label CUShellLbl;
		private Label CULogonLbl;
		private Label CUInitLbl;
		private Label Def1;
		private Label Def2;
		private Label Def3;
		private Label Warn1;
		private Label Warn2;
		private MenuItem menuItem3;
		private MenuItem menuItem8;
		private MenuItem PUMIMenu;
		private MenuItem PUMI1Sec;
		private MenuItem PUMI10Sec;
		private MenuItem PUMI30Sec;
		private MenuItem PUMI60Sec;
		private MenuItem PUMI300Sec;
		private MenuItem PUMI600Sec;

		#endregion

		public MainForm()
        {
            InitializeComponent();
            // Created only after InitializeComponent, so the form's controls already exist when
            // the button receives the form.
            this.mybutton = new TitleButton.MinTrayBtn(this); //create a button
            // The handler is attached right after construction, so no click raised from then on is
            // missed.
            this.mybutton.MinTrayBtnClicked += new TitleButton.MinTrayBtnClickedEventHandler(this.TrayBtn_clicked); //subscribe to the "Clicked" event raised by the button
        }
        /// Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
			// Managed components are released only on the explicit Dispose path, not when the
			// finalizer calls this with false.
			if (disposing)
            {
				if (components != null)
                {
					components.Dispose();
				}
			}
			// Runs on both paths, so the base Form always releases its own resources, even when
			// there is no container to dispose.
			base.Dispose(disposing);
        }
    }
}

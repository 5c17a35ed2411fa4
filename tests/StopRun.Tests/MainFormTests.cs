/*
 * Drives MainForm through a Harness: each test seeds run keys, their "-" keys of disabled entries,
 * mirror keys under Harness.MIRROR and files in the two start-up folders, then opens the form and
 * acts through named lists, buttons, menu items and timers. Protected handlers such as OnTick,
 * OnDoubleClick or OnClick are raised by reflection where a control offers no public way to fire
 * them. Message-box texts are read back from Messages, Reply chooses the answer to each question,
 * and OnDialog drives any modal form the window opens. Assertions then read the registry, the
 * folders and the list items back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace StopRun.Tests
{
	public class MainFormTests
	{
		/// <summary>
		/// Entries are sorted into lists by hive and by key: RUN for active entries and RUN + "-"
		/// for disabled ones.
		/// </summary>
		[Fact]
		public void StartListsRegistryAndBothStartUpFolders()
		{
			using (Harness h = new Harness())
			{
				Harness.Set(Registry.LocalMachine, Harness.RUN, "Tool", @"c:\tool.exe");
				Harness.Set(Registry.CurrentUser, Harness.RUN + "-", "Old", @"c:\old.exe");
				Harness.Link(h.AllStart, "Shared.lnk", "/usr/bin/shared");
				Harness.Link(h.Start, "Mine.lnk", "/usr/bin/mine");
				// A file ending in .lnk.StopRun counts as a disabled link, so it belongs in
				// StartUpMinus and not in StartUpLinks.
				File.WriteAllText(Path.Combine(h.Start, "Off.lnk.StopRun"), "");
				MainForm f = h.Open();
				// The expected title begins with a space.
				Assert.Equal(" StopRun 3.0", f.Text);
				// Comparing the whole array proves the all-users list holds Tool alone, so entries
				// of the current user do not leak into it.
				Assert.Equal(new object[] { "Tool" }, h.Part<ListBox>("AllUserRun").Items.Cast<object>().ToArray());
				Assert.Contains("Old", h.Part<ListBox>("CurrentUserMinus").Items.Cast<object>());
				Assert.Contains("Shared.lnk", h.Part<ListBox>("AllStartUpLinks").Items.Cast<object>());
				Assert.Contains("Mine.lnk", h.Part<ListBox>("StartUpLinks").Items.Cast<object>());
				Assert.Contains("Off.lnk.StopRun", h.Part<ListBox>("StartUpMinus").Items.Cast<object>());
				Assert.True(f.Visible);
			}
		}

		[Fact]
		public void DoubleClickAndEnterShowWhatAnEntryRuns()
		{
			using (Harness h = new Harness())
			{
				Harness.Set(Registry.LocalMachine, Harness.RUN, "Tool", @"c:\tool.exe");
				Harness.Link(h.Start, "Mine.lnk", "/usr/bin/mine");
				h.Open();
				h.Select("AllUserRun", "Tool");
				// Double-click on the all-users run list reports the selected value and its
				// command; this becomes Messages[0].
				Harness.Raise(h.Part<ListBox>("AllUserRun"), "OnDoubleClick", EventArgs.Empty);
				h.Tab("StartUpTab");
				h.Select("StartUpLinks", "Mine.lnk");
				// '\r' is the character Enter produces, so pressing Enter on a link list also
				// reports details, among them the link's target, as Messages[1].
				Harness.Raise(h.Part<ListBox>("StartUpLinks"), "OnKeyPress", new KeyPressEventArgs('\r'));
				Assert.Equal("Value : Tool\n\nExecute : c:\\tool.exe", h.Messages[0]);
				Assert.Contains("Target : /usr/bin/mine", h.Messages[1]);
			}
		}

		[Fact]
		public void MoveApplyAndResetDisableEntriesAndLinks()
		{
			using (Harness h = new Harness())
			{
				Harness.Set(Registry.LocalMachine, Harness.RUN, "Tool", @"c:\tool.exe");
				Harness.Set(Registry.LocalMachine, Harness.RUN, "Keep", @"c:\keep.exe");
				Harness.Link(h.Start, "Mine.lnk", "/usr/bin/mine");
				h.Open();
				h.Select("AllUserRun", "Tool");
				h.Part<Button>("AllUserToMinusBtn").PerformClick();
				// Reset drops the unapplied move, so Tool is back in the run list before the next
				// step moves it again.
				h.Part<Button>("ResetBtn").PerformClick();
				Assert.Contains("Tool", h.Part<ListBox>("AllUserRun").Items.Cast<object>());

				h.Select("AllUserRun", "Tool");
				h.Part<Button>("AllUserToMinusBtn").PerformClick();
				h.Tab("StartUpTab");
				h.Select("StartUpLinks", "Mine.lnk");
				h.Part<Button>("StartUpToMinusBtn").PerformClick();
				// Apply writes both pending moves at once: the entry goes from RUN to RUN + "-"
				// with its command, and the link file is renamed with the .StopRun suffix.
				h.Part<Button>("ApplyBtn").PerformClick();

				Assert.Equal(new[] { "Keep" }, Harness.Names(Registry.LocalMachine, Harness.RUN));
				Assert.Equal(@"c:\tool.exe", Harness.Value(Registry.LocalMachine, Harness.RUN + "-", "Tool"));
				Assert.False(File.Exists(Path.Combine(h.Start, "Mine.lnk")));
				Assert.True(File.Exists(Path.Combine(h.Start, "Mine.lnk.StopRun")));
				Assert.Contains("Mine.lnk.StopRun", h.Part<ListBox>("StartUpMinus").Items.Cast<object>());
				// With nothing left pending, Apply is disabled again.
				Assert.False(h.Part<Button>("ApplyBtn").Enabled);
			}
		}

		/// <summary>
		/// Entries are matched by their whole name with case kept: moving Foo must not take FooBar,
		/// and Tool and tool are two entries.
		/// </summary>
		[Fact]
		public void MoveAndApplyTellApartNamesThatBeginAlike()
		{
			using (Harness h = new Harness())
			{
				Harness.Set(Registry.LocalMachine, Harness.RUN, "Foo", @"c:\foo.exe");
				Harness.Set(Registry.LocalMachine, Harness.RUN, "FooBar", @"c:\bar.exe");
				Harness.Set(Registry.LocalMachine, Harness.RUN, "Tool", @"c:\tool.exe");
				// "tool" in the disabled key differs from the active "Tool" only in case.
				Harness.Set(Registry.LocalMachine, Harness.RUN + "-", "tool", @"c:\other.exe");
				h.Open();
				h.Select("AllUserMinus", "tool");
				h.Part<Button>("AllUserToRunBtn").PerformClick();
				h.Select("AllUserRun", "Foo", "Tool");
				h.Part<Button>("AllUserToMinusBtn").PerformClick();
				// FooBar stays and the returned "tool" sits beside it, while exactly Foo and Tool
				// moved, so no prefix or case-blind match took a wrong item.
				Assert.Equal(new object[] { "FooBar", "tool" }, h.Part<ListBox>("AllUserRun").Items.Cast<object>().ToArray());
				Assert.Equal(new object[] { "Foo", "Tool" }, h.Part<ListBox>("AllUserMinus").Items.Cast<object>().ToArray());

				// Reset puts the lists back as read at open: run holds Foo, FooBar and Tool; minus
				// holds tool.
				h.Part<Button>("ResetBtn").PerformClick();
				h.Select("AllUserRun", "Foo");
				h.Part<Button>("AllUserToMinusBtn").PerformClick();
				h.Part<Button>("ApplyBtn").PerformClick();
				// After applying the single move of Foo, the run key keeps FooBar and Tool.
				Assert.Equal(new[] { "FooBar", "Tool" }, Harness.Names(Registry.LocalMachine, Harness.RUN));
				Assert.Equal(@"c:\foo.exe", Harness.Value(Registry.LocalMachine, Harness.RUN + "-", "Foo"));
			}
		}

		/// <summary>
		/// Apply fills in a link that a list still shows but whose file has gone, copying it from
		/// the same name in the other start-up folder.
		/// </summary>
		[Fact]
		public void ApplyCopiesAListedLinkMissingFromItsFolderFromTheOtherFolder()
		{
			using (Harness h = new Harness())
			{
				foreach (string name in new[] { "A.lnk", "B.lnk" })
				{
					Harness.Link(h.Start, name, "/usr/bin/user");
					// A.lnk and B.lnk exist in both folders with different targets, so the test
					// can tell which copy was used.
					Harness.Link(h.AllStart, name, "/usr/bin/all");
				}
				Harness.Link(h.Start, "Mine.lnk", "/usr/bin/mine");
				Harness.Link(h.Start, "Off.lnk", "/usr/bin/off");
				h.Open();
				// The files are deleted after Open, so the lists still hold all of them.
				File.Delete(Path.Combine(h.Start, "A.lnk"));
				File.Delete(Path.Combine(h.AllStart, "B.lnk"));
				File.Delete(Path.Combine(h.Start, "Mine.lnk"));
				h.Tab("StartUpTab");
				h.Select("StartUpLinks", "Off.lnk");
				// Moving Off.lnk gives Apply a pending change to write.
				h.Part<Button>("StartUpToMinusBtn").PerformClick();
				h.Part<Button>("ApplyBtn").PerformClick();
				// A.lnk, missing from the user folder, comes back with the all-users target;
				// B.lnk, missing from the all-users folder, comes back with the user target.
				Assert.Contains("Target=/usr/bin/all", File.ReadAllText(Path.Combine(h.Start, "A.lnk")));
				Assert.Contains("Target=/usr/bin/user", File.ReadAllText(Path.Combine(h.AllStart, "B.lnk")));
				// Mine.lnk had no copy in either folder, so it is not recreated.
				Assert.Equal(new[] { "A.lnk", "B.lnk", "Off.lnk.StopRun" },
					Directory.GetFiles(h.Start).Select(Path.GetFileName).OrderBy(n => n).ToArray());
				// Both copies are announced with the same opening words, whichever way they went.
				Assert.Equal(2, h.Messages.Count(m => m.StartsWith("Copying All Users File")));
			}
		}

		/// <summary>
		/// Add on a run-key tab asks for a program file and writes it as a new value.
		/// </summary>
		[Fact]
		public void AddWritesTheChosenProgramIntoTheRunKey()
		{
			using (Harness h = new Harness())
			{
				// An empty file in a temporary folder is enough for the open-file dialog to accept
				// the path.
				string exe = Path.Combine(h.Start, "notepad.exe");
				File.WriteAllText(exe, "");
				h.OnDialog = d => ChooseFile(h, exe);
				h.Open();
				h.Tab("CurrentUserTab");
				h.Part<Button>("CurrentUserAddBtn").PerformClick();
				// The value name is built from the file: notepad.exe gives "Notepad", capitalised
				// and without extension, followed by " - **StopRun Entry**"; the value data is the
				// full path.
				Assert.Equal(exe, Harness.Value(Registry.CurrentUser, Harness.RUN, "Notepad - **StopRun Entry**"));
				Assert.Contains("Notepad - **StopRun Entry**", h.Part<ListBox>("CurrentUserRun").Items.Cast<object>());
			}
		}

		/// <summary>Types a file name into the open file dialog and presses its Open button.</summary>
		static void ChooseFile(Harness h, string path)
		{
			// The file name box and Open button are private members of the dialog, so they are
			// reached through Harness.Get by field name.
			FileDialog dialog = h.Form.OpenDialog;
			((ComboBox)Harness.Get(dialog, "fileNameComboBox")).Text = path;
			((Button)Harness.Get(dialog, "openSaveButton")).PerformClick();
		}

		/// <summary>
		/// Add on a start-up tab opens an AddIt form, makes a .lnk file from its fields and records
		/// the link under the mirror key.
		/// </summary>
		[Fact]
		public void AddItMakesALinkInTheStartUpFolderAndRecordsIt()
		{
			using (Harness h = new Harness())
			{
				// The lambda reads target each time the dialog opens, so the first Add sees an
				// empty target and the second sees the path set further down.
				string target = "";
				AddIt add = null;
				h.OnDialog = d =>
				{
					add = (AddIt)d;
					add.Target = target;
					// The icon index "x" is not a number; the second Add still writes a link, so a
					// bad index does not stop it.
					add.Arguments = "-n";
					((TextBox)Harness.Get(add, "txtIconIndex")).Text = "x";
					((ListBox)Harness.Get(add, "ShowState")).SelectedItem = "Minimized";
					((Button)Harness.Get(add, "btnOK")).PerformClick();
				};
				h.Open();
				h.Tab("StartUpTab");
				h.Part<Button>("StartUpAddBtn").PerformClick();
				// An empty target is refused with this message, LinkType becomes "AUTO-CANCEL" and
				// no file is written.
				Assert.Equal("Target is a Required Entry\nRequesting Abort", h.Messages[0]);
				Assert.Equal("AUTO-CANCEL", MainForm.LinkType);
				Assert.Empty(Directory.GetFiles(h.Start));

				target = "/usr/bin/editor.exe";
				h.Part<Button>("StartUpAddBtn").PerformClick();
				// The link is named after the target's file name without extension:
				// /usr/bin/editor.exe gives editor.lnk.
				Assert.Equal(new[] { "editor.lnk" }, Directory.GetFiles(h.Start).Select(Path.GetFileName).ToArray());
				string link = File.ReadAllText(Path.Combine(h.Start, "editor.lnk"));
				Assert.Contains("Arguments=-n", link);
				// "Minimized" is written as DisplayMode=3 in the file and as ShowState 3 in the
				// record.
				Assert.Contains("DisplayMode=3", link);
				// Links of the user folder are recorded under UserLinks\<link name>, with the
				// target as a value.
				string record = Harness.MIRROR + @"\UserLinks\editor.lnk";
				Assert.Equal("/usr/bin/editor.exe", Harness.Value(Registry.CurrentUser, record, "Target"));
				Assert.Equal(3, Harness.Value(Registry.CurrentUser, record, "ShowState"));
				// Mono's finalizer of a dialog left undisposed ends the program
				Assert.True(add.IsDisposed);
			}
		}

		/// <summary>
		/// Delete works at once, with no Apply, and removes each selected name only from the key
		/// its list belongs to.
		/// </summary>
		[Fact]
		public void DeleteRemovesEntriesAndLinksAtOnce()
		{
			using (Harness h = new Harness())
			{
				Harness.Set(Registry.LocalMachine, Harness.RUN + "-", "Old", @"c:\old.exe");
				Harness.Set(Registry.LocalMachine, Harness.RUN + "-", "Keep", @"c:\keep.exe");
				Harness.Set(Registry.LocalMachine, Harness.RUN, "Tool", @"c:\tool.exe");
				Harness.Link(h.AllStart, "Shared.lnk", "/usr/bin/shared");
				h.Open();
				// Tool is moved but not applied, so it is not yet in the key of the list it is in
				h.Select("AllUserRun", "Tool");
				h.Part<Button>("AllUserToMinusBtn").PerformClick();
				// Old is in the disabled key; Tool sits in the disabled list but is still in the
				// run key.
				h.Select("AllUserMinus", "Old", "Tool");
				h.Part<Button>("AllUserDeleteBtn").PerformClick();
				h.Tab("AllStartUpTab");
				h.Select("AllStartUpLinks", "Shared.lnk");
				h.Part<Button>("AllStartUpDeleteBtn").PerformClick();
				// Only Old left the disabled key; Keep, which was not selected, stays.
				Assert.Equal(new[] { "Keep" }, Harness.Names(Registry.LocalMachine, Harness.RUN + "-"));
				Assert.False(File.Exists(Path.Combine(h.AllStart, "Shared.lnk")));
				// A deleted link disappears both from its folder and from its list.
				Assert.Empty(h.Part<ListBox>("AllStartUpLinks").Items);
				// Each successful removal gets its own message, with a newline before and after
				// the name.
				Assert.Equal("\nOld Removed from Registry.\n", h.Messages[0]);
				// Tool is not in the disabled key, so removing it fails with a message, and it
				// stays in the run key.
				Assert.StartsWith("Unable to Remove Tool from Registry.", h.Messages[1]);
				Assert.Equal(new[] { "Tool" }, Harness.Names(Registry.LocalMachine, Harness.RUN));
			}
		}

		/// <summary>
		/// Right-clicks a list and clicks an item of the menu that opens, as a person would; a
		/// disabled item does nothing, and the menu is closed.
		/// </summary>
		static void RightClick(Harness h, string list, string item)
		{
			// The right-button press comes first at client point (2, 2), as from a person, before
			// the menu is shown at the same point.
			ListBox box = h.Part<ListBox>(list);
			Harness.Raise(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 2, 2, 0));
			ContextMenu menu = box.ContextMenu;
			// Queued before Show so that it runs once the menu is up: it executes the item through
			// the menu's tracker, then deactivates the tracker so the menu closes and Show
			// returns.
			box.BeginInvoke((Action)(() =>
			{
				object tracker = Harness.Get(menu, "tracker");
				Harness.Call(tracker, "ExecFocusedItem", menu, h.Part<MenuItem>(item));
				Harness.Call(tracker, "Deactivate");
			}));
			menu.Show(box, new System.Drawing.Point(2, 2));
		}

		/// <summary>
		/// Copy and Paste from the context menus move entries only between lists of the same kind:
		/// registry entries to run lists, links to link lists.
		/// </summary>
		[Fact]
		public void CopyAndPasteCarryEntriesBetweenListsOfTheirKind()
		{
			using (Harness h = new Harness())
			{
				Harness.Set(Registry.LocalMachine, Harness.RUN, "Tool", @"c:\tool.exe");
				Harness.Link(h.AllStart, "Shared.lnk", "/usr/bin/shared");
				h.Open();
				RightClick(h, "AllUserRun", "Copy");
				h.Tab("StartUpTab");
				// A copied registry entry pasted into a link list writes no file.
				RightClick(h, "StartUpLinks", "Paste");
				Assert.Empty(Directory.GetFiles(h.Start));
				h.Tab("CurrentUserTab");
				// Pasted into the current-user run list, the all-users entry is written to the
				// current user's RUN key with the same name and command.
				RightClick(h, "CurrentUserRun", "Paste");
				Assert.Equal(@"c:\tool.exe", Harness.Value(Registry.CurrentUser, Harness.RUN, "Tool"));
				Assert.Contains("Tool", h.Part<ListBox>("CurrentUserRun").Items.Cast<object>());

				h.Tab("AllStartUpTab");
				// A link copied from the all-users folder is pasted as a file of the same name and
				// target in the user folder, and the list shows it.
				RightClick(h, "AllStartUpLinks", "Copy");
				h.Tab("StartUpTab");
				RightClick(h, "StartUpLinks", "Paste");
				Assert.Contains("Target=/usr/bin/shared", File.ReadAllText(Path.Combine(h.Start, "Shared.lnk")));
				Assert.Contains("Shared.lnk", h.Part<ListBox>("StartUpLinks").Items.Cast<object>());
			}
		}

		/// <summary>
		/// On each tick the monitor compares the live RUN key of each hive with its mirror and asks
		/// about every difference; Yes takes the live state into the mirror, No puts the live key
		/// back as the mirror has it.
		/// </summary>
		[Fact]
		public void MonitorTickAsksAboutAddedDeletedAndChangedValuesAndActsOnTheAnswer()
		{
			using (Harness h = new Harness())
			{
				foreach (RegistryKey root in new[] { Registry.LocalMachine, Registry.CurrentUser })
				{
					// Each hive has its own mirror: HKLMRun or HKCURun under MIRROR, both kept in
					// the current user's hive.
					string mirror = Harness.MIRROR + (root == Registry.LocalMachine ? @"\HKLMRun" : @"\HKCURun");
					// Each hive differs from its mirror three ways: Gone only in the mirror, Added
					// only live, and Changed with "old" in the mirror against "new" live.
					Harness.Set(Registry.CurrentUser, mirror, "Gone", "g");
					Harness.Set(Registry.CurrentUser, mirror, "Changed", "old");
					Harness.Set(root, Harness.RUN, "Changed", "new");
					Harness.Set(root, Harness.RUN, "Added", "a");
				}
				// All users: Yes to everything; current user: No to everything
				h.Reply = text => text.Contains("All Users") ? DialogResult.Yes : DialogResult.No;
				h.Open();
				Harness.Raise(h.Part<Timer>("Check"), "OnTick", EventArgs.Empty);

				// Three differences per hive give six questions.
				Assert.Equal(6, h.Messages.Count);
				// Yes to a deleted value restores it into the live key from the mirror.
				Assert.Equal("g", Harness.Value(Registry.LocalMachine, Harness.RUN, "Gone"));
				// Yes to a changed or an added value copies the live data into the mirror.
				Assert.Equal("new", Harness.Value(Registry.CurrentUser, Harness.MIRROR + @"\HKLMRun", "Changed"));
				Assert.Equal("a", Harness.Value(Registry.CurrentUser, Harness.MIRROR + @"\HKLMRun", "Added"));
				// No to Gone drops it from the mirror and No to Added leaves it out, so only
				// Changed remains there.
				Assert.Equal(new[] { "Changed" }, Harness.Names(Registry.CurrentUser, Harness.MIRROR + @"\HKCURun"));
				// No to Added deletes it from the live key, and No to Changed rolls the live data
				// back to "old".
				Assert.Equal(new[] { "Changed" }, Harness.Names(Registry.CurrentUser, Harness.RUN));
				Assert.Equal("old", Harness.Value(Registry.CurrentUser, Harness.RUN, "Changed"));

				// Now the mirror and the live keys agree: the next tick asks nothing
				Harness.Raise(h.Part<Timer>("Check"), "OnTick", EventArgs.Empty);
				Assert.Equal(6, h.Messages.Count);
			}
		}

		[Fact]
		public void MonitorRunsAgainAfterAPassThatFailed()
		{
			using (Harness h = new Harness())
			{
				// A number where the monitor expects a string makes the pass throw.
				Harness.Set(Registry.LocalMachine, Harness.RUN, "Number", 1);
				h.Open();
				// The handler is invoked by reflection, so its exception arrives wrapped in
				// TargetInvocationException.
				Assert.Throws<System.Reflection.TargetInvocationException>(() => Harness.Raise(h.Part<Timer>("Check"), "OnTick", EventArgs.Empty));
				Registry.LocalMachine.OpenSubKey(Harness.RUN, true).DeleteValue("Number");
				Harness.Set(Registry.LocalMachine, Harness.RUN, "Added", "a");
				// With the bad value gone, the next tick runs a full pass and asks about the new
				// value, so a failed pass leaves the timer able to run again.
				Harness.Raise(h.Part<Timer>("Check"), "OnTick", EventArgs.Empty);
				Assert.Contains("Do you want to add Added to the All Users Run List?", h.Messages);
			}
		}

		[Fact]
		public void IntervalIsSetFromButtonsAndMenusAndKept()
		{
			using (Harness h = new Harness())
			{
				h.Open();
				// The 10-second button sets the interval in milliseconds and checks the matching
				// items of both the main menu (MM) and the pop-up menu (PU), unchecking the
				// others.
				h.Part<Button>("Sec10Btn").PerformClick();
				Assert.Equal(10000, h.Part<Timer>("Check").Interval);
				Assert.True(h.Part<MenuItem>("MMSec10").Checked);
				Assert.True(h.Part<MenuItem>("PUMI10Sec").Checked);
				Assert.False(h.Part<MenuItem>("PUMI1Sec").Checked);
				// A pop-up item works the same way: 60 seconds gives 60000 and clears the earlier
				// check in the main menu.
				h.Part<MenuItem>("PUMI60Sec").PerformClick();
				Assert.Equal(60000, h.Part<Timer>("Check").Interval);
				Assert.False(h.Part<MenuItem>("MMSec10").Checked);
				// A second form opened in the same test reads the interval back, with its menu
				// item checked.
				h.Open();
				Assert.Equal(60000, h.Part<Timer>("Check").Interval);
				Assert.True(h.Part<MenuItem>("MMSec60").Checked);
			}
		}

		[Fact]
		public void StartAsIconIsKeptAndStartsInTheTray()
		{
			using (Harness h = new Harness())
			{
				h.Open();
				// Clicking the box checks the main-menu item and stores Iconized as the number 1
				// in the mirror key.
				Harness.Raise(h.Part<CheckBox>("SysTrayBox"), "OnClick", EventArgs.Empty);
				Assert.True(h.Part<MenuItem>("MMStartasIcon").Checked);
				Assert.Equal(1, Harness.Value(Registry.CurrentUser, Harness.MIRROR, "Iconized"));
				// With Iconized at 1, the next form starts hidden with only the tray icon showing
				// once it is activated.
				h.Open();
				// Windows activates a window when it is shown; this Mono never raises Activated
				Harness.Raise(h.Form, "OnActivated", EventArgs.Empty);
				Assert.False(h.Form.Visible);
				Assert.True(h.Part<NotifyIcon>("SysTray").Visible);
				// The menu item turns the setting back off, clearing the box and storing 0.
				h.Part<MenuItem>("MMStartasIcon").PerformClick();
				Assert.False(h.Part<CheckBox>("SysTrayBox").Checked);
				Assert.Equal(0, Harness.Value(Registry.CurrentUser, Harness.MIRROR, "Iconized"));
			}
		}

		[Fact]
		public void AnimateSwapsTheTrayIconUntilItIsTurnedOff()
		{
			using (Harness h = new Harness())
			{
				MainForm f = h.Open();
				NotifyIcon tray = h.Part<NotifyIcon>("SysTray");
				// Turning Animate on starts IconTimer and stores the setting as the text "True",
				// not as a number.
				h.Part<MenuItem>("Animate").PerformClick();
				Assert.True(h.Part<Timer>("IconTimer").Enabled);
				Assert.Equal("True", Harness.Value(Registry.CurrentUser, Harness.MIRROR, "Animate"));
				// Ticks alternate the tray icon: the first shows the form's own icon, the second
				// another one.
				Harness.Raise(h.Part<Timer>("IconTimer"), "OnTick", EventArgs.Empty);
				Assert.Same(f.Icon, tray.Icon);
				Harness.Raise(h.Part<Timer>("IconTimer"), "OnTick", EventArgs.Empty);
				Assert.NotSame(f.Icon, tray.Icon);
				// Turning it off stops the timer and leaves the form's icon in the tray.
				h.Part<MenuItem>("Animate").PerformClick();
				Assert.False(h.Part<Timer>("IconTimer").Enabled);
				Assert.Same(f.Icon, tray.Icon);
				Assert.Equal("False", Harness.Value(Registry.CurrentUser, Harness.MIRROR, "Animate"));
			}
		}

		/// <summary>
		/// Each Clear item empties one RunOnce or RunOnceEx key of one hive and leaves the others
		/// alone.
		/// </summary>
		[Fact]
		public void ClearEmptiesTheChosenRunOnceKeyOnly()
		{
			using (Harness h = new Harness())
			{
				string once = @"Software\Microsoft\Windows\CurrentVersion\RunOnce";
				Harness.Set(Registry.LocalMachine, once, "Setup", "s");
				Harness.Set(Registry.CurrentUser, once, "Mine", "m");
				// RunOnceEx holds both values and a numbered subkey, so clearing it must remove
				// both kinds.
				Harness.Set(Registry.CurrentUser, once + @"Ex\0001", "Cmd", "c");
				Harness.Set(Registry.CurrentUser, once + "Ex", "Title", "t");
				Harness.Set(Registry.CurrentUser, once + "Ex", "Flags", 0);
				h.Open();
				h.Part<MenuItem>("ClearRO").PerformClick();
				h.Part<MenuItem>("ClearCROE").PerformClick();
				Assert.Empty(Harness.Names(Registry.LocalMachine, once));
				// Clearing the all-users RunOnce key leaves the current user's RunOnce value
				// untouched.
				Assert.Equal(new[] { "Mine" }, Harness.Names(Registry.CurrentUser, once));
				Assert.Empty(Harness.Names(Registry.CurrentUser, once + "Ex"));
				// The key itself remains, only emptied of values and subkeys.
				Assert.Empty(Registry.CurrentUser.OpenSubKey(once + "Ex").GetSubKeyNames());
			}
		}

		[Fact]
		public void TitleBarButtonSendsTheWindowToTheTrayAndRestoreBringsItBack()
		{
			using (Harness h = new Harness())
			{
				MainForm f = h.Open();
				// mybutton is an extra button drawn on the title bar; ButtonRect gives its
				// rectangle in screen coordinates.
				object button = h.Part<object>("mybutton");
				System.Drawing.Rectangle r = (System.Drawing.Rectangle)Harness.Call(button, "ButtonRect");
				// A click at the window's corner misses the button and leaves the window shown.
				NonClientClick(f, f.Left + 1, f.Top + 1);
				Assert.True(f.Visible);
				// The centre of the button, e.g. Left 500 and Width 20 give x = 510, sends the
				// window to the tray.
				NonClientClick(f, r.Left + r.Width / 2, r.Top + r.Height / 2);
				Assert.False(f.Visible);
				Assert.True(h.Part<NotifyIcon>("SysTray").Visible);
				// Restore in the tray's menu shows the window again and hides the tray icon.
				h.Part<MenuItem>("STPopUpRestore").PerformClick();
				Assert.True(f.Visible);
				Assert.False(h.Part<NotifyIcon>("SysTray").Visible);
			}
		}

		/// <summary>Sends the window a left click on its frame, at a point on the screen.</summary>
		static void NonClientClick(Form f, int x, int y)
		{
			// These types are internal to the Windows Forms assembly, so they are looked up by
			// name.
			Type xplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
			Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
			// The point is packed with y in the high 16 bits and x in the low 16: x = 10 and y =
			// 20 give 0x0014000A; masking x keeps a negative value from spilling into the y half.
			xplat.GetMethod("SendMessage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static,
				null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
				.Invoke(null, new object[] { f.Handle, Enum.ToObject(msg, 0x00A1), IntPtr.Zero, (IntPtr)((y << 16) | (x & 0xFFFF)) });
		}

		[Fact]
		public void WinlogonDefaultButtonsWriteWindowsValues()
		{
			using (Harness h = new Harness())
			{
				string winlogon = @"Software\Microsoft\Windows NT\CurrentVersion\Winlogon";
				Harness.Set(Registry.LocalMachine, winlogon, "Shell", "evil.exe");
				Harness.Set(Registry.CurrentUser, winlogon, "Shell", "mine.exe");
				h.Open();
				// The buttons are disabled on systems other than NT/2000/XP, as here: raise their click
				Harness.Raise(h.Part<Button>("AUShellRstBtn"), "OnClick", EventArgs.Empty);
				// The current-user reset deletes the Shell value instead of writing one, and
				// empties its box.
				Harness.Raise(h.Part<Button>("CUShellRstBtn"), "OnClick", EventArgs.Empty);
				Assert.Equal("Explorer.exe", Harness.Value(Registry.LocalMachine, winlogon, "Shell"));
				Assert.Equal("Explorer.exe", h.Part<TextBox>("AUShellBox").Text);
				Assert.Null(Harness.Value(Registry.CurrentUser, winlogon, "Shell"));
				Assert.Equal("", h.Part<TextBox>("CUShellBox").Text);
			}
		}

		[Fact]
		public void SplashHelpAndAboutOpen()
		{
			using (Harness h = new Harness())
			{
				// Without the harness closing it, the splash stays for its own two seconds, so
				// Open takes at least 1.5 s; 10 s is only an upper bound.
				h.CloseSplash = false;
				DateTime before = DateTime.Now;
				h.Open();
				Assert.InRange((DateTime.Now - before).TotalSeconds, 1.5, 10);
				Assert.True(h.Form.Visible);

				string seen = "";
				h.OnDialog = d =>
				{
					// Collects the text of every top-level control of each dialog before accepting
					// it.
					foreach (Control c in d.Controls) seen += c.Text + "\n";
					((IButtonControl)d.AcceptButton).PerformClick();
				};
				h.Part<Button>("HelpBtn").PerformClick();
				h.Part<Button>("AboutBtn").PerformClick();
				// The help text explains Apply, and the about box shows the three-part version,
				// unlike the "3.0" of the title.
				Assert.Contains("Apply: writes the moves", seen);
				Assert.Contains("Version 3.0.0", seen);
			}
		}

		[Fact]
		public void RegisterButtonShowsTheRegistrationFormAndHidesAfterOK()
		{
			using (Harness h = new Harness())
			{
				// Registered set to "No" in the all-users mirror key makes the Register button
				// visible.
				Harness.Set(Registry.LocalMachine, Harness.MIRROR, "Registered", "No");
				h.Open();
				Button reg = h.Part<Button>("RegBtn");
				Assert.True(reg.Visible);
				// Cancelling the registration form leaves the button shown.
				h.OnDialog = d => ((IButtonControl)d.CancelButton).PerformClick();
				reg.PerformClick();
				Assert.True(reg.Visible);
				// Only an OK result hides the button.
				h.OnDialog = d => d.DialogResult = DialogResult.OK;
				reg.PerformClick();
				Assert.False(reg.Visible);
			}
		}

		[Fact]
		public void DonateFormResetEmptiesEveryField()
		{
			// The donation form is tested on its own, without the harness.
			using (DonateForm d = new DonateForm())
			{
				// Shown so that its controls are created before they are filled.
				d.Show();
				foreach (string box in new[] { "FirstNameBox", "MidBox", "LastNameBox", "EMailBox", "SiteBox" })
					((TextBox)Harness.Get(d, box)).Text = "x";
				((CheckBox)Harness.Get(d, "UpdatesBox")).Checked = true;
				((Button)Harness.Get(d, "ResetBtn")).PerformClick();
				foreach (string box in new[] { "FirstNameBox", "MidBox", "LastNameBox", "EMailBox", "SiteBox" })
					Assert.Equal("", ((TextBox)Harness.Get(d, box)).Text);
				Assert.False(((CheckBox)Harness.Get(d, "UpdatesBox")).Checked);
			}
		}

		/// <summary>
		/// Monitoring on starts the Check timer and locks the editing buttons; ROMon decides
		/// whether RunOnce keys are watched as well.
		/// </summary>
		[Fact]
		public void MonitoringMenuLocksEditingAndRunOnceWatchCanBeLeftOut()
		{
			using (Harness h = new Harness())
			{
				h.Open();
				// The menu item also checks MonBox and stores Monitor as 1.
				h.Part<MenuItem>("MMMonReg").PerformClick();
				Assert.True(h.Part<CheckBox>("MonBox").Checked);
				Assert.True(h.Part<Timer>("Check").Enabled);
				Assert.False(h.Part<Button>("AllUserAddBtn").Enabled);
				Assert.Equal(1, Harness.Value(Registry.CurrentUser, Harness.MIRROR, "Monitor"));

				// The first click on ROMon leaves RunOnce out, so the new RunOnce value raises no
				// question on this tick.
				h.Part<MenuItem>("ROMon").PerformClick();
				Harness.Set(Registry.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\RunOnce", "Setup", "s");
				Harness.Raise(h.Part<Timer>("Check"), "OnTick", EventArgs.Empty);
				Assert.Empty(h.Messages);
				// The second click brings RunOnce back, and the same value is now asked about.
				h.Part<MenuItem>("ROMon").PerformClick();
				Harness.Raise(h.Part<Timer>("Check"), "OnTick", EventArgs.Empty);
				Assert.Equal(new[] { "Do you want to add Setup to the Run Once List?" }, h.Messages);

				// Turning monitoring off stops the timer and unlocks the buttons.
				h.Part<MenuItem>("MMMonReg").PerformClick();
				Assert.False(h.Part<Timer>("Check").Enabled);
				Assert.True(h.Part<Button>("AllUserAddBtn").Enabled);
			}
		}

		[Fact]
		public void DetailsTellWhenNothingIsChosenOrNotYetApplied()
		{
			using (Harness h = new Harness())
			{
				Harness.Set(Registry.LocalMachine, Harness.RUN + "-", "Tool", @"c:\tool.exe");
				h.Open();
				ListBox run = h.Part<ListBox>("AllUserRun");
				// The run list is empty, so details report that no item is available.
				Harness.Raise(run, "OnDoubleClick", EventArgs.Empty);
				h.Select("AllUserMinus", "Tool");
				h.Part<Button>("AllUserToRunBtn").PerformClick();
				// The list now holds Tool but nothing is selected.
				Harness.Raise(run, "OnDoubleClick", EventArgs.Empty);
				h.Select("AllUserRun", "Tool");
				// Tool is selected but its move is unapplied, so it is not in the run key yet and
				// details cannot be read.
				Harness.Raise(run, "OnDoubleClick", EventArgs.Empty);
				Assert.Equal(new[] { "No Items Available", "Please Click on an Item",
					"Changes must be Commited\nbefore this Data is available." }, h.Messages);
			}
		}

		/// <summary>
		/// Apply removes files of the folder that no list holds, except desktop.ini.
		/// </summary>
		[Fact]
		public void ApplyRemovesFilesTheListsDoNotHoldButKeepsDesktopIni()
		{
			using (Harness h = new Harness())
			{
				Harness.Link(h.Start, "Mine.lnk", "/usr/bin/mine");
				h.Open();
				// Both files appear after Open, so no list holds them.
				File.WriteAllText(Path.Combine(h.Start, "desktop.ini"), "");
				File.WriteAllText(Path.Combine(h.Start, "Stray.lnk"), "");
				h.Tab("StartUpTab");
				h.Select("StartUpLinks", "Mine.lnk");
				h.Part<Button>("StartUpToMinusBtn").PerformClick();
				h.Part<Button>("ApplyBtn").PerformClick();
				// Stray.lnk is gone and desktop.ini is kept; the single message reports the
				// deletion.
				Assert.Equal(new[] { "desktop.ini", "Mine.lnk.StopRun" },
					Directory.GetFiles(h.Start).Select(Path.GetFileName).OrderBy(n => n).ToArray());
				Assert.Contains("Deleting Current User File", h.Messages.Single());
			}
		}

		/// <summary>
		/// Closing with pending moves asks first: Cancel keeps the window open, OK closes it
		/// without writing the moves.
		/// </summary>
		[Fact]
		public void CloseWithUnappliedChangesAsksFirst()
		{
			using (Harness h = new Harness())
			{
				Harness.Set(Registry.LocalMachine, Harness.RUN, "Tool", @"c:\tool.exe");
				MainForm f = h.Open();
				h.Select("AllUserRun", "Tool");
				h.Part<Button>("AllUserToMinusBtn").PerformClick();
				h.Reply = text => DialogResult.Cancel;
				h.Part<Button>("CloseBtn").PerformClick();
				Assert.True(f.Visible);
				h.Reply = text => DialogResult.OK;
				h.Part<Button>("CloseBtn").PerformClick();
				Assert.True(f.IsDisposed);
				// The last message says nothing was written, and Tool is still in the run key.
				Assert.Equal("Changes Not Commited", h.Messages.Last());
				Assert.Equal(@"c:\tool.exe", Harness.Value(Registry.LocalMachine, Harness.RUN, "Tool"));
			}
		}

		/// <summary>Adds a link through the Add button of a start-up folder tab.</summary>
		static void AddLink(Harness h, string tab, string button, string target, string run = null)
		{
			// OnDialog is set before the click so it handles the AddIt form that the button opens;
			// a null run leaves no show state chosen.
			h.OnDialog = d =>
			{
				((AddIt)d).Target = target;
				((ListBox)Harness.Get(d, "ShowState")).SelectedItem = run;
				((Button)Harness.Get(d, "btnOK")).PerformClick();
			};
			h.Tab(tab);
			h.Part<Button>(button).PerformClick();
		}

		[Fact]
		public void AddOnEachStartUpTabWritesIntoThatTabsFolder()
		{
			using (Harness h = new Harness())
			{
				h.Open();
				AddLink(h, "AllStartUpTab", "AllStartUpAddBtn", "/usr/bin/shared");
				AddLink(h, "StartUpTab", "StartUpAddBtn", "/usr/bin/mine");
				// With no show state chosen, the link gets DisplayMode=1.
				Assert.Contains("DisplayMode=1", File.ReadAllText(Path.Combine(h.AllStart, "shared.lnk")));
				// Links of the all-users folder are recorded under AllLinks, not UserLinks.
				Assert.Equal("/usr/bin/shared", Harness.Value(Registry.CurrentUser, Harness.MIRROR + @"\AllLinks\shared.lnk", "Target"));
				Assert.True(File.Exists(Path.Combine(h.Start, "mine.lnk")));
				// Each Add reports which folder received the shortcut.
				Assert.Equal(new[] { "Shortcut Created:\n\nAll User StartUp", "Shortcut Created:\n\nUser StartUp" }, h.Messages);
			}
		}

		[Fact]
		public void AddingALinkReloadsTheLists()
		{
			using (Harness h = new Harness())
			{
				h.Open();
				// Other.lnk is made after Open, so the lists do not hold it yet.
				Harness.Link(h.Start, "Other.lnk", "/usr/bin/other");
				AddLink(h, "StartUpTab", "StartUpAddBtn", "/usr/bin/mine.exe");
				// Add reloads the lists, so both the new link and the one made outside the program
				// appear.
				Assert.Contains("Other.lnk", h.Part<ListBox>("StartUpLinks").Items.Cast<object>());
				Assert.Contains("mine.lnk", h.Part<ListBox>("StartUpLinks").Items.Cast<object>());
				h.Select("StartUpLinks", "Other.lnk");
				h.Part<Button>("StartUpToMinusBtn").PerformClick();
				// Apply leaves mine.lnk in place, so the reload put it in the list and Apply does
				// not treat it as a stray file.
				h.Part<Button>("ApplyBtn").PerformClick();
				Assert.True(File.Exists(Path.Combine(h.Start, "mine.lnk")));
			}
		}

		[Fact]
		public void MonitorRestoresADeletedLinkThatAddMade()
		{
			using (Harness h = new Harness())
			{
				h.Open();
				AddLink(h, "StartUpTab", "StartUpAddBtn", "/usr/bin/mine", "Minimized");
				h.Messages.Clear();
				// A link made by Add is already recorded, so the first tick asks nothing.
				Harness.Raise(h.Part<Timer>("Check"), "OnTick", EventArgs.Empty);
				Assert.Empty(h.Messages);
				string link = Path.Combine(h.Start, "mine.lnk");
				File.Delete(link);
				h.Reply = text => DialogResult.Yes;
				// Yes to the deleted link recreates it from the record, with the same target and
				// the show state chosen at Add.
				Harness.Raise(h.Part<Timer>("Check"), "OnTick", EventArgs.Empty);
				Assert.Contains("mine.lnk has been deleted from the Current User Start Folder.\n\nDo you want to Restore it?", h.Messages);
				Assert.Contains("Target=/usr/bin/mine", File.ReadAllText(link));
				Assert.Contains("DisplayMode=3", File.ReadAllText(link));
			}
		}

		[Fact]
		public void MonitorFindsEveryRunOnceExSubkeyItMirrors()
		{
			using (Harness h = new Harness())
			{
				string live = @"Software\Microsoft\Windows\CurrentVersion\RunOnceEx";
				// Two numbered RunOnceEx subkeys exist both live and in the mirror with the same
				// Cmd, so every subkey must be matched for the tick to stay silent.
				foreach (string step in new[] { "0001", "0002" })
				{
					Harness.Set(Registry.LocalMachine, live + "\\" + step, "Cmd", "c" + step);
					Harness.Set(Registry.CurrentUser, Harness.MIRROR + @"\HKLMRunOnceEx\" + step, "Cmd", "c" + step);
				}
				h.Open();
				Harness.Raise(h.Part<Timer>("Check"), "OnTick", EventArgs.Empty);
				Assert.Empty(h.Messages);
			}
		}

		[Fact]
		public void MonitorGoesOnAfterRunOnceExEntriesWithoutTitleOrFlags()
		{
			using (Harness h = new Harness())
			{
				// Live HKLM RunOnceEx holds only Title, a subkey with Cmd and one without; the
				// HKLM mirror holds two other subkeys, and the HKCU mirror one more.
				string live = @"Software\Microsoft\Windows\CurrentVersion\RunOnceEx";
				Harness.Set(Registry.LocalMachine, live, "Title", "t");
				Harness.Set(Registry.LocalMachine, live + @"\0001", "Cmd", "c1");
				// As Windows writes them: numbered values, no "Cmd"
				Harness.Set(Registry.LocalMachine, live + @"\0005", "1", "setup.exe");
				foreach (string step in new[] { "0002", "0003" })
					Harness.Set(Registry.CurrentUser, Harness.MIRROR + @"\HKLMRunOnceEx\" + step, "Cmd", "c");
				Harness.Set(Registry.CurrentUser, Harness.MIRROR + @"\HKCURunOnceEx\0004", "Cmd", "c4");
				// Declines the two deleted HKLM entries, adds 0001 and 0005 and restores 0004
				h.Reply = text => text.StartsWith("000") && !text.StartsWith("0004") ? DialogResult.No : DialogResult.Yes;
				h.Open();
				Harness.Raise(h.Part<Timer>("Check"), "OnTick", EventArgs.Empty);
				Assert.Equal(5, h.Messages.Count);
				// Accepted additions reach the mirror: the Title value and subkeys 0001 and 0005,
				// even though 0005 has no Cmd; the declined 0002 and 0003 are dropped from it.
				Assert.Equal(new[] { "Title" }, Harness.Names(Registry.CurrentUser, Harness.MIRROR + @"\HKLMRunOnceEx"));
				Assert.Equal(new[] { "0001", "0005" }, Registry.CurrentUser.OpenSubKey(Harness.MIRROR + @"\HKLMRunOnceEx").GetSubKeyNames().OrderBy(n => n).ToArray());
				Assert.Equal("c1", Harness.Value(Registry.CurrentUser, Harness.MIRROR + @"\HKLMRunOnceEx\0001", "Cmd"));
				// 0004 comes back into the current user's live RunOnceEx as a subkey with its Cmd,
				// and no value is added to the key itself.
				Assert.Empty(Harness.Names(Registry.CurrentUser, live));
				Assert.Equal("c4", Harness.Value(Registry.CurrentUser, live + @"\0004", "Cmd"));
			}
		}

		[Fact]
		public void MonitorKeepsQuietAboutALinkItHasAccepted()
		{
			using (Harness h = new Harness())
			{
				// Lower case: Mono keeps registry key names in lower case
				Harness.Link(h.Start, "mine.lnk", "/usr/bin/mine");
				h.Reply = text => DialogResult.Yes;
				h.Open();
				Harness.Raise(h.Part<Timer>("Check"), "OnTick", EventArgs.Empty);
				// An unrecorded link raises one question; Yes records its target under UserLinks.
				Assert.Equal(new[] { "Do you want to add mine.lnk to the Current User Start Folder?" }, h.Messages);
				Assert.Equal("/usr/bin/mine", Harness.Value(Registry.CurrentUser, Harness.MIRROR + @"\UserLinks\mine.lnk", "Target"));
				// The link is now recorded, so the second tick adds no message.
				Harness.Raise(h.Part<Timer>("Check"), "OnTick", EventArgs.Empty);
				Assert.Single(h.Messages);
			}
		}
	}
}

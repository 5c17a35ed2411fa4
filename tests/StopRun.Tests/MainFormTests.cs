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
		[Fact]
		public void StartListsRegistryAndBothStartUpFolders()
		{
			using (Harness h = new Harness())
			{
				Harness.Set(Registry.LocalMachine, Harness.RUN, "Tool", @"c:\tool.exe");
				Harness.Set(Registry.CurrentUser, Harness.RUN + "-", "Old", @"c:\old.exe");
				Harness.Link(h.AllStart, "Shared.lnk", "/usr/bin/shared");
				Harness.Link(h.Start, "Mine.lnk", "/usr/bin/mine");
				File.WriteAllText(Path.Combine(h.Start, "Off.lnk.StopRun"), "");
				MainForm f = h.Open();
				Assert.Equal(" StopRun 3.0", f.Text);
				Assert.Equal(new object[] { "Tool" }, h.C<ListBox>("AllUserRun").Items.Cast<object>().ToArray());
				Assert.Contains("Old", h.C<ListBox>("CurrentUserMinus").Items.Cast<object>());
				Assert.Contains("Shared.lnk", h.C<ListBox>("AllStartUpLinks").Items.Cast<object>());
				Assert.Contains("Mine.lnk", h.C<ListBox>("StartUpLinks").Items.Cast<object>());
				Assert.Contains("Off.lnk.StopRun", h.C<ListBox>("StartUpMinus").Items.Cast<object>());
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
				Harness.Raise(h.C<ListBox>("AllUserRun"), "OnDoubleClick", EventArgs.Empty);
				h.Tab("StartUpTab");
				h.Select("StartUpLinks", "Mine.lnk");
				Harness.Raise(h.C<ListBox>("StartUpLinks"), "OnKeyPress", new KeyPressEventArgs('\r'));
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
				h.C<Button>("AllUserToMinusBtn").PerformClick();
				h.C<Button>("ResetBtn").PerformClick();
				Assert.Contains("Tool", h.C<ListBox>("AllUserRun").Items.Cast<object>());

				h.Select("AllUserRun", "Tool");
				h.C<Button>("AllUserToMinusBtn").PerformClick();
				h.Tab("StartUpTab");
				h.Select("StartUpLinks", "Mine.lnk");
				h.C<Button>("StartUpToMinusBtn").PerformClick();
				h.C<Button>("ApplyBtn").PerformClick();

				Assert.Equal(new[] { "Keep" }, Harness.Names(Registry.LocalMachine, Harness.RUN));
				Assert.Equal(@"c:\tool.exe", Harness.Value(Registry.LocalMachine, Harness.RUN + "-", "Tool"));
				Assert.False(File.Exists(Path.Combine(h.Start, "Mine.lnk")));
				Assert.True(File.Exists(Path.Combine(h.Start, "Mine.lnk.StopRun")));
				Assert.Contains("Mine.lnk.StopRun", h.C<ListBox>("StartUpMinus").Items.Cast<object>());
				Assert.False(h.C<Button>("ApplyBtn").Enabled);
			}
		}

		[Fact]
		public void AddWritesTheChosenProgramIntoTheRunKey()
		{
			using (Harness h = new Harness())
			{
				string exe = Path.Combine(h.Start, "notepad.exe");
				File.WriteAllText(exe, "");
				h.OnDialog = d => ChooseFile(h, exe);
				h.Open();
				h.Tab("CurrentUserTab");
				h.C<Button>("CurrentUserAddBtn").PerformClick();
				Assert.Equal(exe, Harness.Value(Registry.CurrentUser, Harness.RUN, "Notepad - **StopRun Entry**"));
				Assert.Contains("Notepad - **StopRun Entry**", h.C<ListBox>("CurrentUserRun").Items.Cast<object>());
			}
		}

		/// <summary>Types a file name into the open file dialog and presses its Open button.</summary>
		static void ChooseFile(Harness h, string path)
		{
			FileDialog dialog = h.Form.OpenDialog;
			((ComboBox)Harness.Get(dialog, "fileNameComboBox")).Text = path;
			((Button)Harness.Get(dialog, "openSaveButton")).PerformClick();
		}

		[Fact]
		public void AddItMakesALinkInTheStartUpFolderAndRecordsIt()
		{
			using (Harness h = new Harness())
			{
				h.OnDialog = d =>
				{
					AddIt add = (AddIt)d;
					add.Target = "/usr/bin/editor";
					add.Arguments = "-n";
					((Button)Harness.Get(add, "btnOK")).PerformClick();
				};
				h.Open();
				h.Tab("StartUpTab");
				h.C<Button>("StartUpAddBtn").PerformClick();
				string link = Path.Combine(h.Start, "editor");
				Assert.True(File.Exists(link));
				Assert.Contains("Arguments=-n", File.ReadAllText(link));
				Assert.Equal("/usr/bin/editor", Harness.Value(Registry.CurrentUser, Harness.MIRROR + @"\UserLinks\editor", "Target"));
			}
		}

		[Fact]
		public void DeleteRemovesEntriesAndLinksAtOnce()
		{
			using (Harness h = new Harness())
			{
				Harness.Set(Registry.LocalMachine, Harness.RUN + "-", "Old", @"c:\old.exe");
				Harness.Set(Registry.LocalMachine, Harness.RUN + "-", "Keep", @"c:\keep.exe");
				Harness.Link(h.AllStart, "Shared.lnk", "/usr/bin/shared");
				h.Open();
				h.Select("AllUserMinus", "Old");
				h.C<Button>("AllUserDeleteBtn").PerformClick();
				h.Tab("AllStartUpTab");
				h.Select("AllStartUpLinks", "Shared.lnk");
				h.C<Button>("AllStartUpDeleteBtn").PerformClick();
				Assert.Equal(new[] { "Keep" }, Harness.Names(Registry.LocalMachine, Harness.RUN + "-"));
				Assert.False(File.Exists(Path.Combine(h.AllStart, "Shared.lnk")));
				Assert.Empty(h.C<ListBox>("AllStartUpLinks").Items);
				Assert.Equal("\nOld Removed from Registry.\n", h.Messages[0]);
			}
		}

		/// <summary>
		/// Right-clicks a list and clicks an item of the menu that opens, as a person would; a
		/// disabled item does nothing, and the menu is closed.
		/// </summary>
		static void RightClick(Harness h, string list, string item)
		{
			ListBox box = h.C<ListBox>(list);
			Harness.Raise(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 2, 2, 0));
			ContextMenu menu = box.ContextMenu;
			box.BeginInvoke((Action)(() =>
			{
				object tracker = Harness.Get(menu, "tracker");
				Harness.Call(tracker, "ExecFocusedItem", menu, h.C<MenuItem>(item));
				Harness.Call(tracker, "Deactivate");
			}));
			menu.Show(box, new System.Drawing.Point(2, 2));
		}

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
				RightClick(h, "StartUpLinks", "Paste");
				Assert.Empty(Directory.GetFiles(h.Start));
				h.Tab("CurrentUserTab");
				RightClick(h, "CurrentUserRun", "Paste");
				Assert.Equal(@"c:\tool.exe", Harness.Value(Registry.CurrentUser, Harness.RUN, "Tool"));
				Assert.Contains("Tool", h.C<ListBox>("CurrentUserRun").Items.Cast<object>());

				h.Tab("AllStartUpTab");
				RightClick(h, "AllStartUpLinks", "Copy");
				h.Tab("StartUpTab");
				RightClick(h, "StartUpLinks", "Paste");
				Assert.Contains("Target=/usr/bin/shared", File.ReadAllText(Path.Combine(h.Start, "Shared.lnk")));
				Assert.Contains("Shared.lnk", h.C<ListBox>("StartUpLinks").Items.Cast<object>());
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace StopRun.Tests
{
	/// <summary>
	/// One test's world: an empty registry with start-up folders of its own (test.runsettings
	/// points HOME and MONO_REGISTRY_PATH into the test run's folder), and a timer that answers
	/// the dialogs the program opens, as a person would.
	/// </summary>
	public class Harness : IDisposable
	{
		public const string FOLDERS = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";
		public const string RUN = @"Software\Microsoft\Windows\CurrentVersion\Run";
		public const string MIRROR = @"Software\Miretro\StopRun(.NET)";
		const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		public readonly string AllStart, Start;
		readonly string root;
		public MainForm Form;
		/// <summary>Texts of the message boxes shown, in order.</summary>
		public readonly List<string> Messages = new List<string>();
		/// <summary>The answer to a message box, from its text.</summary>
		public Func<string, DialogResult> Reply = text => DialogResult.OK;
		/// <summary>Called once for each other modal form (AddIt, file dialog, About...).</summary>
		public Action<Form> OnDialog;
		public bool CloseSplash = true;
		readonly Timer answerer = new Timer();
		readonly HashSet<Form> seen = new HashSet<Form>();

		public Harness()
		{
			Registry.CurrentUser.DeleteSubKeyTree("Software", false);
			Registry.LocalMachine.DeleteSubKeyTree("Software", false);
			root = Path.Combine(Environment.GetEnvironmentVariable("HOME"), Guid.NewGuid().ToString("N"));
			AllStart = Directory.CreateDirectory(Path.Combine(root, "All Users")).FullName;
			Start = Directory.CreateDirectory(Path.Combine(root, "User")).FullName;
			Set(Registry.LocalMachine, FOLDERS, "Common StartUp", AllStart);
			Set(Registry.CurrentUser, FOLDERS, "StartUp", Start);
			// Windows always has a Desktop; without it Mono's file dialog stops at a message box.
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
			answerer.Interval = 50;
			answerer.Tick += Answer;
			answerer.Start();
		}

		void Answer(object sender, EventArgs e)
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
			{
				if (!f.Modal || seen.Contains(f)) continue;
				if (f is Splash && !CloseSplash) continue;
				seen.Add(f);
				if (f.GetType().Name == "MessageBoxForm")
				{
					string text = (string)Get(f, "msgbox_text");
					Messages.Add(text);
					f.DialogResult = Reply(text);
				}
				else if (f is Splash) f.Close();
				// Later, not inside this tick: a dialog that the answer opens needs the timer again.
				// BeginInvoke keeps an exception to itself, so it is noted and the dialog closed.
				else if (OnDialog != null) f.BeginInvoke((Action)(() =>
				{
					try { OnDialog(f); }
					catch (Exception ex) { Messages.Add(ex.ToString()); f.Close(); }
				}));
				else f.Close();
			}
		}

		/// <summary>Opens the main window as the program does; its splash is closed at once.</summary>
		public MainForm Open()
		{
			if (Form != null) Form.Dispose();
			Form = new MainForm();
			Form.Show();
			Application.DoEvents();
			return Form;
		}

		/// <summary>A control or field of the main window, by its name.</summary>
		public T Part<T>(string field) { return (T)Get(Form, field); }

		public static object Get(object o, string field)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(field, ANY);
				if (f != null) return f.GetValue(o);
			}
			throw new MissingFieldException(field);
		}

		public static object Call(object o, string method, params object[] args)
		{
			return o.GetType().GetMethod(method, ANY).Invoke(o, args);
		}

		/// <summary>Raises an event through its protected On... method, as the control would.</summary>
		public static void Raise(object o, string onMethod, EventArgs e)
		{
			o.GetType().GetMethod(onMethod, ANY, null, new Type[] { e.GetType() }, null).Invoke(o, new object[] { e });
		}

		public void Tab(string page) { Part<TabControl>("TabSheet").SelectedTab = Part<TabPage>(page); }

		/// <summary>Selects the named entries of a list, and no others.</summary>
		public void Select(string list, params string[] items)
		{
			ListBox box = Part<ListBox>(list);
			box.ClearSelected();
			foreach (string item in items) box.SetSelected(box.Items.IndexOf(item), true);
		}

		public static void Set(RegistryKey root, string key, string name, object value)
		{
			RegistryKey k = root.CreateSubKey(key);
			k.SetValue(name, value);
			k.Close();
		}

		public static object Value(RegistryKey root, string key, string name)
		{
			RegistryKey k = root.OpenSubKey(key);
			if (k == null) return null;
			object v = k.GetValue(name);
			k.Close();
			return v;
		}

		public static string[] Names(RegistryKey root, string key)
		{
			RegistryKey k = root.OpenSubKey(key);
			if (k == null) return new string[0];
			string[] names = k.GetValueNames();
			k.Close();
			Array.Sort(names);
			return names;
		}

		/// <summary>Writes a link file in the stand-in's form.</summary>
		public static void Link(string folder, string name, string target)
		{
			vbAccelerator.Components.Shell.ShellLink link = new vbAccelerator.Components.Shell.ShellLink();
			link.Target = target;
			link.ShortCutFile = Path.Combine(folder, name);
			link.Save();
		}

		public void Dispose()
		{
			answerer.Stop();
			if (Form != null) Form.Dispose();
			Directory.Delete(root, true);
		}
	}
}

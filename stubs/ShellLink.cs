// Stand-in for the Windows shell's shortcut (.lnk) object, which needs COM and the Windows shell.
// It holds only the members that StopRun calls. Save writes every field into ShortCutFile as
// plain "Name=Value" lines, and Open reads them back.
using System;
using System.IO;
using System.Windows.Forms;

namespace vbAccelerator.Components.Shell
{
	public class ShellLink
	{
		/// <summary>
		/// How the target's window is shown, numbered as AddIt's Run list and RestoreToDisk number it.
		/// </summary>
		public enum LinkDisplayMode
		{
			edmNormal = 1,
			edmMaximized = 2,
			edmMinimized = 3
		}

		public string ShortCutFile = "";
		public string Target = "";
		public string Arguments = "";
		public string Description = "";
		public string WorkingDirectory = "";
		public string IconPath = "";
		public int IconIndex = 0;
		public Keys HotKey = Keys.None;
		public LinkDisplayMode DisplayMode = LinkDisplayMode.edmNormal;

		public void Open(string path)
		{
			ShortCutFile = path;
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.IndexOf('=');
				if (eq < 0)
				{
					continue;
				}
				string value = line.Substring(eq + 1);
				switch (line.Substring(0, eq))
				{
					case "Target": Target = value; break;
					case "Arguments": Arguments = value; break;
					case "Description": Description = value; break;
					case "WorkingDirectory": WorkingDirectory = value; break;
					case "IconPath": IconPath = value; break;
					case "IconIndex": IconIndex = Convert.ToInt32(value); break;
					case "HotKey": HotKey = (Keys)Convert.ToInt32(value); break;
					case "DisplayMode": DisplayMode = (LinkDisplayMode)Convert.ToInt32(value); break;
				}
			}
		}

		public void Save()
		{
			File.WriteAllLines(ShortCutFile, new string[] {
				"Target=" + Target,
				"Arguments=" + Arguments,
				"Description=" + Description,
				"WorkingDirectory=" + WorkingDirectory,
				"IconPath=" + IconPath,
				"IconIndex=" + IconIndex,
				"HotKey=" + (int)HotKey,
				"DisplayMode=" + (int)DisplayMode});
		}
	}
}

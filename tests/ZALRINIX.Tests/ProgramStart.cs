using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ZALRINIX.Tests
{
	/// <summary>
	/// What the program's start leaves for the modules: the user tree, made by the program's own
	/// Program.checkApplicationData from the files it ships (files\ and DINParams.xml beside the
	/// program). The program is Application.StartupPath, which in a test host is the host's folder:
	/// the build's files are put there first.
	/// </summary>
	static class ProgramStart
	{
		internal static void CheckApplicationData()
		{
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			string files = Path.Combine(Application.StartupPath, "files");
			Directory.CreateDirectory(files);
			foreach (string file in Directory.GetFiles(Path.Combine(bin, "files")))
				File.Copy(file, Path.Combine(files, Path.GetFileName(file)), true);
			foreach (string exe in new[] { "JACOBI.exe", "Massenverteilung.exe" })
				File.Copy(Path.Combine(bin, exe), Path.Combine(files, exe), true);
			File.Copy(Path.Combine(bin, "DINParams.xml"), Path.Combine(Application.StartupPath, "DINParams.xml"), true);
			typeof(MainForm).Assembly.GetType("ZALRINIX.Program").GetMethod("checkApplicationData", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
		}
	}
}

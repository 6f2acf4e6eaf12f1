using System;
using System.Configuration;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZALRINIX.Properties;

namespace common
{
	/// <summary>
	/// Programmversion und Update-Prüfung. The check asks the address in the appSettings entry
	/// "UpdateCheckAddress" for the newest version number (plain text, e.g. "4.11.0.0"); without
	/// that setting nothing is asked. A failed check shows no message; only the update label
	/// (if one is set) tells about it.
	/// </summary>
	public static class VersionControl
	{
		private static Form form;
		private static Control label;
		private static Task task;
		private static string latest;	// null: not (yet) known
		private static bool failed;

		/// <summary>
		/// Program name and version of the started program, e.g. "MINEA 4.11.0.0".
		/// </summary>
		public static string Version()
		{
			Assembly asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
			return "MINEA " + asm.GetName().Version.ToString();
		}

		/// <summary>
		/// Form (and optional label) that show the result of the update check.
		/// </summary>
		public static void InitForm(Form owner, Control updateLabel)
		{
			form = owner;
			label = updateLabel;
		}

		/// <summary>
		/// Starts the update check in the background, once at a time.
		/// </summary>
		public static void StartTask()
		{
			string address = ConfigurationManager.AppSettings["UpdateCheckAddress"];
			if (string.IsNullOrEmpty(address) || (task != null && !task.IsCompleted))
				return;
			task = Task.Run(() =>
			{
				try
				{
					using (WebClient client = new WebClient())
					{
						latest = client.DownloadString(address).Trim();
					}
					failed = false;
				}
				catch (Exception)
				{
					failed = true;
				}
				ShowResult();
			});
		}

		/// <summary>
		/// Shows the result in updateLabel now, or when the running check ends.
		/// </summary>
		public static void UpdateLabel(Form owner, Control updateLabel)
		{
			InitForm(owner, updateLabel);
			ShowResult();
		}

		private static void ShowResult()
		{
			Form f = form;
			Control l = label;
			if (f == null || l == null || f.IsDisposed || !f.IsHandleCreated)
				return;
			string text = null;
			System.Version newest;
			if (failed)
				text = Text_MINEA_Main.UpdateForm_InfoTxt_Verbindungsfehler;
			else if (latest != null && System.Version.TryParse(latest, out newest))
			{
				Assembly asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
				if (newest > asm.GetName().Version)
					text = string.Format(Text_MINEA_Main.UpdateForm_UpdateTxt_neue_Version_verfuegbar, latest);
				else
					text = Text_MINEA_Main.UpdateForm_UpdateTxt_Version_aktuell;
			}
			if (text == null)
				return;
			try
			{
				f.BeginInvoke(new Action(() => l.Text = text));
			}
			catch (Exception)
			{
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace News
{
	/// <summary>
	/// The news state kept in news.json: the hash codes of the entries already shown, so that an
	/// entry shows once (unless ShowAlways). A feed (.snl) is a JSON list of NewsEntry; the feed's
	/// file name becomes the category of its entries.
	/// </summary>
	public class NewsInfo
	{
		public List<string> shownNews = new List<string>();

		[JsonIgnore]
		private string[] newsSources = new string[0];
		[JsonIgnore]
		private Form owner;
		[JsonIgnore]
		private string settingsPath = "";
		[JsonIgnore]
		private Form newsForm;
		[JsonIgnore]
		private FlowLayoutPanel newsPanel;

		/// <summary>
		/// Any write failure is reported as false rather than thrown. The path is kept, so shown
		/// entries are saved to the same file.
		/// </summary>
		public static bool Save(NewsInfo newsInfo, string filename)
		{
			try
			{
				newsInfo.settingsPath = filename;
				JsonSerializer serializer = new JsonSerializer();
				using (StreamWriter sw = new StreamWriter(filename))
				using (JsonWriter writer = new JsonTextWriter(sw))
				{
					serializer.Serialize(writer, newsInfo);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// On success newsInfo is replaced by the deserialized object; on any failure it keeps the
		/// object passed in and false is returned.
		/// </summary>
		public static bool Load(ref NewsInfo newsInfo, string filename)
		{
			try
			{
				JsonSerializer serializer = new JsonSerializer();
				using (StreamReader sr = new StreamReader(filename))
				using (JsonReader reader = new JsonTextReader(sr))
				{
					NewsInfo loaded = serializer.Deserialize<NewsInfo>(reader);
					loaded.settingsPath = filename;
					newsInfo = loaded;
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public void SetNewsSources(string[] urls, Form owner)
		{
			this.newsSources = urls ?? new string[0];
			this.owner = owner;
		}

		/// <summary>
		/// Fetches the feeds in the background; each entry is handed to the owner's thread to be
		/// shown. A feed that cannot be fetched or read is skipped silently.
		/// </summary>
		public void StartTask()
		{
			string[] urls = newsSources;
			Form form = owner;
			if (form == null)
				return;
			Task.Run(() =>
			{
				foreach (string url in urls)
				{
					try
					{
						string text;
						using (WebClient client = new WebClient())
						{
							client.Encoding = Encoding.UTF8;
							text = client.DownloadString(url);
						}
						List<NewsEntry> entries = JsonConvert.DeserializeObject<List<NewsEntry>>(text);
						string category = Path.GetFileNameWithoutExtension(new Uri(url).AbsolutePath);
						foreach (NewsEntry entry in entries)
						{
							entry.Category = category;
							form.BeginInvoke(new Action(() => ShowEntry(entry)));
						}
					}
					catch (Exception)
					{ }
				}
			});
		}

		/// <summary>
		/// Shows a current entry that was not shown before (or is ShowAlways) in the news window,
		/// then records its hash code and saves the state.
		/// </summary>
		private void ShowEntry(NewsEntry entry)
		{
			try
			{
				if (entry.Date > DateTime.Today || entry.ExpireDate < DateTime.Today)
					return;
				if (!entry.ShowAlways && shownNews.Contains(entry.HashCode))
					return;

				if (newsForm == null || newsForm.IsDisposed)
				{
					newsForm = new DevExpress.XtraEditors.XtraForm();
					newsForm.Text = "News";
					newsForm.StartPosition = FormStartPosition.CenterParent;
					newsForm.ClientSize = new Size(entry.MinWidth + 30, entry.MinHeight);
					newsPanel = new FlowLayoutPanel();
					newsPanel.Dock = DockStyle.Fill;
					newsPanel.FlowDirection = FlowDirection.TopDown;
					newsPanel.WrapContents = false;
					newsPanel.AutoScroll = true;
					newsForm.Controls.Add(newsPanel);
				}
				NewsControl control = new NewsControl(entry);
				control.MinimumSize = new Size(entry.MinWidth, 0);
				newsPanel.Controls.Add(control);
				if (!newsForm.Visible)
					newsForm.Show(owner);

				if (!shownNews.Contains(entry.HashCode))
					shownNews.Add(entry.HashCode);
				if (settingsPath != "")
					Save(this, settingsPath);
			}
			catch (Exception)
			{ }
		}
	}
}

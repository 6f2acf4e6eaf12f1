/*
 * Holds one news item in German and English for JSON serialization: captions, links, dates, an
 * image and body texts, with display settings kept out of JSON. Body texts are stored as Base64 of
 * UTF-8 in public fields and read through decoding properties. Update copies all other members
 * from another entry, and its own HashCode only when fullCopy is set.
 */
using System;
using System.Text;
using System.Drawing;
using Newtonsoft.Json;

namespace News
{
	public class NewsEntry
	{
		public string HashCode { get; set; } = "";
		public string CaptionDE { get; set; } = "";
		public string CaptionEN { get; set; } = "";
		public string LinkDE { get; set; } = "";
		public string LinkEN { get; set; } = "";
		public DateTime Date { get; set; } = DateTime.Today;
		public DateTime ExpireDate { get; set; } = DateTime.Today;
		public string newsTextDE = "";
		public string newsTextEN = "";
		public string base64image = "";
		public int ImageWidth { get; set; } = 100;
		[JsonIgnore]
		public string Category { get; set; } = "";
		[JsonIgnore]
		public Color BackgroundColor { get; set; } = Color.Turquoise;
		[JsonIgnore]
		public Color TextColor { get; set; } = Color.White;
		[JsonIgnore]
		public int MinWidth { get; set; } = 450;
		[JsonIgnore]
		public int MinHeight { get; set; } = 300;

		public NewsEntry()
		{
			// The hash of the current time's text is the identifier, so two entries created within
			// the same second usually share it, since the default text shows no fractions of a
			// second.
			HashCode = Hash.sha1(DateTime.Now.ToString());
		}

		public NewsEntry(NewsEntry orig)
		{
			// With fullCopy the new entry also takes the source's HashCode, so both carry one
			// identifier.
			Update(orig, true);
		}


		public void Update(NewsEntry orig, bool fullCopy = false)
		{
			if (fullCopy)
				HashCode = orig.HashCode;
			CaptionDE = orig.CaptionDE;
			CaptionEN = orig.CaptionEN;
			LinkDE = orig.LinkDE;
			LinkEN = orig.LinkEN;
			Date = orig.Date;
			ExpireDate = orig.ExpireDate;
			newsTextDE = orig.newsTextDE;
			newsTextEN = orig.newsTextEN;
			base64image = orig.base64image;
			ImageWidth = orig.ImageWidth;
			UseRightSideImage = orig.UseRightSideImage;
			Category = orig.Category;
			BackgroundColor = orig.BackgroundColor;
			TextColor = orig.TextColor;
			MinWidth = orig.MinWidth;
			MinHeight = orig.MinHeight;
            ShowAlways = orig.ShowAlways;
		}
        public bool ShowAlways { get; set; } = false;
        [JsonIgnore]
		public string NewsTextDE
		{
			get
			{
				// Throws FormatException if the field does not hold valid Base64.
				return Encoding.UTF8.GetString(Convert.FromBase64String(newsTextDE));
			}
			set
			{
				newsTextDE = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
			}
		}
		[JsonIgnore]
		public string NewsTextEN
		{
			get
			{
				return Encoding.UTF8.GetString(Convert.FromBase64String(newsTextEN));
			}
			set
			{
				newsTextEN = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
			}
		}

		public bool UseRightSideImage { get; set; } = false;
	}
}

/*
 * Saves a NewsInfo to a unique temp path, loads it into a new object by ref, and checks that the
 * shownNews list matches entry for entry.
 */
using System;
using System.IO;
using News;
using Xunit;

namespace ZALRINIX.Tests
{
	public class NewsInfoTests
	{
		[Fact]
		public void SavedShownEntriesComeBackOnLoad()
		{
			string path = Path.Combine(Path.GetTempPath(), "news_" + Guid.NewGuid().ToString("N") + ".json");
			NewsInfo saved = new NewsInfo();
			saved.shownNews.Add("0123456789abcdef0123456789abcdef01234567");
			Assert.True(NewsInfo.Save(saved, path));

			NewsInfo loaded = new NewsInfo();
			Assert.True(NewsInfo.Load(ref loaded, path));
			Assert.Equal(saved.shownNews, loaded.shownNews);
		}
	}
}

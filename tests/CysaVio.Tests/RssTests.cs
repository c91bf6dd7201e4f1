/*
 * Checks the news feed in two ways. One is a whole program run whose preferences are edited to
 * point at a feed file. The other calls RssManager.GetFeed directly on files written to a fresh
 * temporary folder. WriteFeed builds each feed from known titles, so every expected link and date
 * follows from the titles alone.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CysaVio.Tests
{
    //The RSS news ticker and the feed reader behind it.
    public class RssTests
    {
        private static string WriteFeed(string p_strFolder, string p_strName, params string[] p_arTitles)
        {
            string strFile = Path.Combine(p_strFolder, p_strName);
            File.WriteAllText(strFile, "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>News</title>" +
                string.Concat(p_arTitles.Select(t => "<item><title>" + t + "</title><link>http://news.example/" + t + "</link><pubDate>Mon, 07 Dec 2026 12:00:00 GMT</pubDate></item>")) +
                "</channel></rss>");
            return strFile;
        }

        private static Func<string, string, string> Preferences(string p_strFeedName)
        {
            // Each Replace matches exact text, so a setting whose default element is missing from
            // the preferences text is left as it was. The recycle rate drops from 10 to 1, which
            // lets the first test see both items in turn.
            return (p_strPreferences, p_strFolder) => p_strPreferences.Replace("<RssFeed />", "<RssFeed feed1=\"" + Path.Combine(p_strFolder, p_strFeedName) + "\" />")
                .Replace("<RssEnabled>N</RssEnabled>", "<RssEnabled>Y</RssEnabled>").Replace("<RssRecycleRate>10</RssRecycleRate>", "<RssRecycleRate>1</RssRecycleRate>");
        }

        [Fact]
        public void TheNewsListShowsEachItemOfTheFeedInTurn()
        {
            Func<string, string, string> fnPreferences = (p_strPreferences, p_strFolder) =>
            {
                // The feed is written into the run's folder before the edited preferences are
                // returned.
                WriteFeed(p_strFolder, "news.xml", "First", "Second");
                return Preferences("news.xml")(p_strPreferences, p_strFolder);
            };
            using (ProgramRun prRun = new ProgramRun(ProgramRun.Idle, 5000, p_fnPreferences: fnPreferences).Shown())
            {
                ListView lvNews = prRun.Control<ListView>("listView1");
                foreach (string strTitle in new[] { "First", "Second" })
                {
                    // The single list row must show the prefixed title, the link and the date in
                    // the local short format, first for First and later for Second.
                    string[] arExpected = { "RSS ...... " + strTitle, "http://news.example/" + strTitle, new DateTime(2026, 12, 7).ToShortDateString() };
                    ProgramRun.WaitFor(() => prRun.Ui(() => lvNews.Items.Count == 1 && lvNews.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).SequenceEqual(arExpected)), strTitle);
                }
            }
        }

        [Fact]
        public void AFeedThatCannotBeReadIsShownInAMessage()
        {
            using (ProgramRun prRun = new ProgramRun(ProgramRun.Idle, 5000, p_fnPreferences: Preferences("missing.xml")).Shown())
            {
                string strText;
                // No file of that name is written, so the read fails and the message names the
                // file. The message form is closed through Invoke on its own thread.
                Form frmMessage = ProgramRun.MessageBox(out strText);
                Assert.Contains("missing.xml", strText);
                frmMessage.Invoke(new Action(frmMessage.Close));
            }
        }

        [Fact]
        public void GetFeedReplacesTheItemsWithTheChannelsItems()
        {
            string strFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "CysaVio.Tests", Guid.NewGuid().ToString("N"))).FullName;
            RssManager rmReader = new RssManager();
            rmReader.Url = WriteFeed(strFolder, "one.xml", "A", "B");
            rmReader.GetFeed();
            // The second read must replace the list, not add to it. Only C is left, and its 12:00
            // GMT date equals 12:00 UTC.
            rmReader.Url = WriteFeed(strFolder, "two.xml", "C");
            rmReader.GetFeed();
            Rss.Items itmItem = Assert.Single(rmReader.RssItems);
            Assert.Equal(new object[] { "C", "http://news.example/C", new DateTime(2026, 12, 7, 12, 0, 0, DateTimeKind.Utc) }, new object[] { itmItem.Title, itmItem.Link, itmItem.Date.ToUniversalTime() });
        }

        [Fact]
        public void GetFeedTakesItemsWithoutTheOptionalElementsAndDatesInAnyZoneAndCulture()
        {
            string strFile = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "CysaVio.Tests", Guid.NewGuid().ToString("N"))).FullName, "feed.xml");
            File.WriteAllText(strFile, "<rss version=\"2.0\"><channel><item><title>Bare</title></item><item><description>Zoned</description><pubDate>Mon, 07 Dec 2026 12:00:00 EST</pubDate></item></channel></rss>");
            RssManager rmReader = new RssManager();
            rmReader.Url = strFile;
            System.Globalization.CultureInfo ciOld = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Reading under a German culture shows that the date parses whatever the thread's
            // culture is. The finally block restores the old culture even if GetFeed throws.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                rmReader.GetFeed();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = ciOld;
            }
            // Left-out elements come back null: the first item has no link, and the second has
            // neither title nor link.
            Assert.Equal(new object[] { "Bare", null, null, null }, new object[] { rmReader.RssItems[0].Title, rmReader.RssItems[0].Link, rmReader.RssItems[1].Title, rmReader.RssItems[1].Link });
            // 12:00 EST is five hours behind UTC, so the date is 17:00 UTC.
            Assert.Equal(new DateTime(2026, 12, 7, 17, 0, 0, DateTimeKind.Utc), rmReader.RssItems[1].Date.ToUniversalTime());
        }
    }
}

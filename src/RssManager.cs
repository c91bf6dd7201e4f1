/*
 * Loads an RSS 2.0 document from Url with XmlDocument.Load and turns each /rss/channel/item into
 * an Rss.Items holding its title, link and publication date. The results are published through
 * RssItems. GetFeed fills a new collection and swaps it in only after every item has been read, so
 * a load or date error leaves the previous items in place. Url must be set before GetFeed is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml;

namespace CysaVio
{
    //Reads an RSS 2.0 feed, from a web address or a file, into its items.
    public class RssManager
    {
        private string m_strUrl;
        private Collection<Rss.Items> m_colItems = new Collection<Rss.Items>();

        //The named time zones of RFC 822 dates, which DateTime does not read but for GMT.
        private static readonly Dictionary<string, string> s_dicZones = new Dictionary<string, string>
        {
            { "UT", "+0000" }, { "Z", "+0000" }, { "EST", "-0500" }, { "EDT", "-0400" }, { "CST", "-0600" },
            { "CDT", "-0500" }, { "MST", "-0700" }, { "MDT", "-0600" }, { "PST", "-0800" }, { "PDT", "-0700" }
        };

        public string Url
        {
            get { return m_strUrl; }
            set { m_strUrl = value; }
        }

        public Collection<Rss.Items> RssItems
        {
            get { return m_colItems; }
        }

        public void GetFeed()
        {
            XmlDocument xdFeed = new XmlDocument();
            xdFeed.Load(m_strUrl);

            Collection<Rss.Items> colItems = new Collection<Rss.Items>();
            foreach (XmlNode xnItem in xdFeed.SelectNodes("/rss/channel/item"))
            {
                Rss.Items itmItem = new Rss.Items();
                //An item needs none of its title, link and date.
                itmItem.Title = xnItem.SelectSingleNode("title")?.InnerText;
                itmItem.Link = xnItem.SelectSingleNode("link")?.InnerText;
                XmlNode xnDate = xnItem.SelectSingleNode("pubDate");
                if (xnDate != null)
                {
                    string strDate = xnDate.InnerText.Trim();
                    // The zone is the last space-separated word: for a value ending "04:00:00 EST"
                    // it is "EST", which the next step replaces with "-0500".
                    string strZone = strDate.Substring(strDate.LastIndexOf(' ') + 1);
                    string strOffset;
                    // The lookup is case-sensitive, so "est" is not matched, and zones missing
                    // from the table pass to DateTime.Parse unchanged.
                    if (s_dicZones.TryGetValue(strZone, out strOffset))
                    {
                        strDate = strDate.Substring(0, strDate.Length - strZone.Length) + strOffset;
                    }
                    // When an offset is present, the parsed value is converted to local time; text
                    // it cannot read throws FormatException and aborts the whole feed.
                    itmItem.Date = DateTime.Parse(strDate, CultureInfo.InvariantCulture);
                }
                colItems.Add(itmItem);
            }
            // Assigned last, so a caller still holding the old collection sees it unchanged.
            m_colItems = colItems;
        }
    }
}

namespace Rss
{
    //One item of a feed's channel.
    public class Items
    {
        private string m_strTitle;
        private string m_strLink;
        /// <summary>
        /// Stays at default(DateTime) when an item has no pubDate, which cannot be told apart from
        /// a feed that really gave that value.
        /// </summary>
        private DateTime m_dtDate;

        public string Title
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }
        public string Link
        {
            get { return m_strLink; }
            set { m_strLink = value; }
        }
        public DateTime Date
        {
            get { return m_dtDate; }
            set { m_dtDate = value; }
        }
    }
}
